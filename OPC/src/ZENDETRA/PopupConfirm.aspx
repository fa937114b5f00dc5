<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.ZENDETRA.PopupConfirm" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="lblInfo" runat="server" />
</form>
</body>
</html>
