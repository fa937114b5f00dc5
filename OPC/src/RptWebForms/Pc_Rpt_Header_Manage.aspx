<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.RptWebForms.Pc_Rpt_Header_Manage" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="Label5" runat="server" />
<asp:Label id="Label1" runat="server" />
<asp:TextBox id="TBSearchName" runat="server" />
<asp:Button id="BtnSearch" runat="server" />
<asp:Button id="BtnViewAll" runat="server" />
<asp:DataGrid id="PcRptHeaderGrid" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:DropDownList id="DPListRptSequId_Edit" runat="server" />
    <asp:DropDownList id="DPListRptSequId_Add" runat="server" />
    <asp:Label id="rptId" runat="server" />
    <asp:TextBox id="rptName_Edit" runat="server" />
    <asp:TextBox id="rptCode_Edit" runat="server" />
    <asp:TextBox id="rptXH_Edit" runat="server" />
    <asp:TextBox id="rptName_Input" runat="server" />
    <asp:TextBox id="rptCode_Input" runat="server" />
    <asp:TextBox id="rptXH_Input" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:DropDownList id="DPListRptSequId_Edit" runat="server" />
    <asp:DropDownList id="DPListRptSequId_Add" runat="server" />
    <asp:Label id="rptId" runat="server" />
    <asp:TextBox id="rptName_Edit" runat="server" />
    <asp:TextBox id="rptCode_Edit" runat="server" />
    <asp:TextBox id="rptXH_Edit" runat="server" />
    <asp:TextBox id="rptName_Input" runat="server" />
    <asp:TextBox id="rptCode_Input" runat="server" />
    <asp:TextBox id="rptXH_Input" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:DropDownList id="DPListRptSequId_Edit" runat="server" />
    <asp:DropDownList id="DPListRptSequId_Add" runat="server" />
    <asp:Label id="rptId" runat="server" />
    <asp:TextBox id="rptName_Edit" runat="server" />
    <asp:TextBox id="rptCode_Edit" runat="server" />
    <asp:TextBox id="rptXH_Edit" runat="server" />
    <asp:TextBox id="rptName_Input" runat="server" />
    <asp:TextBox id="rptCode_Input" runat="server" />
    <asp:TextBox id="rptXH_Input" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
<asp:Button id="BtnTransfer" runat="server" />
<asp:DropDownList id="DpListOrg" runat="server" />
<asp:Label id="LbOrg" runat="server" />
</form>
</body>
</html>
