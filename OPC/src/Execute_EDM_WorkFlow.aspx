<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.Execute_EDM_WorkFlow" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="lbYearMon" runat="server" />
<asp:ListBox id="lbProcedures" runat="server" />
<asp:ListBox id="lbSelectedProcedures" runat="server" />
<asp:Button id="btAdd" runat="server" />
<asp:Button id="btRemove" runat="server" />
<asp:Button id="btAddAll" runat="server" />
<asp:Label id="lbbProcedures" runat="server" />
<asp:Label id="lbbSelectedProcdures" runat="server" />
<asp:Button id="btRemoveAll" runat="server" />
<asp:Button id="btExecute" runat="server" />
<asp:Label id="Label1" runat="server" />
<asp:Label id="lbbResult" runat="server" />
<asp:Label id="lbResult" runat="server" />
<asp:Label id="lbTitle" runat="server" />
<asp:TextBox id="tbYearMon" runat="server" />
</form>
</body>
</html>
