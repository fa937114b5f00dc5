<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.ProEngineerWebForms.Pc_Pump_Diagnostic" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="lbTitle" runat="server" />
<asp:Label id="lbYear_Mon" runat="server" />
<asp:DropDownList id="DLYear" runat="server">
  <asp:ListItem>2026</asp:ListItem>
  <asp:ListItem>2025</asp:ListItem>
  <asp:ListItem>2024</asp:ListItem>
  <asp:ListItem>2023</asp:ListItem>
  <asp:ListItem>2022</asp:ListItem>
  <asp:ListItem>2021</asp:ListItem>
</asp:DropDownList>
<asp:DropDownList id="DLMon" runat="server">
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
<asp:Button id="BtSearch" runat="server" />
<asp:Button id="BtAdd" runat="server" />
<asp:Button id="BtSave" runat="server" />
<asp:DropDownList id="ddlWell_ID" runat="server" />
<asp:Label id="lbDiagnostic_Date" runat="server" />
<asp:Label id="Label4" runat="server" />
<asp:Label id="Label5" runat="server" />
<asp:Label id="Label6" runat="server" />
<asp:Label id="Label7" runat="server" />
<asp:Label id="Label8" runat="server" />
<asp:Label id="Label9" runat="server" />
<asp:Label id="Label10" runat="server" />
<asp:Label id="Label11" runat="server" />
<asp:Label id="Label12" runat="server" />
<asp:Label id="Label13" runat="server" />
<asp:TextBox id="tbDiagnostic_Date" runat="server" />
<asp:TextBox id="tbBalenceLevel" runat="server" />
<asp:TextBox id="tbSuspMaxLoad" runat="server" />
<asp:TextBox id="tbSuspMinLoad" runat="server" />
<asp:TextBox id="tbPowerFactor" runat="server" />
<asp:TextBox id="tbPolishedRodPower" runat="server" />
<asp:TextBox id="tbWaterPower" runat="server" />
<asp:TextBox id="tbSystemEfficiency" runat="server" />
<asp:TextBox id="tbElectricTon" runat="server" />
<asp:TextBox id="tbRemarks" runat="server" />
<asp:Label id="lbSystemEfficiency" runat="server" />
<asp:TextBox id="tbStrokeLoss" runat="server" />
<asp:DataGrid id="PumpDiagnosticGrid" runat="server" />
<asp:Label id="lbWell_Name" runat="server" />
<asp:Label id="lbWell_ID" runat="server" />
<asp:Label id="Label3" runat="server" />
</form>
</body>
</html>
