<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.DataTransfer.Pc_Rpt_Sequ_Scheme_Manage_ForRptView" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="Label5" runat="server" />
<asp:DataGrid id="PcRptCaseGrid" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:Label id="BtnDel" runat="server" />
    <asp:Label id="LBRptManage" runat="server" />
    <asp:Label id="rptSequId" runat="server" />
    <asp:TextBox id="rptSequName_Edit" runat="server" />
    <asp:TextBox id="rptSequNum_Edit" runat="server" />
    <asp:TextBox id="rptSequName_Input" runat="server" />
    <asp:TextBox id="rptSequNum_Input" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:Label id="BtnDel" runat="server" />
    <asp:Label id="LBRptManage" runat="server" />
    <asp:Label id="rptSequId" runat="server" />
    <asp:TextBox id="rptSequName_Edit" runat="server" />
    <asp:TextBox id="rptSequNum_Edit" runat="server" />
    <asp:TextBox id="rptSequName_Input" runat="server" />
    <asp:TextBox id="rptSequNum_Input" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:Label id="BtnDel" runat="server" />
    <asp:Label id="LBRptManage" runat="server" />
    <asp:Label id="rptSequId" runat="server" />
    <asp:TextBox id="rptSequName_Edit" runat="server" />
    <asp:TextBox id="rptSequNum_Edit" runat="server" />
    <asp:TextBox id="rptSequName_Input" runat="server" />
    <asp:TextBox id="rptSequNum_Input" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
<asp:Button id="BtnBack" runat="server" />
</form>
</body>
</html>
