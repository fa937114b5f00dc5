<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.Pc_Well_AssignationExt" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="lbAssignID" runat="server" />
<asp:TextBox id="tbAssignID" runat="server" />
<asp:Label id="lbAssign_Unit" runat="server" />
<asp:DropDownList id="dlAssign_Unit" runat="server" />
<asp:TextBox id="tbWellID" runat="server" />
<asp:Label id="lbWellID" runat="server" />
<asp:TextBox id="tbWellName" runat="server" />
<asp:Label id="lbWellName" runat="server" />
<asp:Button id="btSearch" runat="server" />
<asp:Label id="lbAssign_Date" runat="server" />
<asp:DataGrid id="PcWellAssignExtGrid" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:Label id="lbbAssign_ID" runat="server" />
    <asp:Label id="lbbWell_id" runat="server" />
    <asp:TextBox id="tbbASSIGN_TYPE" runat="server" />
    <asp:DropDownList id="dppOrg_Name" runat="server" />
    <asp:TextBox id="tbbassign_proportion" runat="server" />
    <asp:DropDownList id="dpWell_Name" runat="server" />
    <asp:DropDownList id="dppOrg" runat="server" />
    <asp:TextBox id="tbADate_Input" runat="server" />
    <asp:TextBox id="tbAType_Input" runat="server" />
    <asp:TextBox id="tbAProportion_Input" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:Label id="lbbAssign_ID" runat="server" />
    <asp:Label id="lbbWell_id" runat="server" />
    <asp:TextBox id="tbbASSIGN_TYPE" runat="server" />
    <asp:DropDownList id="dppOrg_Name" runat="server" />
    <asp:TextBox id="tbbassign_proportion" runat="server" />
    <asp:DropDownList id="dpWell_Name" runat="server" />
    <asp:DropDownList id="dppOrg" runat="server" />
    <asp:TextBox id="tbADate_Input" runat="server" />
    <asp:TextBox id="tbAType_Input" runat="server" />
    <asp:TextBox id="tbAProportion_Input" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:Label id="lbbAssign_ID" runat="server" />
    <asp:Label id="lbbWell_id" runat="server" />
    <asp:TextBox id="tbbASSIGN_TYPE" runat="server" />
    <asp:DropDownList id="dppOrg_Name" runat="server" />
    <asp:TextBox id="tbbassign_proportion" runat="server" />
    <asp:DropDownList id="dpWell_Name" runat="server" />
    <asp:DropDownList id="dppOrg" runat="server" />
    <asp:TextBox id="tbADate_Input" runat="server" />
    <asp:TextBox id="tbAType_Input" runat="server" />
    <asp:TextBox id="tbAProportion_Input" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
<asp:TextBox id="webCalender" runat="server" />
<asp:Label id="lbTitle" runat="server" />
</form>
</body>
</html>
