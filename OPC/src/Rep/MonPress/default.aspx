<%@ Page Language="C#" AutoEventWireup="false" Inherits="opc.Rep.MonPress._default" %>
<html>
<body>
<form id="Form1" runat="server">
</form>
</body>
</html>
