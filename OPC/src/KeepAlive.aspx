<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.KeepAlive" %>
<html>
<body>
<form id="Form1" runat="server">
</form>
</body>
</html>
