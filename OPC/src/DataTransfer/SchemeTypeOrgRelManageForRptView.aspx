<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.DataTransfer.SchemeTypeOrgRelManageForRptView" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="LblRegionTitle" runat="server" />
<asp:ListBox id="LBRegion" runat="server" />
<asp:Button id="BtnRegion_AddAll" runat="server" />
<asp:Button id="BtnRegion_Add" runat="server" />
<asp:Button id="BtnRegion_Delete" runat="server" />
<asp:Button id="BtnRegion_DeleteAll" runat="server" />
<asp:Label id="LBSchemeType" runat="server" />
<asp:ListBox id="LBRegion_Added" runat="server" />
<asp:Button id="BtnSave" runat="server" />
</form>
</body>
</html>
