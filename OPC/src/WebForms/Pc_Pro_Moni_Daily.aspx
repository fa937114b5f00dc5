<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.WebForms.Pc_Pro_Moni_Daily" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="lblHead" runat="server" />
<asp:DataGrid id="dg1" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:Label id="lblKM" runat="server" />
    <asp:Label id="lblDM" runat="server" />
    <asp:Label id="lbl_parent_id" runat="server" />
    <asp:Label id="org_id" runat="server" />
    <asp:Label id="lbl_org_id" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:Label id="lblKM" runat="server" />
    <asp:Label id="lblDM" runat="server" />
    <asp:Label id="lbl_parent_id" runat="server" />
    <asp:Label id="org_id" runat="server" />
    <asp:Label id="lbl_org_id" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:Label id="lblKM" runat="server" />
    <asp:Label id="lblDM" runat="server" />
    <asp:Label id="lbl_parent_id" runat="server" />
    <asp:Label id="org_id" runat="server" />
    <asp:Label id="lbl_org_id" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
<asp:DropDownList id="ddlOrgKuang" runat="server" />
<asp:DropDownList id="ddlOrgDui" runat="server" />
<asp:TextBox id="tbDate" runat="server" />
<asp:Button id="btnQuery" runat="server" />
</form>
</body>
</html>
