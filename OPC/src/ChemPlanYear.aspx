<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.ChemPlanYear" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="lblHead" runat="server" />
<asp:Button id="btnQuery" runat="server" />
<asp:DataGrid id="dg1" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:DropDownList id="ft_ddlEntityName" runat="server" />
    <asp:DropDownList id="ft_ddlDrivingTypeCode" runat="server" />
    <asp:DropDownList id="ft_ddlChemCode" runat="server" />
    <asp:DropDownList id="ft_ddlEntityType" runat="server" />
    <asp:TextBox id="txtInjChemVolMon" runat="server" />
    <asp:TextBox id="txtInjChemConden" runat="server" />
    <asp:TextBox id="txtInjChemViscosity" runat="server" />
    <asp:TextBox id="txtChemMoleMass" runat="server" />
    <asp:TextBox id="ft_txtInjChemVolMon" runat="server" />
    <asp:TextBox id="ft_txtInjChemConden" runat="server" />
    <asp:TextBox id="ft_txtInjChemViscosity" runat="server" />
    <asp:TextBox id="ft_txtChemMoleMass" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:DropDownList id="ft_ddlEntityName" runat="server" />
    <asp:DropDownList id="ft_ddlDrivingTypeCode" runat="server" />
    <asp:DropDownList id="ft_ddlChemCode" runat="server" />
    <asp:DropDownList id="ft_ddlEntityType" runat="server" />
    <asp:TextBox id="txtInjChemVolMon" runat="server" />
    <asp:TextBox id="txtInjChemConden" runat="server" />
    <asp:TextBox id="txtInjChemViscosity" runat="server" />
    <asp:TextBox id="txtChemMoleMass" runat="server" />
    <asp:TextBox id="ft_txtInjChemVolMon" runat="server" />
    <asp:TextBox id="ft_txtInjChemConden" runat="server" />
    <asp:TextBox id="ft_txtInjChemViscosity" runat="server" />
    <asp:TextBox id="ft_txtChemMoleMass" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:DropDownList id="ft_ddlEntityName" runat="server" />
    <asp:DropDownList id="ft_ddlDrivingTypeCode" runat="server" />
    <asp:DropDownList id="ft_ddlChemCode" runat="server" />
    <asp:DropDownList id="ft_ddlEntityType" runat="server">
      <asp:ListItem Value="1">组织单元</asp:ListItem>
      <asp:ListItem Value="2">地质单元</asp:ListItem>
      <asp:ListItem Value="3">组合单元</asp:ListItem>
    </asp:DropDownList>
    <asp:TextBox id="txtInjChemVolMon" runat="server" />
    <asp:TextBox id="txtInjChemConden" runat="server" />
    <asp:TextBox id="txtInjChemViscosity" runat="server" />
    <asp:TextBox id="txtChemMoleMass" runat="server" />
    <asp:TextBox id="ft_txtInjChemVolMon" runat="server" />
    <asp:TextBox id="ft_txtInjChemConden" runat="server" />
    <asp:TextBox id="ft_txtInjChemViscosity" runat="server" />
    <asp:TextBox id="ft_txtChemMoleMass" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
<asp:TextBox id="txtYearMonMon" runat="server" />
<asp:DropDownList id="ddlYear" runat="server" />
</form>
</body>
</html>
