<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.RightsPage" %>
<html>
<body>
<form id="Form1" runat="server">
</form>
</body>
</html>
