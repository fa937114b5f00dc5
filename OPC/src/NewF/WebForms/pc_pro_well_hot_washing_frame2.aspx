<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.NewF.WebForms.pc_pro_well_hot_washing_frame2" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:DataGrid id="dgList" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:CheckBox id="chkOne" runat="server" />
    <asp:Button id="btnDelete" runat="server" />
    <asp:Button id="btnDeleteAll" runat="server" />
    <asp:CheckBox id="chkAll_head" runat="server" />
    <asp:CheckBox id="chkAll_foot" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:CheckBox id="chkOne" runat="server" />
    <asp:Button id="btnDelete" runat="server" />
    <asp:Button id="btnDeleteAll" runat="server" />
    <asp:CheckBox id="chkAll_head" runat="server" />
    <asp:CheckBox id="chkAll_foot" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:CheckBox id="chkOne" runat="server" />
    <asp:Button id="btnDelete" runat="server" />
    <asp:Button id="btnDeleteAll" runat="server" />
    <asp:CheckBox id="chkAll_head" runat="server" />
    <asp:CheckBox id="chkAll_foot" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
</form>
</body>
</html>
