<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.SystemPerformTest" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="lblHead" runat="server" />
<asp:DataGrid id="dg" runat="server" />
<asp:Label id="lblMark" runat="server" />
</form>
</body>
</html>
