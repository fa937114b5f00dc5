<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.ProEngineerWebForms.Pc_Electric_Heat_Wax" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:DataGrid id="ElectricHeatWaxGrid" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:Label id="lblWellCommonName" runat="server" />
    <asp:LinkButton id="LBWellName" runat="server" />
    <asp:Label id="lbParaffinRemovalDate" runat="server" />
    <asp:Label id="lbCableSettingDepth" runat="server" />
    <asp:Label id="lbEventDate" runat="server" />
    <asp:Label id="lbElecHeatCabMode" runat="server" />
    <asp:Label id="lbRatedPower" runat="server" />
    <asp:Label id="lbRatedCurrent" runat="server" />
    <asp:Label id="lbRatedVoltage" runat="server" />
    <asp:Label id="lbCurrentOnTime" runat="server" />
    <asp:Label id="lbIntervalTime" runat="server" />
    <asp:Label id="lbMaxLiqProdTemp" runat="server" />
    <asp:Label id="lbJobId" runat="server" />
    <asp:Label id="lbMinLiqProdTemp" runat="server" />
    <asp:Label id="lbRemarks" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:Label id="lblWellCommonName" runat="server" />
    <asp:LinkButton id="LBWellName" runat="server" />
    <asp:Label id="lbParaffinRemovalDate" runat="server" />
    <asp:Label id="lbCableSettingDepth" runat="server" />
    <asp:Label id="lbEventDate" runat="server" />
    <asp:Label id="lbElecHeatCabMode" runat="server" />
    <asp:Label id="lbRatedPower" runat="server" />
    <asp:Label id="lbRatedCurrent" runat="server" />
    <asp:Label id="lbRatedVoltage" runat="server" />
    <asp:Label id="lbCurrentOnTime" runat="server" />
    <asp:Label id="lbIntervalTime" runat="server" />
    <asp:Label id="lbMaxLiqProdTemp" runat="server" />
    <asp:Label id="lbJobId" runat="server" />
    <asp:Label id="lbMinLiqProdTemp" runat="server" />
    <asp:Label id="lbRemarks" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:Label id="lblWellCommonName" runat="server" />
    <asp:LinkButton id="LBWellName" runat="server" />
    <asp:Label id="lbParaffinRemovalDate" runat="server" />
    <asp:Label id="lbCableSettingDepth" runat="server" />
    <asp:Label id="lbEventDate" runat="server" />
    <asp:Label id="lbElecHeatCabMode" runat="server" />
    <asp:Label id="lbRatedPower" runat="server" />
    <asp:Label id="lbRatedCurrent" runat="server" />
    <asp:Label id="lbRatedVoltage" runat="server" />
    <asp:Label id="lbCurrentOnTime" runat="server" />
    <asp:Label id="lbIntervalTime" runat="server" />
    <asp:Label id="lbMaxLiqProdTemp" runat="server" />
    <asp:Label id="lbJobId" runat="server" />
    <asp:Label id="lbMinLiqProdTemp" runat="server" />
    <asp:Label id="lbRemarks" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
<asp:Label id="lbTitle" runat="server" />
<asp:Label id="lbYear_Mon" runat="server" />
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
<asp:Button id="BtAdd" runat="server" />
<asp:Button id="BtSave" runat="server" />
<asp:Label id="lbWell_Name" runat="server" />
<asp:DropDownList id="ddlWell_ID" runat="server" />
<asp:Label id="lbRated_Current" runat="server" />
<asp:TextBox id="tbRatedCurrent" runat="server" />
<asp:Label id="lbParaffin_Removal_Date" runat="server" />
<asp:TextBox id="tbParaffinRemovalDate" runat="server" />
<asp:Label id="lbCable_Setting_Depth" runat="server" />
<asp:TextBox id="tbCableSettingDepth" runat="server" />
<asp:Label id="lbHaving_Hot_Wash_Line" runat="server" />
<asp:TextBox id="tbHavingHotWashLine" runat="server" />
<asp:Label id="lbCurrent_On_Time" runat="server" />
<asp:TextBox id="tbCurrentOnTime" runat="server" />
<asp:Label id="lbEvent_Date" runat="server" />
<asp:TextBox id="tbEventDate" runat="server" />
<asp:Label id="lbInterval_Time" runat="server" />
<asp:TextBox id="tbIntervalTime" runat="server" />
<asp:Label id="lbElec_Heat_Cab_Mode" runat="server" />
<asp:TextBox id="tbElecHeatCabMode" runat="server" />
<asp:Label id="lbMax_Liq_Prod_Temp" runat="server" />
<asp:TextBox id="tbMaxLiqProdTemp" runat="server" />
<asp:Label id="lbRated_Power" runat="server" />
<asp:TextBox id="tbRatedPower" runat="server" />
<asp:Label id="lbMin_Liq_Prod_Temp" runat="server" />
<asp:TextBox id="tbMinLiqProdTemp" runat="server" />
<asp:TextBox id="tbJobId" runat="server" />
<asp:Label id="lbRated_Voltage" runat="server" />
<asp:TextBox id="tbRatedVoltage" runat="server" />
<asp:Label id="lbRemarks2" runat="server" />
<asp:TextBox id="tbRemarks" runat="server" />
<asp:TextBox id="tbUpdateDate" runat="server" />
<asp:Button id="BtDelete" runat="server" />
<asp:DropDownList id="DLYear" runat="server" />
</form>
</body>
</html>
