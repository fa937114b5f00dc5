<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.StimPlanYear" %>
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
    <asp:TextBox id="txtWellNum" runat="server" />
    <asp:TextBox id="txtIncrOilYear" runat="server" />
    <asp:TextBox id="txtRemarks" runat="server" />
    <asp:TextBox id="ft_txtWellNum" runat="server" />
    <asp:TextBox id="ft_txtIncrOilYear" runat="server" />
    <asp:TextBox id="ft_txtRemarks" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:DropDownList id="ft_ddlEntityName" runat="server" />
    <asp:DropDownList id="ft_ddlDrivingTypeCode" runat="server" />
    <asp:DropDownList id="ft_ddlStimuSubType" runat="server" />
    <asp:DropDownList id="ft_ddlEntityType" runat="server" />
    <asp:TextBox id="txtWellNum" runat="server" />
    <asp:TextBox id="txtIncrOilYear" runat="server" />
    <asp:TextBox id="txtRemarks" runat="server" />
    <asp:TextBox id="ft_txtWellNum" runat="server" />
    <asp:TextBox id="ft_txtIncrOilYear" runat="server" />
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
    <asp:TextBox id="txtWellNum" runat="server" />
    <asp:TextBox id="txtIncrOilYear" runat="server" />
    <asp:TextBox id="txtRemarks" runat="server" />
    <asp:TextBox id="ft_txtWellNum" runat="server" />
    <asp:TextBox id="ft_txtIncrOilYear" runat="server" />
    <asp:TextBox id="ft_txtRemarks" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
<asp:Button id="btnQuery" runat="server" />
<asp:Label id="lblHead" runat="server" />
<asp:DropDownList id="ddlYear" runat="server" />
<asp:Label id="Label4" runat="server" />
<asp:DropDownList id="ddlDrivingTypeCode" runat="server" />
<asp:Label id="Label3" runat="server" />
<asp:DropDownList id="ddlEntityID" runat="server" />
<asp:Label id="Label2" runat="server" />
<asp:DropDownList id="ddlEntityType" runat="server" />
<asp:Label id="Label1" runat="server" />
<asp:Button id="btnInsert" runat="server" />
<asp:Label id="Label7" runat="server" />
<asp:Label id="Label6" runat="server" />
<asp:Label id="Label5" runat="server" />
<asp:DropDownList id="ddlStimKeyID" runat="server" />
<asp:TextBox id="txtWellNum" runat="server" />
<asp:TextBox id="txtIncrOilYear" runat="server" />
<asp:TextBox id="txtRemarks" runat="server" />
</form>
</body>
</html>
