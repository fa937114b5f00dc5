<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.Pc_Well_Testing_Scheme" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:TextBox id="tbWellName" runat="server" />
<asp:Label id="lbWellName" runat="server" />
<asp:TextBox id="tbWellID" runat="server" />
<asp:Label id="lbWellID" runat="server" />
<asp:DataGrid id="PcWellTestingGrid" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:Label id="lbbWell_id" runat="server" />
    <asp:Label id="lbbWellbore_id" runat="server" />
    <asp:Label id="lbbYear" runat="server" />
    <asp:Label id="lbbMonitoring_Code" runat="server" />
    <asp:TextBox id="tbbTESTING_FREQUENCY" runat="server" />
    <asp:DropDownList id="dpWell_Name" runat="server" />
    <asp:DropDownList id="dpWellBore_Name" runat="server" />
    <asp:DropDownList id="dpMonitoring_Code" runat="server" />
    <asp:DropDownList id="dpYear" runat="server" />
    <asp:TextBox id="tbTesting_Frequency" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:Label id="lbbWell_id" runat="server" />
    <asp:Label id="lbbWellbore_id" runat="server" />
    <asp:Label id="lbbYear" runat="server" />
    <asp:Label id="lbbMonitoring_Code" runat="server" />
    <asp:TextBox id="tbbTESTING_FREQUENCY" runat="server" />
    <asp:DropDownList id="dpWell_Name" runat="server" />
    <asp:DropDownList id="dpWellBore_Name" runat="server" />
    <asp:DropDownList id="dpMonitoring_Code" runat="server" />
    <asp:DropDownList id="dpYear" runat="server" />
    <asp:TextBox id="tbTesting_Frequency" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:Label id="lbbWell_id" runat="server" />
    <asp:Label id="lbbWellbore_id" runat="server" />
    <asp:Label id="lbbYear" runat="server" />
    <asp:Label id="lbbMonitoring_Code" runat="server" />
    <asp:TextBox id="tbbTESTING_FREQUENCY" runat="server" />
    <asp:DropDownList id="dpWell_Name" runat="server" />
    <asp:DropDownList id="dpWellBore_Name" runat="server" />
    <asp:DropDownList id="dpMonitoring_Code" runat="server" />
    <asp:DropDownList id="dpYear" runat="server" />
    <asp:TextBox id="tbTesting_Frequency" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
<asp:TextBox id="tbWellBoreName" runat="server" />
<asp:Label id="lbWellboreName" runat="server" />
<asp:TextBox id="tbWellboreID" runat="server" />
<asp:Label id="lbWellboreID" runat="server" />
<asp:Button id="btSearch" runat="server" />
<asp:DropDownList id="dlMonitoringCode" runat="server" />
<asp:Label id="lbMonitoringCode" runat="server" />
<asp:DropDownList id="dlYear" runat="server">
  <asp:ListItem Value="ALL">全部</asp:ListItem>
  <asp:ListItem>2021</asp:ListItem>
  <asp:ListItem>2022</asp:ListItem>
  <asp:ListItem>2023</asp:ListItem>
  <asp:ListItem>2024</asp:ListItem>
  <asp:ListItem>2025</asp:ListItem>
  <asp:ListItem>2026</asp:ListItem>
  <asp:ListItem>2027</asp:ListItem>
  <asp:ListItem>2028</asp:ListItem>
  <asp:ListItem>2029</asp:ListItem>
  <asp:ListItem>2030</asp:ListItem>
</asp:DropDownList>
<asp:Label id="lbYear" runat="server" />
<asp:Label id="lbTitle" runat="server" />
</form>
</body>
</html>
