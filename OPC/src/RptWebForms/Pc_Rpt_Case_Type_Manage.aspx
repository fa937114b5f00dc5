<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.RptWebForms.Pc_Rpt_Case_Type_Manage" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="Label5" runat="server" />
<asp:Label id="Label1" runat="server" />
<asp:TextBox id="TBSearchName" runat="server" />
<asp:Label id="Label2" runat="server" />
<asp:Button id="BtnSearch" runat="server" />
<asp:Button id="BtnViewAll" runat="server" />
<asp:DataGrid id="PcRptCaseGrid" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:Label id="caseTypeId" runat="server" />
    <asp:TextBox id="caseTypeName_Edit" runat="server" />
    <asp:TextBox id="dispSeq_Edit" runat="server" />
    <asp:TextBox id="caseTypeName_Input" runat="server" />
    <asp:TextBox id="dispSeq_Input" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:Label id="caseTypeId" runat="server" />
    <asp:TextBox id="caseTypeName_Edit" runat="server" />
    <asp:TextBox id="dispSeq_Edit" runat="server" />
    <asp:TextBox id="caseTypeName_Input" runat="server" />
    <asp:TextBox id="dispSeq_Input" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:Label id="caseTypeId" runat="server" />
    <asp:TextBox id="caseTypeName_Edit" runat="server" />
    <asp:TextBox id="dispSeq_Edit" runat="server" />
    <asp:TextBox id="caseTypeName_Input" runat="server" />
    <asp:TextBox id="dispSeq_Input" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
<asp:Button id="BtnBack" runat="server" />
</form>
</body>
</html>
