<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.WebForms.Well_MonthData_Verify" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="lblHead" runat="server" />
<asp:Label id="Label2" runat="server" />
<asp:Label id="Label3" runat="server" />
<asp:Button id="btnVeri" runat="server" />
<asp:Button id="btAddAll" runat="server" />
<asp:Button id="btRemove" runat="server" />
<asp:Button id="btAdd" runat="server" />
<asp:ListBox id="lbSelectedProcedures" runat="server" />
<asp:ListBox id="lbProcedures" runat="server" />
<asp:Button id="btRemoveAll" runat="server" />
<asp:Label id="lbbSelectedProcdures" runat="server" />
<asp:Label id="lbbProcedures" runat="server" />
<asp:TextBox id="tbYearMon" runat="server" />
<asp:Label id="Label1" runat="server" />
<asp:ListBox id="lboxProDone" runat="server" />
<asp:CheckBox id="ckBoxRemove" runat="server" />
<asp:Label id="lbbResult" runat="server" />
</form>
</body>
</html>
