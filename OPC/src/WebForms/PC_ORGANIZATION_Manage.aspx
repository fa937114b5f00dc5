<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.WebForms.PC_ORGANIZATION_Manage" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:DataGrid id="PcOrgGrid" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:DropDownList id="levelDropList" runat="server" />
    <asp:DropDownList id="pIdDropList" runat="server" />
    <asp:DropDownList id="orgLevelDropList" runat="server" />
    <asp:DropDownList id="pIdModifyDropList" runat="server" />
    <asp:TextBox id="orgName_Edit" runat="server" />
    <asp:TextBox id="orgCode_Edit" runat="server" />
    <asp:Label id="orgIds" runat="server" />
    <asp:TextBox id="orgName_Input" runat="server" />
    <asp:TextBox id="orgCode_Input" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:DropDownList id="levelDropList" runat="server" />
    <asp:DropDownList id="pIdDropList" runat="server" />
    <asp:DropDownList id="orgLevelDropList" runat="server" />
    <asp:DropDownList id="pIdModifyDropList" runat="server" />
    <asp:TextBox id="orgName_Edit" runat="server" />
    <asp:TextBox id="orgCode_Edit" runat="server" />
    <asp:Label id="orgIds" runat="server" />
    <asp:TextBox id="orgName_Input" runat="server" />
    <asp:TextBox id="orgCode_Input" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:DropDownList id="levelDropList" runat="server" />
    <asp:DropDownList id="pIdDropList" runat="server" />
    <asp:DropDownList id="orgLevelDropList" runat="server" />
    <asp:DropDownList id="pIdModifyDropList" runat="server" />
    <asp:TextBox id="orgName_Edit" runat="server" />
    <asp:TextBox id="orgCode_Edit" runat="server" />
    <asp:Label id="orgIds" runat="server" />
    <asp:TextBox id="orgName_Input" runat="server" />
    <asp:TextBox id="orgCode_Input" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
<asp:Label id="Label1" runat="server" />
<asp:TextBox id="TBSearchName" runat="server" />
<asp:Label id="Label2" runat="server" />
<asp:DropDownList id="DPListSearchLevel" runat="server" />
<asp:Button id="BtnSearch" runat="server" />
<asp:Label id="Label3" runat="server" />
<asp:Label id="Label4" runat="server" />
<asp:Button id="BtnViewAll" runat="server" />
<asp:Label id="Label5" runat="server" />
<asp:DropDownList id="DPListParentId" runat="server" />
<asp:Label id="Label6" runat="server" />
</form>
</body>
</html>
