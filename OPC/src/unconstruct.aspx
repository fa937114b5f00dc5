<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.unconstruct" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:DataGrid id="dg1" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:TextBox id="txtDispSeq" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:TextBox id="txtDispSeq" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:TextBox id="txtDispSeq" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
<asp:Button id="btnInsert" runat="server" />
<asp:Label id="lblHead" runat="server" />
<asp:DropDownList id="ddlEntityType" runat="server" />
<asp:DropDownList id="ddlEntityID" runat="server" />
<asp:TextBox id="txtSerial" runat="server" />
<asp:Label id="Label2" runat="server" />
<asp:Label id="Label1" runat="server" />
<asp:Label id="Label3" runat="server" />
</form>
</body>
</html>
