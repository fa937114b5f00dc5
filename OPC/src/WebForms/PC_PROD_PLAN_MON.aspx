<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.WebForms.PC_PROD_PLAN_MON" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:DataGrid id="dg1" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:CheckBox id="ckRow" runat="server" />
    <asp:Label id="lblPlanOilProdMon" runat="server" />
    <asp:TextBox id="txtPlanOilProdMon" runat="server" />
    <asp:Label id="lblPlanLightHydProdMon" runat="server" />
    <asp:TextBox id="txtPlanLightHydProdMon" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:CheckBox id="ckRow" runat="server" />
    <asp:Label id="lblPlanOilProdMon" runat="server" />
    <asp:TextBox id="txtPlanOilProdMon" runat="server" />
    <asp:Label id="lblPlanLightHydProdMon" runat="server" />
    <asp:TextBox id="txtPlanLightHydProdMon" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:CheckBox id="ckRow" runat="server" />
    <asp:Label id="lblPlanOilProdMon" runat="server" />
    <asp:TextBox id="txtPlanOilProdMon" runat="server" />
    <asp:Label id="lblPlanLightHydProdMon" runat="server" />
    <asp:TextBox id="txtPlanLightHydProdMon" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
<asp:Button id="btnDel" runat="server" />
<asp:Button id="btnSave" runat="server" />
<asp:Button id="btnQuery" runat="server" />
<asp:DropDownList id="ddlMon" runat="server">
  <asp:ListItem>01</asp:ListItem>
  <asp:ListItem>02</asp:ListItem>
  <asp:ListItem>03</asp:ListItem>
  <asp:ListItem>04</asp:ListItem>
  <asp:ListItem>05</asp:ListItem>
  <asp:ListItem>06</asp:ListItem>
  <asp:ListItem>07</asp:ListItem>
  <asp:ListItem>08</asp:ListItem>
  <asp:ListItem>09</asp:ListItem>
  <asp:ListItem>10</asp:ListItem>
  <asp:ListItem>11</asp:ListItem>
  <asp:ListItem>12</asp:ListItem>
</asp:DropDownList>
<asp:DropDownList id="ddlYear" runat="server" />
<asp:Button id="btnEdit" runat="server" />
<asp:Button id="btnCancel" runat="server" />
<asp:RegularExpressionValidator id="RegularExpressionValidator1" runat="server" ControlToValidate="txtConfirmResult" />
<asp:Label id="lblHead" runat="server" />
<asp:TextBox id="txtConfirmResult" runat="server" />
<asp:RegularExpressionValidator id="RegularExpressionValidator2" runat="server" ControlToValidate="txtConfirmResult" />
</form>
</body>
</html>
