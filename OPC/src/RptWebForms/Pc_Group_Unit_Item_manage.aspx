<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.RptWebForms.Pc_Group_Unit_Item_Manage" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:ListBox id="LBUnitGroup" runat="server" />
<asp:Button id="BtnUnitGroup_AddAll" runat="server" />
<asp:Button id="BtnUnitGroup_Add" runat="server" />
<asp:Button id="BtnUnitGroup_Delete" runat="server" />
<asp:Button id="BtnUnitGroup_DeleteAll" runat="server" />
<asp:ListBox id="LBUnitGroup_Added" runat="server" />
<asp:Button id="BtnSave" runat="server" />
<asp:Label id="LBParent" runat="server" />
</form>
</body>
</html>
