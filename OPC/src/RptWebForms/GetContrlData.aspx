<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.RptWebForms.GetContrlData" %>
<html>
<body>
<form id="Form1" runat="server">
</form>
</body>
</html>
