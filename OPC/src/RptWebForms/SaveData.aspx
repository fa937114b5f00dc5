<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.RptWebForms.SaveData" %>
<html>
<body>
<form id="Form1" runat="server">
</form>
</body>
</html>
