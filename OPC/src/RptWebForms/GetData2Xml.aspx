<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.RptWebForms.GetData2Xml" %>
<html>
<body>
<form id="Form1" runat="server">
</form>
</body>
</html>
