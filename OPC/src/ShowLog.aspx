<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.ShowLog" %>
<html>
<body>
<form id="Form1" runat="server">
</form>
</body>
</html>
