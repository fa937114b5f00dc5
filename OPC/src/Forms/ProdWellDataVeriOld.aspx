<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.Forms.ProdWellDataVeriOld" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:TextBox id="txtDate" runat="server" />
<asp:Button id="btnVeri" runat="server" />
<asp:CheckBox id="ckPro" runat="server" />
<asp:CheckBox id="ckInj" runat="server" />
<asp:Button id="btnPub" runat="server" />
<asp:Label id="lblPro" runat="server" />
<asp:Label id="lblInj" runat="server" />
<asp:DataGrid id="dgInj" runat="server" />
<asp:Label id="lblHead" runat="server" />
<table><tr id="trMsg2" runat="server"><td></td></tr></table>
<table><tr id="trGrid2" runat="server"><td></td></tr></table>
<table><tr id="trGrid1" runat="server"><td></td></tr></table>
<asp:DataGrid id="dgPro" runat="server" />
<asp:Label id="Label2" runat="server" />
</form>
</body>
</html>
