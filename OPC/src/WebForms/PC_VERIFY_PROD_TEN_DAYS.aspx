<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.WebForms.PC_VERIFY_PROD_TEN_DAYS" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="lblHead" runat="server" />
<asp:Button id="btnQuery" runat="server" />
<asp:DropDownList id="ddlTen" runat="server">
  <asp:ListItem Value="1">上旬</asp:ListItem>
  <asp:ListItem Value="2">中旬</asp:ListItem>
  <asp:ListItem Value="3">下旬</asp:ListItem>
</asp:DropDownList>
<asp:DataGrid id="dg1" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:CheckBox id="ckRow" runat="server" />
    <asp:TextBox id="txtYcy" runat="server" />
    <asp:TextBox id="txtYct" runat="server" />
    <asp:TextBox id="txtRemark" runat="server" />
    <asp:Label id="lblYcy" runat="server" />
    <asp:Label id="lblYct" runat="server" />
    <asp:Label id="lblRemark" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:CheckBox id="ckRow" runat="server" />
    <asp:TextBox id="txtYcy" runat="server" />
    <asp:TextBox id="txtYct" runat="server" />
    <asp:TextBox id="txtRemark" runat="server" />
    <asp:Label id="lblYcy" runat="server" />
    <asp:Label id="lblYct" runat="server" />
    <asp:Label id="lblRemark" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:CheckBox id="ckRow" runat="server" />
    <asp:TextBox id="txtYcy" runat="server" />
    <asp:TextBox id="txtYct" runat="server" />
    <asp:TextBox id="txtRemark" runat="server" />
    <asp:Label id="lblYcy" runat="server" />
    <asp:Label id="lblYct" runat="server" />
    <asp:Label id="lblRemark" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
<asp:Button id="btnSave" runat="server" />
<asp:Button id="btnDel" runat="server" />
<asp:Label id="Label15" runat="server" />
<asp:TextBox id="txtDate" runat="server" />
<asp:Button id="btnEdit" runat="server" />
<asp:Button id="btnCancel" runat="server" />
<asp:TextBox id="txtConfirmResult" runat="server" />
<asp:Label id="lblErrorInfo" runat="server" />
<asp:Button id="btnWellPro" runat="server" />
<asp:Button id="btnNewWellMon" runat="server" />
<asp:Button id="btnProMethodMon" runat="server" />
</form>
</body>
</html>
