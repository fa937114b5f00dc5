<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.WebForms.Pc_Pro_Well_Shut_Class_Mon_Add" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="lbTitle" runat="server" />
<asp:Button id="btSave" runat="server" />
<asp:DropDownList id="ddlEntityType" runat="server">
  <asp:ListItem Value="1">行政单位</asp:ListItem>
  <asp:ListItem Value="2">地质单元</asp:ListItem>
  <asp:ListItem Value="3">组合单元</asp:ListItem>
</asp:DropDownList>
<asp:DropDownList id="ddlOilMethod" runat="server" />
<asp:DropDownList id="ddlDrivingType" runat="server" />
<asp:DropDownList id="ddlShutReason" runat="server" />
<asp:TextBox id="tbNY" runat="server" />
<asp:DropDownList id="ddlEntityName" runat="server" />
<asp:TextBox id="tbShutNum" runat="server" />
<asp:TextBox id="tbInflOilD" runat="server" />
<asp:TextBox id="tbInflLiqD" runat="server" />
<asp:TextBox id="tbInflOilM" runat="server" />
<asp:TextBox id="tbInflLiqM" runat="server" />
<asp:TextBox id="tbInflOilY" runat="server" />
<asp:TextBox id="tbInflLiqY" runat="server" />
<asp:TextBox id="tbInflAllocOilD" runat="server" />
<asp:TextBox id="tbInflAllocLiqD" runat="server" />
<asp:TextBox id="tbInflAllocOilM" runat="server" />
<asp:TextBox id="tbInflAllocLiqM" runat="server" />
<asp:TextBox id="tbInflAllocOilY" runat="server" />
<asp:TextBox id="tbInflAllocLiqY" runat="server" />
<asp:Button id="btBack" runat="server" />
</form>
</body>
</html>
