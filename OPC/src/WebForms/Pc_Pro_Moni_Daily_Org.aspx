<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.WebForms.Pc_Pro_Moni_Daily_Org" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="lblHead" runat="server" />
<asp:Button id="btnPro" runat="server" />
<asp:Button id="btnInj" runat="server" />
<asp:DataGrid id="dg2" runat="server" />
<asp:Button id="btnBack" runat="server" />
<asp:DataGrid id="dg1" runat="server" />
</form>
</body>
</html>
