<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.WebForms.OilField_DayData_Verify" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="lblHead" runat="server" />
<asp:Label id="Label2" runat="server" />
<asp:Label id="Label3" runat="server" />
<asp:Button id="btAddAll" runat="server" />
<asp:Button id="btRemove" runat="server" />
<asp:Button id="btAdd" runat="server" />
<asp:ListBox id="lbSelectedProcedures" runat="server" />
<asp:ListBox id="lbProcedures" runat="server" />
<asp:Button id="btRemoveAll" runat="server" />
<asp:Label id="lbbSelectedProcdures" runat="server" />
<asp:Label id="lbbProcedures" runat="server" />
<asp:TextBox id="tbYearMon" runat="server" />
<asp:Button id="btProcess" runat="server" />
<asp:DataGrid id="DGResult" runat="server" />
<asp:Button id="btVeri" runat="server" />
<asp:Label id="lbbtext" runat="server" />
<asp:Label id="Label1" runat="server" />
<asp:Label id="Label5" runat="server" />
<asp:Panel id="Panel1" runat="server" />
<asp:Panel id="Panel2" runat="server" />
<asp:DataGrid id="lbbResult" runat="server" />
<asp:Label id="TOpcName" runat="server" />
</form>
</body>
</html>
