<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.WebForms.Pc_Inj_Well_Shut_Class_Mon_Add" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="lbTitle" runat="server" />
<asp:TextBox id="tbNY" runat="server" />
<asp:DropDownList id="ddlEntityType" runat="server">
  <asp:ListItem Value="1">行政单位</asp:ListItem>
  <asp:ListItem Value="2">地质单元</asp:ListItem>
  <asp:ListItem Value="3">组合单元</asp:ListItem>
</asp:DropDownList>
<asp:DropDownList id="ddlEntityName" runat="server" />
<asp:DropDownList id="ddlDrivingType" runat="server" />
<asp:DropDownList id="ddlShutReason" runat="server" />
<asp:TextBox id="tbShutNum" runat="server" />
<asp:Button id="btSave" runat="server" />
<asp:Button id="btBack" runat="server" />
<asp:DropDownList id="ddlInjMethod" runat="server" />
<asp:TextBox id="tbInflInjD" runat="server" />
<asp:TextBox id="tbInflInjM" runat="server" />
<asp:TextBox id="tbInflInjY" runat="server" />
</form>
</body>
</html>
