<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.WebForms.PC_DEV_WELL_ADD" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="lbTitle" runat="server" />
<asp:DropDownList id="ddlWell" runat="server" />
<asp:Button id="btSave" runat="server" />
<asp:Button id="btBack" runat="server" />
<asp:Label id="lbWell_Name" runat="server" />
<asp:Label id="lbl2" runat="server" />
<asp:Label id="lbParaffin_Removal_Date" runat="server" />
<asp:Label id="lbCable_Setting_Depth" runat="server" />
<asp:Label id="lbHaving_Hot_Wash_Line" runat="server" />
<asp:Label id="lbCurrent_On_Time" runat="server" />
<asp:Label id="lbEvent_Date" runat="server" />
<asp:Label id="lbInterval_Time" runat="server" />
<asp:TextBox id="tbTestType" runat="server" />
<asp:Label id="lbElec_Heat_Cab_Mode" runat="server" />
<asp:TextBox id="tbMeterCons" runat="server" />
<asp:Label id="lbMax_Liq_Prod_Temp" runat="server" />
<asp:TextBox id="tbWellSequ" runat="server" />
<asp:Label id="lbRated_Power" runat="server" />
<asp:TextBox id="tbRptSettleTime" runat="server" />
<asp:Label id="lbMin_Liq_Prod_Temp" runat="server" />
<asp:TextBox id="tbWorkRule" runat="server" />
<asp:Label id="lbRated_Voltage" runat="server" />
<asp:TextBox id="tbStartProDate" runat="server" />
<asp:Label id="lbRemarks2" runat="server" />
<asp:TextBox id="tbProStyle" runat="server" />
<asp:Label id="Label1" runat="server" />
<asp:TextBox id="tbInjStyle" runat="server" />
<asp:Label id="Label2" runat="server" />
<asp:TextBox id="tbDrivingType" runat="server" />
<asp:DropDownList id="FlagDropList" runat="server">
  <asp:ListItem Value="0">否</asp:ListItem>
  <asp:ListItem Value="1">是</asp:ListItem>
</asp:DropDownList>
<asp:DropDownList id="OilSortingDropList" runat="server" />
<asp:DropDownList id="WellLocationDropList" runat="server" />
<asp:DropDownList id="AbandReasonDropList" runat="server" />
<asp:DropDownList id="AbondonTypeDropList" runat="server" />
<asp:DropDownList id="SartProdStimDropList" runat="server">
  <asp:ListItem Value="0">正常投产</asp:ListItem>
  <asp:ListItem Value="1">压力投产</asp:ListItem>
  <asp:ListItem Value="2">酸化投产</asp:ListItem>
</asp:DropDownList>
</form>
</body>
</html>
