<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.WebForms.Pro_Stim_Mon_Add" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="lbTitle" runat="server" />
<asp:DropDownList id="ddlWell" runat="server" />
<asp:Button id="btSave" runat="server" />
<asp:DropDownList id="ddlOrgKuang" runat="server" />
<asp:DropDownList id="ddlSite" runat="server" />
<asp:TextBox id="tbWellCommonName" runat="server" />
<asp:Button id="btnQuery" runat="server" />
<asp:TextBox id="tbDateBegin" runat="server" />
<asp:TextBox id="tbDateEnd" runat="server" />
<asp:Button id="btBack" runat="server" />
<asp:DropDownList id="ddlOrgDui" runat="server" />
<asp:TextBox id="tbPressure" runat="server" />
<asp:TextBox id="tbInjWater" runat="server" />
<asp:TextBox id="tbOil" runat="server" />
<asp:TextBox id="tbLiqu" runat="server" />
<asp:TextBox id="tbGas" runat="server" />
<asp:DropDownList id="ddlStim" runat="server" />
<asp:TextBox id="tbIncrOil" runat="server" />
<asp:TextBox id="tbIncrLiq" runat="server" />
<asp:TextBox id="tbIncrGas" runat="server" />
<input type="hidden" id="tbCyl" runat="server" />
<input type="hidden" id="tbCyl1" runat="server" />
<input type="hidden" id="tbCql" runat="server" />
<asp:DropDownList id="ddlStimType" runat="server" />
</form>
</body>
</html>
