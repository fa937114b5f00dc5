<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.Aspxfromasp" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Literal id="labInfo" runat="server" />
</form>
</body>
</html>
