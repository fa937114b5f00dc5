<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.RptWebForms.SchemeTypeOrgRelManageForRptViewFrame" %>
<html>
<body>
<form id="Form1" runat="server">
</form>
</body>
</html>
