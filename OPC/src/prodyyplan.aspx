<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.prodplan" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="lblHead" runat="server" />
<asp:Button id="btnQuery" runat="server" />
<asp:DataGrid id="dg1" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:DropDownList id="ft_ddlEntityName" runat="server" />
    <asp:DropDownList id="ft_ddlEntityType" runat="server" />
    <asp:TextBox id="txtPlanOilProd" runat="server" />
    <asp:TextBox id="txtPlanLightHydProd" runat="server" />
    <asp:TextBox id="txtPlanGasProd" runat="server" />
    <asp:TextBox id="txtPlanGasSupply" runat="server" />
    <asp:TextBox id="txtPlanGasExport" runat="server" />
    <asp:TextBox id="txtPlanGasReturn" runat="server" />
    <asp:TextBox id="txtPlanWaterInj" runat="server" />
    <asp:TextBox id="txtPlanLiqProd" runat="server" />
    <asp:TextBox id="txtPlanNewProdWell" runat="server" />
    <asp:TextBox id="txtPlanNewWellOilProd" runat="server" />
    <asp:TextBox id="txtPlanStimOilProdIncr" runat="server" />
    <asp:TextBox id="txtPlanStimOilProdIncrMon" runat="server" />
    <asp:TextBox id="txtPlanInjConverWaterInj" runat="server" />
    <asp:TextBox id="txtPlanInjConverWaterInjMon" runat="server" />
    <asp:TextBox id="txtPlanWaterWellStimWell" runat="server" />
    <asp:TextBox id="txtPlanStimWaterInjIncr" runat="server" />
    <asp:TextBox id="txtPlanDrillInflInj" runat="server" />
    <asp:TextBox id="txtRemarks" runat="server" />
    <asp:DropDownList id="ft_ddlDrivingTypeCode" runat="server" />
    <asp:TextBox id="ft_txtPlanOilProd" runat="server" />
    <asp:TextBox id="ft_txtPlanLightHydProd" runat="server" />
    <asp:TextBox id="ft_txtPlanGasProd" runat="server" />
    <asp:TextBox id="ft_txtPlanGasSupply" runat="server" />
    <asp:TextBox id="ft_txtPlanGasExport" runat="server" />
    <asp:TextBox id="ft_txtPlanGasReturn" runat="server" />
    <asp:TextBox id="ft_txtPlanWaterInj" runat="server" />
    <asp:TextBox id="ft_txtPlanLiqProd" runat="server" />
    <asp:TextBox id="ft_txtPlanNewProdWell" runat="server" />
    <asp:TextBox id="ft_txtPlanNewWellOilProd" runat="server" />
    <asp:TextBox id="ft_txtPlanStimOilProdIncr" runat="server" />
    <asp:TextBox id="ft_txtPlanStimOilProdIncrMon" runat="server" />
    <asp:TextBox id="ft_txtPlanInjConverWaterInj" runat="server" />
    <asp:TextBox id="ft_txtPlanInjConverWaterInjMon" runat="server" />
    <asp:TextBox id="ft_txtPlanWaterWellStimWell" runat="server" />
    <asp:TextBox id="ft_txtPlanStimWaterInjIncr" runat="server" />
    <asp:TextBox id="ft_txtPlanDrillInflInj" runat="server" />
    <asp:TextBox id="ft_txtRemarks" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:DropDownList id="ft_ddlEntityName" runat="server" />
    <asp:DropDownList id="ft_ddlEntityType" runat="server" />
    <asp:TextBox id="txtPlanOilProd" runat="server" />
    <asp:TextBox id="txtPlanLightHydProd" runat="server" />
    <asp:TextBox id="txtPlanGasProd" runat="server" />
    <asp:TextBox id="txtPlanGasSupply" runat="server" />
    <asp:TextBox id="txtPlanGasExport" runat="server" />
    <asp:TextBox id="txtPlanGasReturn" runat="server" />
    <asp:TextBox id="txtPlanWaterInj" runat="server" />
    <asp:TextBox id="txtPlanLiqProd" runat="server" />
    <asp:TextBox id="txtPlanNewProdWell" runat="server" />
    <asp:TextBox id="txtPlanNewWellOilProd" runat="server" />
    <asp:TextBox id="txtPlanStimOilProdIncr" runat="server" />
    <asp:TextBox id="txtPlanStimOilProdIncrMon" runat="server" />
    <asp:TextBox id="txtPlanInjConverWaterInj" runat="server" />
    <asp:TextBox id="txtPlanInjConverWaterInjMon" runat="server" />
    <asp:TextBox id="txtPlanWaterWellStimWell" runat="server" />
    <asp:TextBox id="txtPlanStimWaterInjIncr" runat="server" />
    <asp:TextBox id="txtPlanDrillInflInj" runat="server" />
    <asp:TextBox id="txtRemarks" runat="server" />
    <asp:DropDownList id="ft_ddlDrivingTypeCode" runat="server" />
    <asp:TextBox id="ft_txtPlanOilProd" runat="server" />
    <asp:TextBox id="ft_txtPlanLightHydProd" runat="server" />
    <asp:TextBox id="ft_txtPlanGasProd" runat="server" />
    <asp:TextBox id="ft_txtPlanGasSupply" runat="server" />
    <asp:TextBox id="ft_txtPlanGasExport" runat="server" />
    <asp:TextBox id="ft_txtPlanGasReturn" runat="server" />
    <asp:TextBox id="ft_txtPlanWaterInj" runat="server" />
    <asp:TextBox id="ft_txtPlanLiqProd" runat="server" />
    <asp:TextBox id="ft_txtPlanNewProdWell" runat="server" />
    <asp:TextBox id="ft_txtPlanNewWellOilProd" runat="server" />
    <asp:TextBox id="ft_txtPlanStimOilProdIncr" runat="server" />
    <asp:TextBox id="ft_txtPlanStimOilProdIncrMon" runat="server" />
    <asp:TextBox id="ft_txtPlanInjConverWaterInj" runat="server" />
    <asp:TextBox id="ft_txtPlanInjConverWaterInjMon" runat="server" />
    <asp:TextBox id="ft_txtPlanWaterWellStimWell" runat="server" />
    <asp:TextBox id="ft_txtPlanStimWaterInjIncr" runat="server" />
    <asp:TextBox id="ft_txtPlanDrillInflInj" runat="server" />
    <asp:TextBox id="ft_txtRemarks" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:DropDownList id="ft_ddlEntityName" runat="server" />
    <asp:DropDownList id="ft_ddlEntityType" runat="server">
      <asp:ListItem Value="1">组织单元</asp:ListItem>
      <asp:ListItem Value="2">地质单元</asp:ListItem>
      <asp:ListItem Value="3">组合单元</asp:ListItem>
    </asp:DropDownList>
    <asp:TextBox id="txtPlanOilProd" runat="server" />
    <asp:TextBox id="txtPlanLightHydProd" runat="server" />
    <asp:TextBox id="txtPlanGasProd" runat="server" />
    <asp:TextBox id="txtPlanGasSupply" runat="server" />
    <asp:TextBox id="txtPlanGasExport" runat="server" />
    <asp:TextBox id="txtPlanGasReturn" runat="server" />
    <asp:TextBox id="txtPlanWaterInj" runat="server" />
    <asp:TextBox id="txtPlanLiqProd" runat="server" />
    <asp:TextBox id="txtPlanNewProdWell" runat="server" />
    <asp:TextBox id="txtPlanNewWellOilProd" runat="server" />
    <asp:TextBox id="txtPlanStimOilProdIncr" runat="server" />
    <asp:TextBox id="txtPlanStimOilProdIncrMon" runat="server" />
    <asp:TextBox id="txtPlanInjConverWaterInj" runat="server" />
    <asp:TextBox id="txtPlanInjConverWaterInjMon" runat="server" />
    <asp:TextBox id="txtPlanWaterWellStimWell" runat="server" />
    <asp:TextBox id="txtPlanStimWaterInjIncr" runat="server" />
    <asp:TextBox id="txtPlanDrillInflInj" runat="server" />
    <asp:TextBox id="txtRemarks" runat="server" />
    <asp:DropDownList id="ft_ddlDrivingTypeCode" runat="server" DataSource='<%# dtDrivingTypeCode %>' DataTextField="description" DataValueField="code" />
    <asp:TextBox id="ft_txtPlanOilProd" runat="server" />
    <asp:TextBox id="ft_txtPlanLightHydProd" runat="server" />
    <asp:TextBox id="ft_txtPlanGasProd" runat="server" />
    <asp:TextBox id="ft_txtPlanGasSupply" runat="server" />
    <asp:TextBox id="ft_txtPlanGasExport" runat="server" />
    <asp:TextBox id="ft_txtPlanGasReturn" runat="server" />
    <asp:TextBox id="ft_txtPlanWaterInj" runat="server" />
    <asp:TextBox id="ft_txtPlanLiqProd" runat="server" />
    <asp:TextBox id="ft_txtPlanNewProdWell" runat="server" />
    <asp:TextBox id="ft_txtPlanNewWellOilProd" runat="server" />
    <asp:TextBox id="ft_txtPlanStimOilProdIncr" runat="server" />
    <asp:TextBox id="ft_txtPlanStimOilProdIncrMon" runat="server" />
    <asp:TextBox id="ft_txtPlanInjConverWaterInj" runat="server" />
    <asp:TextBox id="ft_txtPlanInjConverWaterInjMon" runat="server" />
    <asp:TextBox id="ft_txtPlanWaterWellStimWell" runat="server" />
    <asp:TextBox id="ft_txtPlanStimWaterInjIncr" runat="server" />
    <asp:TextBox id="ft_txtPlanDrillInflInj" runat="server" />
    <asp:TextBox id="ft_txtRemarks" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
<asp:TextBox id="lblPlanStimOilProdIncr" runat="server" />
<asp:TextBox id="lblPlanWaterWellStimWell" runat="server" />
<asp:DropDownList id="ddlYear" runat="server" />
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
<asp:HyperLink id="HyperLink2" runat="server" />
</form>
</body>
</html>
