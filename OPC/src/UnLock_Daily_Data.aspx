<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.UnLock_Daily_Data_aspx" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Button id="btUnLockStatus" runat="server" />
<asp:TextBox id="tbDayDate" runat="server" />
<asp:DropDownList id="dpOrganize" runat="server" />
<asp:DataGrid id="dgPro" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:CheckBox id="ckRow" runat="server" />
    <asp:Label id="lblOrgNamePro" runat="server" />
    <asp:CheckBox id="ckRowInj" runat="server" />
    <asp:Label id="lblOrgNameInj" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:CheckBox id="ckRow" runat="server" />
    <asp:Label id="lblOrgNamePro" runat="server" />
    <asp:CheckBox id="ckRowInj" runat="server" />
    <asp:Label id="lblOrgNameInj" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:CheckBox id="ckRow" runat="server" />
    <asp:Label id="lblOrgNamePro" runat="server" />
    <asp:CheckBox id="ckRowInj" runat="server" />
    <asp:Label id="lblOrgNameInj" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
<asp:DataGrid id="dgInj" runat="server" />
<asp:Button id="btnQuery" runat="server" />
<asp:Label id="Label3" runat="server" />
<asp:Label id="Label4" runat="server" />
<asp:Label id="lbTitle" runat="server" />
<asp:Button id="btnPro" runat="server" />
<asp:Button id="btnInj" runat="server" />
<asp:TextBox id="txtConfirmResult" runat="server" />
</form>
</body>
</html>
