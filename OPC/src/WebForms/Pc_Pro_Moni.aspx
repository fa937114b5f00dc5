<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.WebForms.Pc_Pro_Moni" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="lblHead" runat="server" />
<asp:DropDownList id="ddlOrgKuang" runat="server" />
<asp:DropDownList id="ddlOrgDui" runat="server" />
<asp:Button id="btnQuery" runat="server" />
<asp:TextBox id="tbDateFrom" runat="server" />
<asp:TextBox id="tbDateEnd" runat="server" />
<asp:DataGrid id="dg1" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:LinkButton id="lbtRQ" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:LinkButton id="lbtRQ" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:LinkButton id="lbtRQ" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
<asp:DropDownList id="ddlOrgChang" runat="server" />
</form>
</body>
</html>
