<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.Forms.WellInjMonthlyPopup" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:DataGrid id="dg1" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:Label id="lblProdDate" runat="server" />
    <asp:Label id="lblInjVolDaily" runat="server" />
    <asp:Label id="lblInjChemDaily" runat="server" />
    <asp:Label id="lblRemarks" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:Label id="lblProdDate" runat="server" />
    <asp:Label id="lblInjVolDaily" runat="server" />
    <asp:Label id="lblInjChemDaily" runat="server" />
    <asp:Label id="lblRemarks" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:Label id="lblProdDate" runat="server" />
    <asp:Label id="lblInjVolDaily" runat="server" />
    <asp:Label id="lblInjChemDaily" runat="server" />
    <asp:Label id="lblRemarks" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
</form>
</body>
</html>
