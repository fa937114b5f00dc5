<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.testingplan" %>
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
    <asp:TextBox id="txtPlanWellTimes" runat="server" />
    <asp:DropDownList id="ft_ddlDrivingTypeCode" runat="server" />
    <asp:DropDownList id="ft_ddlMonitoringCode" runat="server" />
    <asp:TextBox id="ft_txtPlanWellTimes" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:DropDownList id="ft_ddlEntityName" runat="server" />
    <asp:DropDownList id="ft_ddlEntityType" runat="server" />
    <asp:TextBox id="txtPlanWellTimes" runat="server" />
    <asp:DropDownList id="ft_ddlDrivingTypeCode" runat="server" />
    <asp:DropDownList id="ft_ddlMonitoringCode" runat="server" />
    <asp:TextBox id="ft_txtPlanWellTimes" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:DropDownList id="ft_ddlEntityName" runat="server" />
    <asp:DropDownList id="ft_ddlEntityType" runat="server">
      <asp:ListItem Value="1">组织单元</asp:ListItem>
      <asp:ListItem Value="2">地质单元</asp:ListItem>
      <asp:ListItem Value="3">组合单元</asp:ListItem>
    </asp:DropDownList>
    <asp:TextBox id="txtPlanWellTimes" runat="server" />
    <asp:DropDownList id="ft_ddlDrivingTypeCode" runat="server" DataSource='<%# dtDrivingTypeCode %>' DataTextField="description" DataValueField="code" />
    <asp:DropDownList id="ft_ddlMonitoringCode" runat="server" DataSource='<%# dtMonitoringCode %>' DataTextField="description" DataValueField="code" />
    <asp:TextBox id="ft_txtPlanWellTimes" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
<asp:DropDownList id="add_Entitytype" runat="server" />
<asp:DropDownList id="ddlYear" runat="server" />
</form>
</body>
</html>
