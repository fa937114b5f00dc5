<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.RptWebForms.Pc_Item_Source_Manage" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="Label1" runat="server" />
<asp:Label id="Label2" runat="server" />
<asp:TextBox id="TBitemSource" runat="server" />
<asp:DropDownList id="DLsourceType" runat="server">
  <asp:ListItem Value="">--数据来源类型--</asp:ListItem>
  <asp:ListItem Value="1">SQL</asp:ListItem>
</asp:DropDownList>
<asp:Button id="BtnAdd" runat="server" />
<asp:Button id="BtnUpdate" runat="server" />
<asp:Button id="BtnClose" runat="server" />
<asp:Button id="BtnDelete" runat="server" />
<asp:Label id="Label3" runat="server" />
<asp:TextBox id="TBtblName" runat="server" />
<asp:Label id="Label4" runat="server" />
<asp:TextBox id="TBfldName" runat="server" />
</form>
</body>
</html>
