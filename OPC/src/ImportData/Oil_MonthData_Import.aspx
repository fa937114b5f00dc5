<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.ImportData.Oil_MonthData_Import" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="strStatus" runat="server" />
<asp:Button id="BtDelFile" runat="server" />
<asp:Button id="UploadButton" runat="server" />
<asp:DataGrid id="DataGrid1" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:CheckBox id="chk" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:CheckBox id="chk" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:CheckBox id="chk" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
<asp:Label id="Label2" runat="server" />
<asp:TextBox id="tbYearMon" runat="server" />
<asp:Label id="Label3" runat="server" />
<asp:Label id="Label1" runat="server" />
<asp:DropDownList id="DPListOrg" runat="server" />
<asp:Button id="btImport" runat="server" />
<asp:DataGrid id="DGResult" runat="server" />
<asp:Button id="BtYearImport" runat="server" />
</form>
</body>
</html>
