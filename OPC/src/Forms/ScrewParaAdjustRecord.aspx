<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.Forms.ScrewParaAdjustRecord" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Button id="btnQuery" runat="server" />
<asp:DataGrid id="dg" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:LinkButton id="lbtnWellCommonName" runat="server" />
    <asp:Label id="lblParaAdjDate" runat="server" />
    <asp:Label id="lblPreAdjRotateSpeed" runat="server" />
    <asp:Label id="lblPostAdjRotateSpeed" runat="server" />
    <asp:Label id="lblPreAdjCurrent" runat="server" />
    <asp:Label id="lblPostAdjCurrent" runat="server" />
    <asp:Label id="lblDrivenWheelDiameter" runat="server" />
    <asp:Label id="lblRotateDischarge" runat="server" />
    <asp:Label id="lblPreAdjTheoDischarge" runat="server" />
    <asp:Label id="lblPostAdjTheoDischarge" runat="server" />
    <asp:Label id="lblTorque" runat="server" />
    <asp:Label id="lblRotateBeltModel" runat="server" />
    <asp:Label id="lblRemarks" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:LinkButton id="lbtnWellCommonName" runat="server" />
    <asp:Label id="lblParaAdjDate" runat="server" />
    <asp:Label id="lblPreAdjRotateSpeed" runat="server" />
    <asp:Label id="lblPostAdjRotateSpeed" runat="server" />
    <asp:Label id="lblPreAdjCurrent" runat="server" />
    <asp:Label id="lblPostAdjCurrent" runat="server" />
    <asp:Label id="lblDrivenWheelDiameter" runat="server" />
    <asp:Label id="lblRotateDischarge" runat="server" />
    <asp:Label id="lblPreAdjTheoDischarge" runat="server" />
    <asp:Label id="lblPostAdjTheoDischarge" runat="server" />
    <asp:Label id="lblTorque" runat="server" />
    <asp:Label id="lblRotateBeltModel" runat="server" />
    <asp:Label id="lblRemarks" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:LinkButton id="lbtnWellCommonName" runat="server" />
    <asp:Label id="lblParaAdjDate" runat="server" />
    <asp:Label id="lblPreAdjRotateSpeed" runat="server" />
    <asp:Label id="lblPostAdjRotateSpeed" runat="server" />
    <asp:Label id="lblPreAdjCurrent" runat="server" />
    <asp:Label id="lblPostAdjCurrent" runat="server" />
    <asp:Label id="lblDrivenWheelDiameter" runat="server" />
    <asp:Label id="lblRotateDischarge" runat="server" />
    <asp:Label id="lblPreAdjTheoDischarge" runat="server" />
    <asp:Label id="lblPostAdjTheoDischarge" runat="server" />
    <asp:Label id="lblTorque" runat="server" />
    <asp:Label id="lblRotateBeltModel" runat="server" />
    <asp:Label id="lblRemarks" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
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
<asp:DropDownList id="ddlOrg" runat="server" />
<asp:DropDownList id="ddlWellID" runat="server" />
<asp:Label id="Label1" runat="server" />
<asp:Label id="Label2" runat="server" />
<asp:Label id="Label3" runat="server" />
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
<asp:Button id="btnInsert" runat="server" />
<asp:TextBox id="txtParaAdjDate" runat="server" />
<asp:TextBox id="txtPreAdjRotateSpeed" runat="server" />
<asp:TextBox id="txtPostAdjRotateSpeed" runat="server" />
<asp:TextBox id="txtPreAdjCurrent" runat="server" />
<asp:TextBox id="txtPostAdjCurrent" runat="server" />
<asp:TextBox id="txtDrivenWheelDiameter" runat="server" />
<asp:TextBox id="txtRotateDischarge" runat="server" />
<asp:TextBox id="txtPreAdjTheoDischarge" runat="server" />
<asp:TextBox id="txtPostAdjTheoDischarge" runat="server" />
<asp:TextBox id="txtTorque" runat="server" />
<asp:TextBox id="txtRemarks" runat="server" />
<asp:Button id="btnSave" runat="server" />
<asp:Button id="btnDel" runat="server" />
<asp:TextBox id="txtRotateBeltModel" runat="server" />
<asp:Label id="lblHead" runat="server" />
</form>
</body>
</html>
