<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.InjChemPlanMon" %>
<html>
<body>
<form id="Form1" runat="server">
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
    <asp:TextBox id="ft_txtInjChemVolMon" runat="server" />
    <asp:TextBox id="ft_txtInjChemConden" runat="server" />
    <asp:TextBox id="ft_txtInjChemViscosity" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:DropDownList id="ft_ddlEntityName" runat="server" />
    <asp:DropDownList id="ft_ddlDrivingTypeCode" runat="server" />
    <asp:DropDownList id="ft_ddlChemCode" runat="server" />
    <asp:DropDownList id="ft_ddlEntityType" runat="server" />
    <asp:TextBox id="txtInjChemVolMon" runat="server" />
    <asp:TextBox id="txtInjChemConden" runat="server" />
    <asp:TextBox id="txtInjChemViscosity" runat="server" />
    <asp:TextBox id="ft_txtInjChemVolMon" runat="server" />
    <asp:TextBox id="ft_txtInjChemConden" runat="server" />
    <asp:TextBox id="ft_txtInjChemViscosity" runat="server" />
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
    <asp:TextBox id="ft_txtInjChemVolMon" runat="server" />
    <asp:TextBox id="ft_txtInjChemConden" runat="server" />
    <asp:TextBox id="ft_txtInjChemViscosity" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
<asp:Button id="btnQuery" runat="server" />
<asp:Label id="lblHead" runat="server" />
<asp:DropDownList id="ddlYearMon" runat="server" />
<asp:DropDownList id="ddlMon" runat="server">
  <asp:ListItem>01</asp:ListItem>
  <asp:ListItem>02</asp:ListItem>
  <asp:ListItem>03</asp:ListItem>
  <asp:ListItem>04</asp:ListItem>
  <asp:ListItem>05</asp:ListItem>
  <asp:ListItem>06</asp:ListItem>
  <asp:ListItem>07</asp:ListItem>
  <asp:ListItem>08</asp:ListItem>
  <asp:ListItem>09</asp:ListItem>
  <asp:ListItem>10</asp:ListItem>
  <asp:ListItem>11</asp:ListItem>
  <asp:ListItem>12</asp:ListItem>
</asp:DropDownList>
<asp:DropDownList id="ddlYear" runat="server" />
</form>
</body>
</html>
