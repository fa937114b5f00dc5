<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.ShenPi._default" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:ListBox id="ListBox1" runat="server" />
<asp:ListBox id="ListBox2" runat="server" />
<asp:Button id="Button2" runat="server" />
<asp:DropDownList id="Year" runat="server" />
<asp:Label id="Label1" runat="server" />
<asp:DropDownList id="Mon" runat="server" />
<asp:Button id="Button7" runat="server" />
<asp:Button id="allright" runat="server" />
<asp:Button id="right" runat="server" />
<asp:Button id="left" runat="server" />
<asp:Button id="allleft" runat="server" />
<asp:Button id="check" runat="server" />
<asp:DropDownList id="Yq" runat="server" />
<asp:Label id="Label8" runat="server" />
<asp:Label id="Label9" runat="server" />
<asp:Button id="Button10" runat="server" />
<asp:DataGrid id="dg1" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:Label id="txtYq" runat="server" />
    <asp:TextBox id="Txt_bywzjhj" runat="server" />
    <asp:TextBox id="Txt_yjbf" runat="server" />
    <asp:TextBox id="Txt_sjbf" runat="server" />
    <asp:TextBox id="Txt_xjzz" runat="server" />
    <asp:TextBox id="Txt_xjtz" runat="server" />
    <asp:TextBox id="Txt_ljzz" runat="server" />
    <asp:DropDownList id="Ft_ddlYq" runat="server" />
    <asp:TextBox id="Ft_bywzjhj" runat="server" />
    <asp:TextBox id="Ft_yjbf" runat="server" />
    <asp:TextBox id="Ft_sjbf" runat="server" />
    <asp:TextBox id="Ft_xjzz" runat="server" />
    <asp:TextBox id="Ft_xjtz" runat="server" />
    <asp:TextBox id="Ft_ljzz" runat="server" />
    <asp:Button id="btnAdd" runat="server" />
    <asp:DropDownList id="ft_ddlYq" runat="server" />
    <asp:CheckBox id="chkAll" runat="server" />
    <asp:CheckBox id="chkDelete" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:Label id="txtYq" runat="server" />
    <asp:TextBox id="Txt_bywzjhj" runat="server" />
    <asp:TextBox id="Txt_yjbf" runat="server" />
    <asp:TextBox id="Txt_sjbf" runat="server" />
    <asp:TextBox id="Txt_xjzz" runat="server" />
    <asp:TextBox id="Txt_xjtz" runat="server" />
    <asp:TextBox id="Txt_ljzz" runat="server" />
    <asp:DropDownList id="Ft_ddlYq" runat="server" />
    <asp:TextBox id="Ft_bywzjhj" runat="server" />
    <asp:TextBox id="Ft_yjbf" runat="server" />
    <asp:TextBox id="Ft_sjbf" runat="server" />
    <asp:TextBox id="Ft_xjzz" runat="server" />
    <asp:TextBox id="Ft_xjtz" runat="server" />
    <asp:TextBox id="Ft_ljzz" runat="server" />
    <asp:Button id="btnAdd" runat="server" />
    <asp:DropDownList id="ft_ddlYq" runat="server" />
    <asp:CheckBox id="chkAll" runat="server" />
    <asp:CheckBox id="chkDelete" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:Label id="txtYq" runat="server" />
    <asp:TextBox id="Txt_bywzjhj" runat="server" />
    <asp:TextBox id="Txt_yjbf" runat="server" />
    <asp:TextBox id="Txt_sjbf" runat="server" />
    <asp:TextBox id="Txt_xjzz" runat="server" />
    <asp:TextBox id="Txt_xjtz" runat="server" />
    <asp:TextBox id="Txt_ljzz" runat="server" />
    <asp:DropDownList id="Ft_ddlYq" runat="server" />
    <asp:TextBox id="Ft_bywzjhj" runat="server" />
    <asp:TextBox id="Ft_yjbf" runat="server" />
    <asp:TextBox id="Ft_sjbf" runat="server" />
    <asp:TextBox id="Ft_xjzz" runat="server" />
    <asp:TextBox id="Ft_xjtz" runat="server" />
    <asp:TextBox id="Ft_ljzz" runat="server" />
    <asp:Button id="btnAdd" runat="server" />
    <asp:DropDownList id="ft_ddlYq" runat="server" />
    <asp:CheckBox id="chkAll" runat="server" />
    <asp:CheckBox id="chkDelete" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
<asp:Button id="word" runat="server" />
<asp:Button id="check2" runat="server" />
</form>
</body>
</html>
