<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.WebForms.PC_INJ_WELL_ALLOC_ZONE_PLAN" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:DataGrid id="dg" runat="server" />
<asp:Button id="btnQuery" runat="server" />
<asp:DropDownList id="ddlYear" runat="server" />
<asp:DropDownList id="ddlOrg" runat="server" />
<asp:DropDownList id="ddlMon" runat="server" />
<asp:Label id="lblHead" runat="server" />
</form>
</body>
</html>
