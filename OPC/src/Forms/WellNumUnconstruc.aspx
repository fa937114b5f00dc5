<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.Forms.WellNumUnconstruc" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Button id="btnQuery" runat="server" />
<asp:Button id="btnSave" runat="server" />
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
<asp:Label id="lblHead" runat="server" />
<asp:DataGrid id="dg1" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:CheckBox id="ckRow" runat="server" />
    <asp:TextBox id="txtObservationWellNum" runat="server" />
    <asp:TextBox id="txtDrilledButUnconstWelNum" runat="server" />
    <asp:TextBox id="txtToBeCostructedWellNumYear" runat="server" />
    <asp:TextBox id="txtToBeConstructedWellNum" runat="server" />
    <asp:TextBox id="txtReplaceWellNum" runat="server" />
    <asp:TextBox id="txtRemainCasingWearWellNum" runat="server" />
    <asp:TextBox id="txtRemainReserveExplWellNum" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:CheckBox id="ckRow" runat="server" />
    <asp:TextBox id="txtObservationWellNum" runat="server" />
    <asp:TextBox id="txtDrilledButUnconstWelNum" runat="server" />
    <asp:TextBox id="txtToBeCostructedWellNumYear" runat="server" />
    <asp:TextBox id="txtToBeConstructedWellNum" runat="server" />
    <asp:TextBox id="txtReplaceWellNum" runat="server" />
    <asp:TextBox id="txtRemainCasingWearWellNum" runat="server" />
    <asp:TextBox id="txtRemainReserveExplWellNum" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:CheckBox id="ckRow" runat="server" />
    <asp:TextBox id="txtObservationWellNum" runat="server" />
    <asp:TextBox id="txtDrilledButUnconstWelNum" runat="server" />
    <asp:TextBox id="txtToBeCostructedWellNumYear" runat="server" />
    <asp:TextBox id="txtToBeConstructedWellNum" runat="server" />
    <asp:TextBox id="txtReplaceWellNum" runat="server" />
    <asp:TextBox id="txtRemainCasingWearWellNum" runat="server" />
    <asp:TextBox id="txtRemainReserveExplWellNum" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
</form>
</body>
</html>
