<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.RptWebForms.Pc_Rpt_Source_Manage" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="Label5" runat="server" />
<asp:Label id="Label1" runat="server" />
<asp:TextBox id="TBSearchName" runat="server" />
<asp:Button id="BtnSearch" runat="server" />
<asp:Button id="BtnViewAll" runat="server" />
<asp:Label id="Label2" runat="server" />
<asp:DataGrid id="PcRptGrid" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:DropDownList id="rptTypeModifyDropList" runat="server" />
    <asp:Label id="rptName" runat="server" />
    <asp:Label id="rptId" runat="server" />
    <asp:Label id="LBFormate" runat="server" />
    <asp:TextBox id="rptName_Edit" runat="server" />
    <asp:TextBox id="rptCode_Edit" runat="server" />
    <asp:TextBox id="rptProcedure_Edit" runat="server" />
    <asp:TextBox id="rptName_Input" runat="server" />
    <asp:TextBox id="rptCode_Input" runat="server" />
    <asp:DropDownList id="rptTypeDropList" runat="server" />
    <asp:TextBox id="rptProcedure_Input" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:DropDownList id="rptTypeModifyDropList" runat="server">
      <asp:ListItem Value="1">年报</asp:ListItem>
      <asp:ListItem Value="2">半年报</asp:ListItem>
      <asp:ListItem Value="3">季报</asp:ListItem>
      <asp:ListItem Value="4">月报</asp:ListItem>
      <asp:ListItem Value="5">五年计划</asp:ListItem>
    </asp:DropDownList>
    <asp:Label id="rptName" runat="server" />
    <asp:Label id="rptId" runat="server" />
    <asp:Label id="LBFormate" runat="server" />
    <asp:TextBox id="rptName_Edit" runat="server" />
    <asp:TextBox id="rptCode_Edit" runat="server" />
    <asp:TextBox id="rptProcedure_Edit" runat="server" />
    <asp:TextBox id="rptName_Input" runat="server" />
    <asp:TextBox id="rptCode_Input" runat="server" />
    <asp:DropDownList id="rptTypeDropList" runat="server" />
    <asp:TextBox id="rptProcedure_Input" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:DropDownList id="rptTypeModifyDropList" runat="server" />
    <asp:Label id="rptName" runat="server" />
    <asp:Label id="rptId" runat="server" />
    <asp:Label id="LBFormate" runat="server" />
    <asp:TextBox id="rptName_Edit" runat="server" />
    <asp:TextBox id="rptCode_Edit" runat="server" />
    <asp:TextBox id="rptProcedure_Edit" runat="server" />
    <asp:TextBox id="rptName_Input" runat="server" />
    <asp:TextBox id="rptCode_Input" runat="server" />
    <asp:DropDownList id="rptTypeDropList" runat="server">
      <asp:ListItem Value="1">年报</asp:ListItem>
      <asp:ListItem Value="2">半年报</asp:ListItem>
      <asp:ListItem Value="3">季报</asp:ListItem>
      <asp:ListItem Value="4">月报</asp:ListItem>
      <asp:ListItem Value="5">五年计划</asp:ListItem>
    </asp:DropDownList>
    <asp:TextBox id="rptProcedure_Input" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
</form>
</body>
</html>
