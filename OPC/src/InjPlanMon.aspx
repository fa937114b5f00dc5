<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.InjPlanMon" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:DataGrid id="dg1" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:DropDownList id="ft_ddlEntityName" runat="server" />
    <asp:DropDownList id="ft_ddlDrivingTypeCode" runat="server" />
    <asp:DropDownList id="ft_ddlStimuSubType" runat="server" />
    <asp:DropDownList id="ft_ddlEntityType" runat="server" />
    <asp:TextBox id="txtPlanStimWellNum" runat="server" />
    <asp:TextBox id="txtPlanStimWaterInjIncrDaily" runat="server" />
    <asp:TextBox id="txtPlanStimWaterInjIncrMon" runat="server" />
    <asp:TextBox id="txtRemarks" runat="server" />
    <asp:TextBox id="ft_txtPlanStimWellNum" runat="server" />
    <asp:TextBox id="ft_txtPlanStimWaterInjIncrDaily" runat="server" />
    <asp:TextBox id="ft_txtPlanStimWaterInjIncrMon" runat="server" />
    <asp:TextBox id="ft_txtRemarks" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:DropDownList id="ft_ddlEntityName" runat="server" />
    <asp:DropDownList id="ft_ddlDrivingTypeCode" runat="server" />
    <asp:DropDownList id="ft_ddlStimuSubType" runat="server" />
    <asp:DropDownList id="ft_ddlEntityType" runat="server" />
    <asp:TextBox id="txtPlanStimWellNum" runat="server" />
    <asp:TextBox id="txtPlanStimWaterInjIncrDaily" runat="server" />
    <asp:TextBox id="txtPlanStimWaterInjIncrMon" runat="server" />
    <asp:TextBox id="txtRemarks" runat="server" />
    <asp:TextBox id="ft_txtPlanStimWellNum" runat="server" />
    <asp:TextBox id="ft_txtPlanStimWaterInjIncrDaily" runat="server" />
    <asp:TextBox id="ft_txtPlanStimWaterInjIncrMon" runat="server" />
    <asp:TextBox id="ft_txtRemarks" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:DropDownList id="ft_ddlEntityName" runat="server" />
    <asp:DropDownList id="ft_ddlDrivingTypeCode" runat="server" />
    <asp:DropDownList id="ft_ddlStimuSubType" runat="server" />
    <asp:DropDownList id="ft_ddlEntityType" runat="server">
      <asp:ListItem Value="1">组织单元</asp:ListItem>
      <asp:ListItem Value="2">地质单元</asp:ListItem>
      <asp:ListItem Value="3">组合单元</asp:ListItem>
    </asp:DropDownList>
    <asp:TextBox id="txtPlanStimWellNum" runat="server" />
    <asp:TextBox id="txtPlanStimWaterInjIncrDaily" runat="server" />
    <asp:TextBox id="txtPlanStimWaterInjIncrMon" runat="server" />
    <asp:TextBox id="txtRemarks" runat="server" />
    <asp:TextBox id="ft_txtPlanStimWellNum" runat="server" />
    <asp:TextBox id="ft_txtPlanStimWaterInjIncrDaily" runat="server" />
    <asp:TextBox id="ft_txtPlanStimWaterInjIncrMon" runat="server" />
    <asp:TextBox id="ft_txtRemarks" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
<asp:Label id="lblHead" runat="server" />
<asp:TextBox id="Textbox2" runat="server" />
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
<asp:Button id="btnQuery" runat="server" />
</form>
</body>
</html>
