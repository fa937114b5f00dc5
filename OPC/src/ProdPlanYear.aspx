<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.ProdPlanYear" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:DataGrid id="dg1" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:DropDownList id="ft_ddlEntityName" runat="server" />
    <asp:TextBox id="txtCompileDate" runat="server" />
    <asp:DropDownList id="ft_ddlEntityType" runat="server" />
    <asp:TextBox id="txtCalibrationGasRate" runat="server" />
    <asp:TextBox id="txtCalibrationOilRate" runat="server" />
    <asp:TextBox id="txtProdOilYear" runat="server" />
    <asp:TextBox id="txtInjWaterYear" runat="server" />
    <asp:TextBox id="txtNewWellProdOilYear" runat="server" />
    <asp:TextBox id="txtIncrOilYear" runat="server" />
    <asp:TextBox id="txtWaterCutMidYear" runat="server" />
    <asp:TextBox id="txtWaterCutEndYear" runat="server" />
    <asp:TextBox id="txtRemarks" runat="server" />
    <asp:DropDownList id="ft_ddlDrivingTypeCode" runat="server" />
    <asp:TextBox id="ft_txtCompileDate" runat="server" />
    <asp:TextBox id="ft_txtCalibrationGasRate" runat="server" />
    <asp:TextBox id="ft_txtCalibrationOilRate" runat="server" />
    <asp:TextBox id="ft_txtProdOilYear" runat="server" />
    <asp:TextBox id="ft_txtInjWaterYear" runat="server" />
    <asp:TextBox id="ft_txtNewWellProdOilYear" runat="server" />
    <asp:TextBox id="ft_txtIncrOilYear" runat="server" />
    <asp:TextBox id="ft_txtWaterCutMidYear" runat="server" />
    <asp:TextBox id="ft_txtWaterCutEndYear" runat="server" />
    <asp:TextBox id="ft_txtRemarks" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:DropDownList id="ft_ddlEntityName" runat="server" />
    <asp:TextBox id="txtCompileDate" runat="server" />
    <asp:DropDownList id="ft_ddlEntityType" runat="server" />
    <asp:TextBox id="txtCalibrationGasRate" runat="server" />
    <asp:TextBox id="txtCalibrationOilRate" runat="server" />
    <asp:TextBox id="txtProdOilYear" runat="server" />
    <asp:TextBox id="txtInjWaterYear" runat="server" />
    <asp:TextBox id="txtNewWellProdOilYear" runat="server" />
    <asp:TextBox id="txtIncrOilYear" runat="server" />
    <asp:TextBox id="txtWaterCutMidYear" runat="server" />
    <asp:TextBox id="txtWaterCutEndYear" runat="server" />
    <asp:TextBox id="txtRemarks" runat="server" />
    <asp:DropDownList id="ft_ddlDrivingTypeCode" runat="server" />
    <asp:TextBox id="ft_txtCompileDate" runat="server" />
    <asp:TextBox id="ft_txtCalibrationGasRate" runat="server" />
    <asp:TextBox id="ft_txtCalibrationOilRate" runat="server" />
    <asp:TextBox id="ft_txtProdOilYear" runat="server" />
    <asp:TextBox id="ft_txtInjWaterYear" runat="server" />
    <asp:TextBox id="ft_txtNewWellProdOilYear" runat="server" />
    <asp:TextBox id="ft_txtIncrOilYear" runat="server" />
    <asp:TextBox id="ft_txtWaterCutMidYear" runat="server" />
    <asp:TextBox id="ft_txtWaterCutEndYear" runat="server" />
    <asp:TextBox id="ft_txtRemarks" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:DropDownList id="ft_ddlEntityName" runat="server" />
    <asp:TextBox id="txtCompileDate" runat="server" />
    <asp:DropDownList id="ft_ddlEntityType" runat="server">
      <asp:ListItem Value="1">组织单元</asp:ListItem>
      <asp:ListItem Value="2">地质单元</asp:ListItem>
      <asp:ListItem Value="3">组合单元</asp:ListItem>
    </asp:DropDownList>
    <asp:TextBox id="txtCalibrationGasRate" runat="server" />
    <asp:TextBox id="txtCalibrationOilRate" runat="server" />
    <asp:TextBox id="txtProdOilYear" runat="server" />
    <asp:TextBox id="txtInjWaterYear" runat="server" />
    <asp:TextBox id="txtNewWellProdOilYear" runat="server" />
    <asp:TextBox id="txtIncrOilYear" runat="server" />
    <asp:TextBox id="txtWaterCutMidYear" runat="server" />
    <asp:TextBox id="txtWaterCutEndYear" runat="server" />
    <asp:TextBox id="txtRemarks" runat="server" />
    <asp:DropDownList id="ft_ddlDrivingTypeCode" runat="server" DataSource='<%# dtDrivingTypeCode %>' DataTextField="description" DataValueField="code" />
    <asp:TextBox id="ft_txtCompileDate" runat="server" />
    <asp:TextBox id="ft_txtCalibrationGasRate" runat="server" />
    <asp:TextBox id="ft_txtCalibrationOilRate" runat="server" />
    <asp:TextBox id="ft_txtProdOilYear" runat="server" />
    <asp:TextBox id="ft_txtInjWaterYear" runat="server" />
    <asp:TextBox id="ft_txtNewWellProdOilYear" runat="server" />
    <asp:TextBox id="ft_txtIncrOilYear" runat="server" />
    <asp:TextBox id="ft_txtWaterCutMidYear" runat="server" />
    <asp:TextBox id="ft_txtWaterCutEndYear" runat="server" />
    <asp:TextBox id="ft_txtRemarks" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
<asp:Label id="lblHead" runat="server" />
<asp:DropDownList id="ddlMon" runat="server" />
<asp:Button id="btnQuery" runat="server" />
<asp:DropDownList id="ddlYear" runat="server" />
</form>
</body>
</html>
