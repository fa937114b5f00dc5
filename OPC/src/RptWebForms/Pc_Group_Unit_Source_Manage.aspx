<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.RptWebForms.Pc_Group_Unit_Source_Manage" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="Label5" runat="server" />
<asp:Label id="Label1" runat="server" />
<asp:TextBox id="TBSearchName" runat="server" />
<asp:Button id="BtnSearch" runat="server" />
<asp:Button id="BtnViewAll" runat="server" />
<asp:ListBox id="LBUnitGroup" runat="server" />
<asp:Button id="BtnUnitGroup_AddAll" runat="server" />
<asp:Button id="BtnUnitGroup_Add" runat="server" />
<asp:Button id="BtnUnitGroup_Delete" runat="server" />
<asp:Button id="BtnUnitGroup_DeleteAll" runat="server" />
<asp:ListBox id="LBUnitGroup_Added" runat="server" />
<asp:Button id="BtnSave" runat="server" />
<asp:DropDownList id="DPListGroupType" runat="server" />
<asp:Label id="Label2" runat="server" />
<asp:DataGrid id="PcGroupUnitSourceGrid" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:Button id="BtnDel" runat="server" />
    <asp:DropDownList id="orgDropList_Edit" runat="server" />
    <asp:DropDownList id="policyDropList_Edit" runat="server" />
    <asp:DropDownList id="parentDropList_Edit" runat="server" />
    <asp:DropDownList id="groupTypeDropList_Edit" runat="server" />
    <asp:DropDownList id="grpUnitLevel_Edit" runat="server" />
    <asp:DropDownList id="orgDropList_Input" runat="server" />
    <asp:DropDownList id="policyDropList_Input" runat="server" />
    <asp:DropDownList id="parentDropList_Input" runat="server" />
    <asp:DropDownList id="groupTypeDropList_Input" runat="server" />
    <asp:DropDownList id="grpUnitLevel_Input" runat="server" />
    <asp:Label id="LBEditSub" runat="server" />
    <asp:Label id="groupUnitId" runat="server" />
    <asp:TextBox id="groupUnitName_Edit" runat="server" />
    <asp:TextBox id="groupUnitCode_Edit" runat="server" />
    <asp:TextBox id="aggregateLevel_Edit" runat="server" />
    <asp:TextBox id="groupUnitName_Input" runat="server" />
    <asp:TextBox id="groupUnitCode_Input" runat="server" />
    <asp:TextBox id="aggregateLevel_Input" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:Button id="BtnDel" runat="server" />
    <asp:DropDownList id="orgDropList_Edit" runat="server" />
    <asp:DropDownList id="policyDropList_Edit" runat="server" />
    <asp:DropDownList id="parentDropList_Edit" runat="server" />
    <asp:DropDownList id="groupTypeDropList_Edit" runat="server" />
    <asp:DropDownList id="grpUnitLevel_Edit" runat="server" />
    <asp:DropDownList id="orgDropList_Input" runat="server" />
    <asp:DropDownList id="policyDropList_Input" runat="server" />
    <asp:DropDownList id="parentDropList_Input" runat="server" />
    <asp:DropDownList id="groupTypeDropList_Input" runat="server" />
    <asp:DropDownList id="grpUnitLevel_Input" runat="server" />
    <asp:Label id="LBEditSub" runat="server" />
    <asp:Label id="groupUnitId" runat="server" />
    <asp:TextBox id="groupUnitName_Edit" runat="server" />
    <asp:TextBox id="groupUnitCode_Edit" runat="server" />
    <asp:TextBox id="aggregateLevel_Edit" runat="server" />
    <asp:TextBox id="groupUnitName_Input" runat="server" />
    <asp:TextBox id="groupUnitCode_Input" runat="server" />
    <asp:TextBox id="aggregateLevel_Input" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:Button id="BtnDel" runat="server" />
    <asp:DropDownList id="orgDropList_Edit" runat="server" />
    <asp:DropDownList id="policyDropList_Edit" runat="server" />
    <asp:DropDownList id="parentDropList_Edit" runat="server" />
    <asp:DropDownList id="groupTypeDropList_Edit" runat="server" />
    <asp:DropDownList id="grpUnitLevel_Edit" runat="server" />
    <asp:DropDownList id="orgDropList_Input" runat="server" />
    <asp:DropDownList id="policyDropList_Input" runat="server" />
    <asp:DropDownList id="parentDropList_Input" runat="server" />
    <asp:DropDownList id="groupTypeDropList_Input" runat="server" />
    <asp:DropDownList id="grpUnitLevel_Input" runat="server" />
    <asp:Label id="LBEditSub" runat="server" />
    <asp:Label id="groupUnitId" runat="server" />
    <asp:TextBox id="groupUnitName_Edit" runat="server" />
    <asp:TextBox id="groupUnitCode_Edit" runat="server" />
    <asp:TextBox id="aggregateLevel_Edit" runat="server" />
    <asp:TextBox id="groupUnitName_Input" runat="server" />
    <asp:TextBox id="groupUnitCode_Input" runat="server" />
    <asp:TextBox id="aggregateLevel_Input" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
<asp:Label id="Label3" runat="server" />
<asp:DropDownList id="DPListOrg" runat="server" />
</form>
</body>
</html>
