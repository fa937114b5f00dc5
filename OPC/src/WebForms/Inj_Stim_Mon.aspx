<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.WebForms.Inj_Stim_Mon" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:DataGrid id="dgTemp" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:CheckBox id="chkExport" runat="server" />
    <asp:Label id="lblCompletionDate" runat="server" />
    <asp:Label id="lblStartDate" runat="server" />
    <asp:TextBox id="txtInjPressurePreStim" runat="server" />
    <asp:TextBox id="txtInjProdPreStimDaily" runat="server" />
    <asp:TextBox id="txtIncrInjWater" runat="server" />
    <asp:TextBox id="tbInjPressure" runat="server" />
    <asp:TextBox id="tbInjDaily" runat="server" />
    <asp:TextBox id="tbInjIncrDail1" runat="server" />
    <asp:DropDownList id="stimTypeDropList" runat="server" />
    <asp:DropDownList id="ddlStimTypeEdit" runat="server" />
    <asp:Label id="lblStimuType" runat="server" />
    <asp:Label id="lblInjPressurePreStim" runat="server" />
    <asp:Label id="lblInjProdPreStimDaily" runat="server" />
    <asp:Label id="lblIncrInjWater" runat="server" />
    <asp:Label id="lbWellName" runat="server" />
    <asp:DropDownList id="stimDropList" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:CheckBox id="chkExport" runat="server" />
    <asp:Label id="lblCompletionDate" runat="server" />
    <asp:Label id="lblStartDate" runat="server" />
    <asp:TextBox id="txtInjPressurePreStim" runat="server" />
    <asp:TextBox id="txtInjProdPreStimDaily" runat="server" />
    <asp:TextBox id="txtIncrInjWater" runat="server" />
    <asp:TextBox id="tbInjPressure" runat="server" />
    <asp:TextBox id="tbInjDaily" runat="server" />
    <asp:TextBox id="tbInjIncrDail1" runat="server" />
    <asp:DropDownList id="stimTypeDropList" runat="server" />
    <asp:DropDownList id="ddlStimTypeEdit" runat="server" />
    <asp:Label id="lblStimuType" runat="server" />
    <asp:Label id="lblInjPressurePreStim" runat="server" />
    <asp:Label id="lblInjProdPreStimDaily" runat="server" />
    <asp:Label id="lblIncrInjWater" runat="server" />
    <asp:Label id="lbWellName" runat="server" />
    <asp:DropDownList id="stimDropList" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:CheckBox id="chkExport" runat="server" />
    <asp:Label id="lblCompletionDate" runat="server" />
    <asp:Label id="lblStartDate" runat="server" />
    <asp:TextBox id="txtInjPressurePreStim" runat="server" />
    <asp:TextBox id="txtInjProdPreStimDaily" runat="server" />
    <asp:TextBox id="txtIncrInjWater" runat="server" />
    <asp:TextBox id="tbInjPressure" runat="server" />
    <asp:TextBox id="tbInjDaily" runat="server" />
    <asp:TextBox id="tbInjIncrDail1" runat="server" />
    <asp:DropDownList id="stimTypeDropList" runat="server" />
    <asp:DropDownList id="ddlStimTypeEdit" runat="server" />
    <asp:Label id="lblStimuType" runat="server" />
    <asp:Label id="lblInjPressurePreStim" runat="server" />
    <asp:Label id="lblInjProdPreStimDaily" runat="server" />
    <asp:Label id="lblIncrInjWater" runat="server" />
    <asp:Label id="lbWellName" runat="server" />
    <asp:DropDownList id="stimDropList" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
<asp:DataGrid id="dg" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:Label id="lbStimType" runat="server" />
    <asp:DropDownList id="stimDropList" runat="server" />
    <asp:DropDownList id="stimTypeDropList" runat="server" />
    <asp:Label id="lbInjPressure" runat="server" />
    <asp:TextBox id="tbInjPressure" runat="server" />
    <asp:Label id="lbInjDaily" runat="server" />
    <asp:TextBox id="tbInjDaily" runat="server" />
    <asp:Label id="lbInjIncrDaily" runat="server" />
    <asp:TextBox id="tbInjIncrDail1" runat="server" />
    <asp:Label id="lbStimKeyId" runat="server" />
    <asp:Label id="lbWellNameStim" runat="server" />
    <asp:Label id="lbCompletionDate" runat="server" />
    <asp:CheckBox id="ckRow" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:Label id="lbStimType" runat="server" />
    <asp:DropDownList id="stimDropList" runat="server" />
    <asp:DropDownList id="stimTypeDropList" runat="server" />
    <asp:Label id="lbInjPressure" runat="server" />
    <asp:TextBox id="tbInjPressure" runat="server" />
    <asp:Label id="lbInjDaily" runat="server" />
    <asp:TextBox id="tbInjDaily" runat="server" />
    <asp:Label id="lbInjIncrDaily" runat="server" />
    <asp:TextBox id="tbInjIncrDail1" runat="server" />
    <asp:Label id="lbStimKeyId" runat="server" />
    <asp:Label id="lbWellNameStim" runat="server" />
    <asp:Label id="lbCompletionDate" runat="server" />
    <asp:CheckBox id="ckRow" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:Label id="lbStimType" runat="server" />
    <asp:DropDownList id="stimDropList" runat="server" />
    <asp:DropDownList id="stimTypeDropList" runat="server" />
    <asp:Label id="lbInjPressure" runat="server" />
    <asp:TextBox id="tbInjPressure" runat="server" />
    <asp:Label id="lbInjDaily" runat="server" />
    <asp:TextBox id="tbInjDaily" runat="server" />
    <asp:Label id="lbInjIncrDaily" runat="server" />
    <asp:TextBox id="tbInjIncrDail1" runat="server" />
    <asp:Label id="lbStimKeyId" runat="server" />
    <asp:Label id="lbWellNameStim" runat="server" />
    <asp:Label id="lbCompletionDate" runat="server" />
    <asp:CheckBox id="ckRow" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
<asp:Button id="btnInit" runat="server" />
<asp:Button id="btnAdd" runat="server" />
<asp:Button id="btnReturn" runat="server" />
<asp:Button id="btnCancel" runat="server" />
<asp:Button id="btnEdit" runat="server" />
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
<asp:TextBox id="txtConfirmResult" runat="server" />
<asp:DropDownList id="ddlOrgKuang" runat="server" />
<asp:DropDownList id="ddlOrgDui" runat="server" />
<asp:DropDownList id="ddlOrgUnit" runat="server" />
<asp:Button id="btnAddStim" runat="server" />
<asp:DropDownList id="ddlStimType" runat="server" />
<asp:Label id="lbMark" runat="server" />
<asp:TextBox id="tbWellCommonName" runat="server" />
<asp:Button id="btnDel" runat="server" />
<asp:Label id="lblHead" runat="server" />
</form>
</body>
</html>
