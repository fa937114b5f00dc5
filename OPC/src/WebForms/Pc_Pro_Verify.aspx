<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.WebForms.Pc_Pro_Verify" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="lbTitle" runat="server" />
<asp:DropDownList id="DLYear" runat="server" />
<asp:DropDownList id="DLMon" runat="server">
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
