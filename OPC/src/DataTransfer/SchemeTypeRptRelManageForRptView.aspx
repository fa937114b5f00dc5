<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.DataTransfer.SchemeTypeRptRelManageForRptView" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="LblRptTitle" runat="server" />
<asp:ListBox id="LBRpt" runat="server" />
<asp:Button id="BtnRpt_AddAll" runat="server" />
<asp:Button id="BtnRpt_Add" runat="server" />
<asp:Button id="BtnRpt_Delete" runat="server" />
<asp:Button id="BtnRpt_DeleteAll" runat="server" />
<asp:Label id="LBSchemeType" runat="server" />
<asp:ListBox id="LBRpt_Added" runat="server" />
<asp:Button id="BtnSave" runat="server" />
<asp:Button id="BtnClose" runat="server" />
</form>
</body>
</html>
