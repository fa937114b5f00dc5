<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.RptWebForms.PcRptUnitDefiManage" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="LblUnitGroupTitle" runat="server" />
<asp:Button id="BtnUnitGroup_AddAll" runat="server" />
<asp:Button id="BtnUnitGroup_Add" runat="server" />
<asp:Button id="BtnUnitGroup_Delete" runat="server" />
<asp:Button id="BtnUnitGroup_DeleteAll" runat="server" />
<asp:ListBox id="LBRpt" runat="server" />
<asp:Label id="Label1" runat="server" />
<asp:Label id="Label2" runat="server" />
<asp:Label id="Label3" runat="server" />
<asp:ListBox id="LBUnitGroup_Added" runat="server" />
<asp:ListBox id="LBUnitGroup" runat="server" />
<asp:Button id="BtnSave" runat="server" />
<asp:Button id="BtnBack" runat="server" />
<asp:Label id="LByear" runat="server" />
<asp:DropDownList id="DPListUnitType" runat="server" />
</form>
</body>
</html>
