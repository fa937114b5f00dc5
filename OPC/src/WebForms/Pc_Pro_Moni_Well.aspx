<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.WebForms.Pc_Pro_Moni_Well" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="lblHead" runat="server" />
<asp:DropDownList id="ddlOrgKuang" runat="server" />
<asp:DropDownList id="ddlOrgDui" runat="server" />
<asp:TextBox id="tbDateFrom" runat="server" />
<asp:Button id="btnQuery" runat="server" />
<asp:DropDownList id="ddlWell" runat="server" />
<asp:DataGrid id="dg1" runat="server" />
<asp:TextBox id="tbDateEnd" runat="server" />
<asp:DataGrid id="dg2" runat="server" />
<asp:RadioButtonList id="rbtListType" runat="server" />
</form>
</body>
</html>
