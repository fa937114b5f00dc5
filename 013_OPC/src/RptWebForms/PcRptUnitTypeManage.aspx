<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.RptWebForms.PcRptUnitTypeManage" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:DataGrid id="PcRptUnitTypeCrid" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:Label id="typeNameOld" runat="server" />
    <asp:TextBox id="typeName_Edit" runat="server" />
    <asp:TextBox id="typeName_Input" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:Label id="typeNameOld" runat="server" />
    <asp:TextBox id="typeName_Edit" runat="server" />
    <asp:TextBox id="typeName_Input" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:Label id="typeNameOld" runat="server" />
    <asp:TextBox id="typeName_Edit" runat="server" />
    <asp:TextBox id="typeName_Input" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
<asp:Label id="Label5" runat="server" />
<asp:Button id="BtnBack" runat="server" />
</form>
</body>
</html>
