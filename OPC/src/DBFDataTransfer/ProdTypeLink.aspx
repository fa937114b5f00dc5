<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.DBFDataTransfer.ProdTypeLink" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="Label5" runat="server" />
<asp:DataGrid id="PcOrgGrid" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:DropDownList id="DBFOrgModifyDropList" runat="server" />
    <asp:DropDownList id="DBFOrgDropList" runat="server" />
    <asp:DropDownList id="proTypeModifyDropList" runat="server" />
    <asp:DropDownList id="PCEDMModifyDropList" runat="server" />
    <asp:DropDownList id="proTypeDropList" runat="server" />
    <asp:DropDownList id="PCEDMOrgDropList" runat="server" />
    <asp:Label id="orgId" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:DropDownList id="DBFOrgModifyDropList" runat="server" />
    <asp:DropDownList id="DBFOrgDropList" runat="server" />
    <asp:DropDownList id="proTypeModifyDropList" runat="server" />
    <asp:DropDownList id="PCEDMModifyDropList" runat="server" />
    <asp:DropDownList id="proTypeDropList" runat="server" />
    <asp:DropDownList id="PCEDMOrgDropList" runat="server" />
    <asp:Label id="orgId" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:DropDownList id="DBFOrgModifyDropList" runat="server" />
    <asp:DropDownList id="DBFOrgDropList" runat="server" />
    <asp:DropDownList id="proTypeModifyDropList" runat="server" />
    <asp:DropDownList id="PCEDMModifyDropList" runat="server" />
    <asp:DropDownList id="proTypeDropList" runat="server" />
    <asp:DropDownList id="PCEDMOrgDropList" runat="server" />
    <asp:Label id="orgId" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
</form>
</body>
</html>
