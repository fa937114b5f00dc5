<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.ProEngineerWebForms.Pc_Mag_Inhi_Wax" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="lbTitle" runat="server" />
<asp:Button id="BtAdd" runat="server" />
<asp:Button id="BtSave" runat="server" />
<asp:Label id="lbWell_Name" runat="server" />
<asp:DropDownList id="ddlWell_ID" runat="server" />
<asp:Label id="lbParaffin_Removal_Date" runat="server" />
<asp:TextBox id="tbParaffinRemovalDate" runat="server" />
<asp:Label id="lbHaving_Hot_Wash_Line" runat="server" />
<asp:TextBox id="tbHavingHotWashLine" runat="server" />
<asp:Label id="lbEvent_Date" runat="server" />
<asp:TextBox id="tbEventDate" runat="server" />
<asp:Label id="lbRemarks2" runat="server" />
<asp:TextBox id="tbRemarks" runat="server" />
<asp:TextBox id="tbUpdateDate" runat="server" />
<asp:Label id="lbManufacture" runat="server" />
<asp:TextBox id="tbManufacture" runat="server" />
<asp:Label id="lbMag_Type" runat="server" />
<asp:TextBox id="tbMagType" runat="server" />
<asp:TextBox id="tbCenterFieldStrenth" runat="server" />
<asp:Label id="lbField_Stren_Decl_Cycle" runat="server" />
<asp:TextBox id="tbFeildStrenDeclCycle" runat="server" />
<asp:Label id="lbFacility_Class_Num" runat="server" />
<asp:TextBox id="tbFacilityClassNum" runat="server" />
<asp:Label id="lbMag_Inhi_Wax" runat="server" />
<asp:Label id="lbMag_Code" runat="server" />
<asp:TextBox id="tbMagCode" runat="server" />
<asp:DataGrid id="MagInhiWaxGrid" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:LinkButton id="LBWellName" runat="server" />
    <asp:Label id="lbParaffinRemovalDate" runat="server" />
    <asp:Label id="lbJobId" runat="server" />
    <asp:Label id="lbEventDate" runat="server" />
    <asp:Label id="lbManufacure" runat="server" />
    <asp:Label id="lbMagType" runat="server" />
    <asp:Label id="lbCenterFeildStrenth2" runat="server" />
    <asp:Label id="lbFeildStrenDeclCycle" runat="server" />
    <asp:Label id="lbFacilityClassNum" runat="server" />
    <asp:Label id="lbMagInhiWax" runat="server" />
    <asp:Label id="lbMagCode" runat="server" />
    <asp:Label id="lbRemarks" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:LinkButton id="LBWellName" runat="server" />
    <asp:Label id="lbParaffinRemovalDate" runat="server" />
    <asp:Label id="lbJobId" runat="server" />
    <asp:Label id="lbEventDate" runat="server" />
    <asp:Label id="lbManufacure" runat="server" />
    <asp:Label id="lbMagType" runat="server" />
    <asp:Label id="lbCenterFeildStrenth2" runat="server" />
    <asp:Label id="lbFeildStrenDeclCycle" runat="server" />
    <asp:Label id="lbFacilityClassNum" runat="server" />
    <asp:Label id="lbMagInhiWax" runat="server" />
    <asp:Label id="lbMagCode" runat="server" />
    <asp:Label id="lbRemarks" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:LinkButton id="LBWellName" runat="server" />
    <asp:Label id="lbParaffinRemovalDate" runat="server" />
    <asp:Label id="lbJobId" runat="server" />
    <asp:Label id="lbEventDate" runat="server" />
    <asp:Label id="lbManufacure" runat="server" />
    <asp:Label id="lbMagType" runat="server" />
    <asp:Label id="lbCenterFeildStrenth2" runat="server" />
    <asp:Label id="lbFeildStrenDeclCycle" runat="server" />
    <asp:Label id="lbFacilityClassNum" runat="server" />
    <asp:Label id="lbMagInhiWax" runat="server" />
    <asp:Label id="lbMagCode" runat="server" />
    <asp:Label id="lbRemarks" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
<asp:TextBox id="tbMagInhiWax" runat="server" />
<asp:DropDownList id="DLMon" runat="server">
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
<asp:Button id="BtSearch" runat="server" />
<asp:DropDownList id="DLYear" runat="server" />
<asp:Label id="lbYear_Mon" runat="server" />
<asp:TextBox id="tbJobId" runat="server" />
<asp:Label id="lbCenterFeildStrenth2" runat="server" />
<asp:Label id="lbCenterFeildStrenth" runat="server" />
<asp:Button id="BtDelete" runat="server" />
</form>
</body>
</html>
