<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.WebForms.PC_INJ_WELL_CHEM_ZONE_PLAN" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:DataGrid id="dg" runat="server" />
<asp:Button id="btnQuery" runat="server" />
<asp:DropDownList id="ddlHalfYear" runat="server">
  <asp:ListItem>上半年</asp:ListItem>
  <asp:ListItem>下半年</asp:ListItem>
</asp:DropDownList>
<asp:DropDownList id="ddlYear" runat="server" />
<asp:DropDownList id="ddlOrg" runat="server" />
<asp:Label id="lblHead" runat="server" />
</form>
</body>
</html>
