<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.WebForms.pc_twsuid_edmuser_relation" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:ListBox id="LbRelTightGroup" runat="server" />
<asp:DropDownList id="DlTwsGroupList" runat="server" />
<asp:Button id="BtnSaveRel" runat="server" />
<asp:Button id="btAdd" runat="server" />
<asp:Button id="btRemove" runat="server" />
<asp:ListBox id="LbAllTightGroup" runat="server" />
<asp:Label id="Label1" runat="server" />
<asp:Label id="Label2" runat="server" />
<asp:Label id="Label3" runat="server" />
<asp:Label id="Label4" runat="server" />
<asp:DropDownList id="dpRight" runat="server">
  <asp:ListItem Value="1">操作权限</asp:ListItem>
  <asp:ListItem Value="2">查询权限</asp:ListItem>
</asp:DropDownList>
<asp:DropDownList id="dpOrg1" runat="server" />
<asp:DropDownList id="dpOrg2" runat="server" />
<asp:DropDownList id="dpOrg3" runat="server" />
<asp:Button id="BtnCancel" runat="server" />
<asp:CheckBox id="chkIncludeChildren" runat="server" />
</form>
</body>
</html>
