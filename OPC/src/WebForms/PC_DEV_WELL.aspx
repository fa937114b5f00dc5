<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.WebForms.PC_DEV_WELL" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="lblHead" runat="server" />
<asp:Button id="btnQuery" runat="server" />
<asp:Button id="btnSave" runat="server" />
<asp:Button id="btnEdit" runat="server" />
<asp:Button id="btnCancel" runat="server" />
<asp:Button id="btnDel" runat="server" />
<asp:DropDownList id="ddlOrgKuang" runat="server" />
<asp:DropDownList id="ddlOrgDui" runat="server" />
<asp:Button id="btnAdd" runat="server" />
<asp:TextBox id="txtConfirmResult" runat="server" />
<asp:DropDownList id="ddlSite" runat="server" />
<asp:TextBox id="tbWellCommonName" runat="server" />
<asp:DataGrid id="dg1" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:CheckBox id="ckRow" runat="server" />
    <asp:Label id="lblWellNumFlag" runat="server" />
    <asp:DropDownList id="FlagDropList" runat="server">
      <asp:ListItem Value="0">否</asp:ListItem>
      <asp:ListItem Value="1">是</asp:ListItem>
    </asp:DropDownList>
    <asp:Label id="lblOilSorting" runat="server" />
    <asp:DropDownList id="OilSortingDropList" runat="server" />
    <asp:Label id="lblWellLocationStyle" runat="server" />
    <asp:DropDownList id="WellLocationDropList" runat="server" />
    <asp:Label id="lblAbandonReason" runat="server" />
    <asp:DropDownList id="AbandReasonDropList" runat="server" />
    <asp:Label id="lblAbondonType" runat="server" />
    <asp:DropDownList id="AbondonTypeDropList" runat="server" />
    <asp:Label id="lblStartProdStim" runat="server" />
    <asp:DropDownList id="SartProdStimDropList" runat="server">
      <asp:ListItem Value="0">正常投产</asp:ListItem>
      <asp:ListItem Value="1">压力投产</asp:ListItem>
      <asp:ListItem Value="2">酸化投产</asp:ListItem>
    </asp:DropDownList>
  </ItemTemplate>
  <EditItemTemplate>
    <asp:CheckBox id="ckRow" runat="server" />
    <asp:Label id="lblWellNumFlag" runat="server" />
    <asp:DropDownList id="FlagDropList" runat="server" />
    <asp:Label id="lblOilSorting" runat="server" />
    <asp:DropDownList id="OilSortingDropList" runat="server" />
    <asp:Label id="lblWellLocationStyle" runat="server" />
    <asp:DropDownList id="WellLocationDropList" runat="server" />
    <asp:Label id="lblAbandonReason" runat="server" />
    <asp:DropDownList id="AbandReasonDropList" runat="server" />
    <asp:Label id="lblAbondonType" runat="server" />
    <asp:DropDownList id="AbondonTypeDropList" runat="server" />
    <asp:Label id="lblStartProdStim" runat="server" />
    <asp:DropDownList id="SartProdStimDropList" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:CheckBox id="ckRow" runat="server" />
    <asp:Label id="lblWellNumFlag" runat="server" />
    <asp:DropDownList id="FlagDropList" runat="server" />
    <asp:Label id="lblOilSorting" runat="server" />
    <asp:DropDownList id="OilSortingDropList" runat="server" />
    <asp:Label id="lblWellLocationStyle" runat="server" />
    <asp:DropDownList id="WellLocationDropList" runat="server" />
    <asp:Label id="lblAbandonReason" runat="server" />
    <asp:DropDownList id="AbandReasonDropList" runat="server" />
    <asp:Label id="lblAbondonType" runat="server" />
    <asp:DropDownList id="AbondonTypeDropList" runat="server" />
    <asp:Label id="lblStartProdStim" runat="server" />
    <asp:DropDownList id="SartProdStimDropList" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
</form>
</body>
</html>
