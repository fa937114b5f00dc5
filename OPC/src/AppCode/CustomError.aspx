<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.AppCode.CustomError" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="description" runat="server" />
<asp:Label id="dateTimeLabel" runat="server" />
</form>
</body>
</html>
