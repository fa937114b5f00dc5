<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.WebForms.Pc_Pro_Verify" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="lbTitle" runat="server" />
<asp:DropDownList id="DLYear" runat="server" />
<asp:DropDownList id="DLMon" runat="server" />
<asp:Button id="btQuery" runat="server" />
<asp:Button id="BtAdd" runat="server" />
<asp:Button id="btDelete" runat="server" />
<asp:Label id="lblErrorInfo" runat="server" />
<asp:TextBox id="txtConfirmResult" runat="server" />
<asp:DataGrid id="PcProVerifyGrid" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:TextBox id="tbVerifyPro" runat="server" />
    <asp:TextBox id="tbVerifyHyd" runat="server" />
    <asp:Label id="lbEntityId" runat="server" />
    <asp:Label id="lbEntityName" runat="server" />
    <asp:Label id="lbEntityType" runat="server" />
    <asp:Label id="lbWellPro" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:TextBox id="tbVerifyPro" runat="server" />
    <asp:TextBox id="tbVerifyHyd" runat="server" />
    <asp:Label id="lbEntityId" runat="server" />
    <asp:Label id="lbEntityName" runat="server" />
    <asp:Label id="lbEntityType" runat="server" />
    <asp:Label id="lbWellPro" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:TextBox id="tbVerifyPro" runat="server" />
    <asp:TextBox id="tbVerifyHyd" runat="server" />
    <asp:Label id="lbEntityId" runat="server" />
    <asp:Label id="lbEntityName" runat="server" />
    <asp:Label id="lbEntityType" runat="server" />
    <asp:Label id="lbWellPro" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
</form>
</body>
</html>
