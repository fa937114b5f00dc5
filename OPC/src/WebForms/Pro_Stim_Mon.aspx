<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.WebForms.Pro_Stim_Mon" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="lblHead" runat="server" />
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
<asp:DataGrid id="dg" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:Label id="lbStimKeyId" runat="server" />
    <asp:DropDownList id="stimDropList" runat="server" />
    <asp:DropDownList id="stimTypeDropList" runat="server" />
    <asp:Label id="lbStimType" runat="server" />
    <asp:Label id="lbLiqProPre" runat="server" />
    <asp:TextBox id="tbLiqProPre" runat="server" />
    <asp:Label id="lbOilProLiq" runat="server" />
    <asp:TextBox id="tbOilProLiq" runat="server" />
    <asp:Label id="lbWater_Daily" runat="server" />
    <asp:TextBox id="tbWater_Daily" runat="server" />
    <asp:Label id="lbGasProPre" runat="server" />
    <asp:TextBox id="tbGasProPre" runat="server" />
    <asp:Label id="lbIncrLiq" runat="server" />
    <asp:TextBox id="tbIncrLiq" runat="server" />
    <asp:Label id="lbIncrOil" runat="server" />
    <asp:TextBox id="tbIncrOil" runat="server" />
    <asp:Label id="lbIncrGas" runat="server" />
    <asp:TextBox id="tbIncrGas" runat="server" />
    <asp:Label id="lbWellNameStim" runat="server" />
    <asp:Label id="lbCompletionDate" runat="server" />
    <asp:CheckBox id="ckRow" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:Label id="lbStimKeyId" runat="server" />
    <asp:DropDownList id="stimDropList" runat="server" />
    <asp:DropDownList id="stimTypeDropList" runat="server" />
    <asp:Label id="lbStimType" runat="server" />
    <asp:Label id="lbLiqProPre" runat="server" />
    <asp:TextBox id="tbLiqProPre" runat="server" />
    <asp:Label id="lbOilProLiq" runat="server" />
    <asp:TextBox id="tbOilProLiq" runat="server" />
    <asp:Label id="lbWater_Daily" runat="server" />
    <asp:TextBox id="tbWater_Daily" runat="server" />
    <asp:Label id="lbGasProPre" runat="server" />
    <asp:TextBox id="tbGasProPre" runat="server" />
    <asp:Label id="lbIncrLiq" runat="server" />
    <asp:TextBox id="tbIncrLiq" runat="server" />
    <asp:Label id="lbIncrOil" runat="server" />
    <asp:TextBox id="tbIncrOil" runat="server" />
    <asp:Label id="lbIncrGas" runat="server" />
    <asp:TextBox id="tbIncrGas" runat="server" />
    <asp:Label id="lbWellNameStim" runat="server" />
    <asp:Label id="lbCompletionDate" runat="server" />
    <asp:CheckBox id="ckRow" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:Label id="lbStimKeyId" runat="server" />
    <asp:DropDownList id="stimDropList" runat="server" />
    <asp:DropDownList id="stimTypeDropList" runat="server" />
    <asp:Label id="lbStimType" runat="server" />
    <asp:Label id="lbLiqProPre" runat="server" />
    <asp:TextBox id="tbLiqProPre" runat="server" />
    <asp:Label id="lbOilProLiq" runat="server" />
    <asp:TextBox id="tbOilProLiq" runat="server" />
    <asp:Label id="lbWater_Daily" runat="server" />
    <asp:TextBox id="tbWater_Daily" runat="server" />
    <asp:Label id="lbGasProPre" runat="server" />
    <asp:TextBox id="tbGasProPre" runat="server" />
    <asp:Label id="lbIncrLiq" runat="server" />
    <asp:TextBox id="tbIncrLiq" runat="server" />
    <asp:Label id="lbIncrOil" runat="server" />
    <asp:TextBox id="tbIncrOil" runat="server" />
    <asp:Label id="lbIncrGas" runat="server" />
    <asp:TextBox id="tbIncrGas" runat="server" />
    <asp:Label id="lbWellNameStim" runat="server" />
    <asp:Label id="lbCompletionDate" runat="server" />
    <asp:CheckBox id="ckRow" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
