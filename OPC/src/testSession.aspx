<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.testSession" %>
<html>
<body>
<form id="Form1" runat="server">
</form>
</body>
</html>
