<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.RptWebForms.PcRptUnitTypeManage" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:DataGrid id="PcRptUnitTypeCrid" runat="server" AutoGenerateColumns="False" ShowFooter="True">
  <Columns><asp:BoundColumn DataField="num" ReadOnly="True" />
  <asp:TemplateColumn>
  <ItemTemplate>
    <asp:Label id="typeNameOld" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "typeName") %>' />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:Label id="typeNameOld" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "typeName") %>' />
    <asp:TextBox id="typeName_Edit" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "typeName") %>' />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:TextBox id="typeName_Input" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn>
  <asp:EditCommandColumn ButtonType="PushButton" EditText="编辑" UpdateText="更新" CancelText="取消" />
  <asp:TemplateColumn>
  <ItemTemplate>
    <asp:Button runat="server" CommandName="Delete" Text="删除" />
  </ItemTemplate>
  <FooterTemplate>
    <asp:Button runat="server" CommandName="Insert" Text="添加" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
<asp:Label id="Label5" runat="server" />
<asp:Button id="BtnBack" runat="server" />
</form>
</body>
</html>
