<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.Verify_Daily_Data" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:DataGrid id="dgPro" runat="server" />
<asp:DataGrid id="dgInj" runat="server" />
<asp:DataGrid id="dgProSum" runat="server" />
<asp:DataGrid id="dgInjSum" runat="server" />
<asp:Button id="btnInj" runat="server" />
<asp:Button id="btnInjSum" runat="server" />
<asp:Button id="btnPro" runat="server" />
<asp:Button id="btnProSum" runat="server" />
<asp:Button id="btLockStatus" runat="server" />
<asp:Button id="btnVerify" runat="server" />
<asp:Button id="btnQuery" runat="server" />
<asp:TextBox id="tbDayDate" runat="server" />
<asp:Label id="lbDayDate" runat="server" />
<asp:DropDownList id="dpOrganize" runat="server" />
<asp:Label id="lbOrganize" runat="server" />
<asp:Label id="lbTitle" runat="server" />
<asp:Label id="lblPro" runat="server" />
<asp:Label id="lblInj" runat="server" />
<asp:Button id="btnTilao" runat="server" />
<asp:DataGrid id="dgTilao" runat="server" />
<asp:Label id="lblError" runat="server" />
<asp:TextBox id="txtConfirmResult" runat="server" />
</form>
</body>
</html>