<asp:Button id="btnInit" runat="server" />
<asp:Button id="btnAdd" runat="server" />
<asp:Button id="btnSave" runat="server" />
<asp:DataGrid id="dgTemp" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:CheckBox id="chkExport" runat="server" />
    <asp:Label id="lblCompletionDate" runat="server" />
    <asp:Label id="lblStartDate" runat="server" />
    <asp:TextBox id="txtLiquProdPreStimDaily" runat="server" />
    <asp:TextBox id="txtOilProdPreStimDaily" runat="server" />
    <asp:TextBox id="txtGasProdPreStimDaily" runat="server" />
    <asp:TextBox id="txtIncrLiqDaily" runat="server" />
    <asp:TextBox id="txtIncrOilDaily" runat="server" />
    <asp:TextBox id="txtIncrGasDaily" runat="server" />
    <asp:DropDownList id="ddlStimTypeEdit" runat="server" />
    <asp:TextBox id="tbLiqProPre" runat="server" />
    <asp:TextBox id="tbOilProLiq" runat="server" />
    <asp:TextBox id="tbGasProPre" runat="server" />
    <asp:TextBox id="tbIncrLiq" runat="server" />
    <asp:TextBox id="tbIncrOil" runat="server" />
    <asp:TextBox id="tbIncrGas" runat="server" />
    <asp:Label id="lblStimuType" runat="server" />
    <asp:Label id="lblLiquProdPreStimDaily" runat="server" />
    <asp:Label id="lblOilProdPreStimDaily" runat="server" />
    <asp:Label id="lblGasProdPreStimDaily" runat="server" />
    <asp:Label id="lblIncrLiqDaily" runat="server" />
    <asp:Label id="lblIncrOilDaily" runat="server" />
    <asp:Label id="lblIncrGasDaily" runat="server" />
    <asp:Label id="lbWellName" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:CheckBox id="chkExport" runat="server" />
    <asp:Label id="lblCompletionDate" runat="server" />
    <asp:Label id="lblStartDate" runat="server" />
    <asp:TextBox id="txtLiquProdPreStimDaily" runat="server" />
    <asp:TextBox id="txtOilProdPreStimDaily" runat="server" />
    <asp:TextBox id="txtGasProdPreStimDaily" runat="server" />
    <asp:TextBox id="txtIncrLiqDaily" runat="server" />
    <asp:TextBox id="txtIncrOilDaily" runat="server" />
    <asp:TextBox id="txtIncrGasDaily" runat="server" />
    <asp:DropDownList id="ddlStimTypeEdit" runat="server" />
    <asp:TextBox id="tbLiqProPre" runat="server" />
    <asp:TextBox id="tbOilProLiq" runat="server" />
    <asp:TextBox id="tbGasProPre" runat="server" />
    <asp:TextBox id="tbIncrLiq" runat="server" />
    <asp:TextBox id="tbIncrOil" runat="server" />
    <asp:TextBox id="tbIncrGas" runat="server" />
    <asp:Label id="lblStimuType" runat="server" />
    <asp:Label id="lblLiquProdPreStimDaily" runat="server" />
    <asp:Label id="lblOilProdPreStimDaily" runat="server" />
    <asp:Label id="lblGasProdPreStimDaily" runat="server" />
    <asp:Label id="lblIncrLiqDaily" runat="server" />
    <asp:Label id="lblIncrOilDaily" runat="server" />
    <asp:Label id="lblIncrGasDaily" runat="server" />
    <asp:Label id="lbWellName" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:CheckBox id="chkExport" runat="server" />
    <asp:Label id="lblCompletionDate" runat="server" />
    <asp:Label id="lblStartDate" runat="server" />
    <asp:TextBox id="txtLiquProdPreStimDaily" runat="server" />
    <asp:TextBox id="txtOilProdPreStimDaily" runat="server" />
    <asp:TextBox id="txtGasProdPreStimDaily" runat="server" />
    <asp:TextBox id="txtIncrLiqDaily" runat="server" />
    <asp:TextBox id="txtIncrOilDaily" runat="server" />
    <asp:TextBox id="txtIncrGasDaily" runat="server" />
    <asp:DropDownList id="ddlStimTypeEdit" runat="server" />
    <asp:TextBox id="tbLiqProPre" runat="server" />
    <asp:TextBox id="tbOilProLiq" runat="server" />
    <asp:TextBox id="tbGasProPre" runat="server" />
    <asp:TextBox id="tbIncrLiq" runat="server" />
    <asp:TextBox id="tbIncrOil" runat="server" />
    <asp:TextBox id="tbIncrGas" runat="server" />
    <asp:Label id="lblStimuType" runat="server" />
    <asp:Label id="lblLiquProdPreStimDaily" runat="server" />
    <asp:Label id="lblOilProdPreStimDaily" runat="server" />
    <asp:Label id="lblGasProdPreStimDaily" runat="server" />
    <asp:Label id="lblIncrLiqDaily" runat="server" />
    <asp:Label id="lblIncrOilDaily" runat="server" />
    <asp:Label id="lblIncrGasDaily" runat="server" />
    <asp:Label id="lbWellName" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
<asp:Button id="btnCancel" runat="server" />
<asp:Button id="btnEdit" runat="server" />
<asp:Button id="btnReturn" runat="server" />
<asp:TextBox id="txtConfirmResult" runat="server" />
<asp:DropDownList id="ddlOrg3020" runat="server" />
<asp:DropDownList id="ddlOrg3030" runat="server" />
<asp:DropDownList id="ddlOrgKuang" runat="server" />
<asp:DropDownList id="ddlOrgDui" runat="server" />
<asp:DropDownList id="ddlOrgUnit" runat="server" />
<asp:Button id="btnAddStim" runat="server" />
<asp:DropDownList id="ddlStimType" runat="server" />
<asp:Label id="lbMark" runat="server" />
<asp:TextBox id="tbWellCommonName" runat="server" />
<asp:Button id="btnDel" runat="server" />
<asp:Button id="btnQuery" runat="server" />
</form>
</body>
</html>
