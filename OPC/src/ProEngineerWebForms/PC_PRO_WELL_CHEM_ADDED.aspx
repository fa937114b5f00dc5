<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.ProEngineerWebForms.PC_PRO_WELL_CHEM_ADDED" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:DataGrid id="dg" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:Label id="lblParaAdjDate" runat="server" />
    <asp:LinkButton id="lbtnWellCommonName" runat="server" />
    <asp:Label id="lblParaffinRemovalCycle" runat="server" />
    <asp:Label id="lblHeatWashWorkflowOrNot" runat="server" />
    <asp:Label id="lblEventDate" runat="server" />
    <asp:Label id="lblChemAgentName" runat="server" />
    <asp:Label id="lblChemAgentConcen" runat="server" />
    <asp:Label id="lblChemAgentUseAmou" runat="server" />
    <asp:Label id="lblRemarks" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:Label id="lblParaAdjDate" runat="server" />
    <asp:LinkButton id="lbtnWellCommonName" runat="server" />
    <asp:Label id="lblParaffinRemovalCycle" runat="server" />
    <asp:Label id="lblHeatWashWorkflowOrNot" runat="server" />
    <asp:Label id="lblEventDate" runat="server" />
    <asp:Label id="lblChemAgentName" runat="server" />
    <asp:Label id="lblChemAgentConcen" runat="server" />
    <asp:Label id="lblChemAgentUseAmou" runat="server" />
    <asp:Label id="lblRemarks" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:Label id="lblParaAdjDate" runat="server" />
    <asp:LinkButton id="lbtnWellCommonName" runat="server" />
    <asp:Label id="lblParaffinRemovalCycle" runat="server" />
    <asp:Label id="lblHeatWashWorkflowOrNot" runat="server" />
    <asp:Label id="lblEventDate" runat="server" />
    <asp:Label id="lblChemAgentName" runat="server" />
    <asp:Label id="lblChemAgentConcen" runat="server" />
    <asp:Label id="lblChemAgentUseAmou" runat="server" />
    <asp:Label id="lblRemarks" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
<asp:TextBox id="txtRemarks" runat="server" />
<asp:Label id="Label13" runat="server" />
<asp:TextBox id="txtEventDate" runat="server" />
<asp:Label id="Label4" runat="server" />
<asp:TextBox id="txtChemAgentUseAmou" runat="server" />
<asp:Label id="Label11" runat="server" />
<asp:TextBox id="txtParaffinStimType" runat="server" />
<asp:TextBox id="txtHeatWashWorkflowOrNot" runat="server" />
<asp:Label id="Label3" runat="server" />
<asp:TextBox id="txtChemAgentConcen" runat="server" />
<asp:Label id="Label7" runat="server" />
<asp:TextBox id="txtJobID" runat="server" />
<asp:TextBox id="txtParaffinRemovalCycle" runat="server" />
<asp:Label id="Label2" runat="server" />
<asp:TextBox id="txtChemAgentName" runat="server" />
<asp:Label id="Label5" runat="server" />
<asp:TextBox id="txtWellboreID" runat="server" />
<asp:DropDownList id="ddlWellID" runat="server" />
<asp:Label id="Label1" runat="server" />
<asp:Button id="btnDel" runat="server" />
<asp:Button id="btnSave" runat="server" />
<asp:Button id="btnInsert" runat="server" />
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
<asp:DropDownList id="ddlOrg" runat="server" />
<asp:Label id="lblHead" runat="server" />
</form>
</body>
</html>
