<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.DBFDataTransfer.OrgLink" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="Label5" runat="server" />
<asp:DataGrid id="PcOrgGrid" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:DropDownList id="DBFOrgModifyDropList" runat="server" />
    <asp:DropDownList id="PCEDMOrgModifyDropList" runat="server" />
    <asp:DropDownList id="DBFOrgDropList" runat="server" />
    <asp:DropDownList id="PCEDMOrgDropList" runat="server" />
    <asp:DropDownList id="a2RunModifyDropList" runat="server" />
    <asp:DropDownList id="a2RunDropList" runat="server">
      <asp:ListItem Value="0">否</asp:ListItem>
      <asp:ListItem Value="1">是</asp:ListItem>
    </asp:DropDownList>
    <asp:Label id="orgId" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:DropDownList id="DBFOrgModifyDropList" runat="server" />
    <asp:DropDownList id="PCEDMOrgModifyDropList" runat="server" />
    <asp:DropDownList id="DBFOrgDropList" runat="server" />
    <asp:DropDownList id="PCEDMOrgDropList" runat="server" />
    <asp:DropDownList id="a2RunModifyDropList" runat="server">
      <asp:ListItem Value="0">否</asp:ListItem>
      <asp:ListItem Value="1">是</asp:ListItem>
    </asp:DropDownList>
    <asp:DropDownList id="a2RunDropList" runat="server" />
    <asp:Label id="orgId" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:DropDownList id="DBFOrgModifyDropList" runat="server" />
    <asp:DropDownList id="PCEDMOrgModifyDropList" runat="server" />
    <asp:DropDownList id="DBFOrgDropList" runat="server" />
    <asp:DropDownList id="PCEDMOrgDropList" runat="server" />
    <asp:DropDownList id="a2RunModifyDropList" runat="server" />
    <asp:DropDownList id="a2RunDropList" runat="server" />
    <asp:Label id="orgId" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
</form>
</body>
</html>
