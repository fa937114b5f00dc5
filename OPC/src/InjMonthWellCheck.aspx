<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.WebForm1" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:DataGrid id="dg1" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:TextBox id="txtFlowpres" runat="server" />
    <asp:TextBox id="txtStaticPressure" runat="server" />
    <asp:TextBox id="txtRemarks" runat="server" />
    <asp:Label id="lblInjChemDaily" runat="server" />
    <asp:TextBox id="txtInjChemDaily" runat="server" />
    <asp:Label id="lblInjVolDaily" runat="server" />
    <asp:TextBox id="txtInjVolDaily" runat="server" />
    <asp:Label id="lblRemarks" runat="server" />
    <asp:Label id="lblWellCommonName" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:TextBox id="txtFlowpres" runat="server" />
    <asp:TextBox id="txtStaticPressure" runat="server" />
    <asp:TextBox id="txtRemarks" runat="server" />
    <asp:Label id="lblInjChemDaily" runat="server" />
    <asp:TextBox id="txtInjChemDaily" runat="server" />
    <asp:Label id="lblInjVolDaily" runat="server" />
    <asp:TextBox id="txtInjVolDaily" runat="server" />
    <asp:Label id="lblRemarks" runat="server" />
    <asp:Label id="lblWellCommonName" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:TextBox id="txtFlowpres" runat="server" />
    <asp:TextBox id="txtStaticPressure" runat="server" />
    <asp:TextBox id="txtRemarks" runat="server" />
    <asp:Label id="lblInjChemDaily" runat="server" />
    <asp:TextBox id="txtInjChemDaily" runat="server" />
    <asp:Label id="lblInjVolDaily" runat="server" />
    <asp:TextBox id="txtInjVolDaily" runat="server" />
    <asp:Label id="lblRemarks" runat="server" />
    <asp:Label id="lblWellCommonName" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
<asp:Button id="btnQuery" runat="server" />
<asp:Button id="btnGenerate" runat="server" />
<asp:Label id="lblHead" runat="server" />
<asp:Button id="btnModify" runat="server" />
<asp:DropDownList id="ddlOrg" runat="server" />
<asp:Button id="btnSave" runat="server" />
<asp:Button id="btnEdit" runat="server" />
<asp:Button id="btnCancel" runat="server" />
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
<asp:TextBox id="txtConfirmResult" runat="server" />
</form>
</body>
</html>
