<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.RptWebForms.PcRptUnitYearManage" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="Label5" runat="server" />
<asp:Label id="Label1" runat="server" />
<asp:TextBox id="TBSearchName" runat="server" />
<asp:Button id="BtnSearch" runat="server" />
<asp:Button id="BtnViewAll" runat="server" />
<asp:DataGrid id="PcRptUnitYearGrid" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:Label id="BtnDel" runat="server" />
    <asp:DropDownList id="orgDropList_Edit" runat="server" />
    <asp:TextBox id="year_Edit" runat="server" />
    <asp:DropDownList id="rptUnitLevel_Edit" runat="server" />
    <asp:DropDownList id="rptUnitType_Edit" runat="server" />
    <asp:DropDownList id="orgDropList_Input" runat="server" />
    <asp:TextBox id="year_Input" runat="server" />
    <asp:DropDownList id="rptUnitType_Input" runat="server" />
    <asp:DropDownList id="rptUnitLevel_Input" runat="server" />
    <asp:Label id="LBEditSub" runat="server" />
    <asp:Label id="rtpUnitId" runat="server" />
    <asp:TextBox id="rptUnitName_Edit" runat="server" />
    <asp:TextBox id="rptUnitCode_Edit" runat="server" />
    <asp:TextBox id="rptUnitName_Input" runat="server" />
    <asp:TextBox id="rptUnitCode_Input" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:Label id="BtnDel" runat="server" />
    <asp:DropDownList id="orgDropList_Edit" runat="server" />
    <asp:TextBox id="year_Edit" runat="server" />
    <asp:DropDownList id="rptUnitLevel_Edit" runat="server" />
    <asp:DropDownList id="rptUnitType_Edit" runat="server" />
    <asp:DropDownList id="orgDropList_Input" runat="server" />
    <asp:TextBox id="year_Input" runat="server" />
    <asp:DropDownList id="rptUnitType_Input" runat="server" />
    <asp:DropDownList id="rptUnitLevel_Input" runat="server" />
    <asp:Label id="LBEditSub" runat="server" />
    <asp:Label id="rtpUnitId" runat="server" />
    <asp:TextBox id="rptUnitName_Edit" runat="server" />
    <asp:TextBox id="rptUnitCode_Edit" runat="server" />
    <asp:TextBox id="rptUnitName_Input" runat="server" />
    <asp:TextBox id="rptUnitCode_Input" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:Label id="BtnDel" runat="server" />
    <asp:DropDownList id="orgDropList_Edit" runat="server" />
    <asp:TextBox id="year_Edit" runat="server" />
    <asp:DropDownList id="rptUnitLevel_Edit" runat="server" />
    <asp:DropDownList id="rptUnitType_Edit" runat="server" />
    <asp:DropDownList id="orgDropList_Input" runat="server" />
    <asp:TextBox id="year_Input" runat="server" />
    <asp:DropDownList id="rptUnitType_Input" runat="server" />
    <asp:DropDownList id="rptUnitLevel_Input" runat="server" />
    <asp:Label id="LBEditSub" runat="server" />
    <asp:Label id="rtpUnitId" runat="server" />
    <asp:TextBox id="rptUnitName_Edit" runat="server" />
    <asp:TextBox id="rptUnitCode_Edit" runat="server" />
    <asp:TextBox id="rptUnitName_Input" runat="server" />
    <asp:TextBox id="rptUnitCode_Input" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
<asp:DropDownList id="DPListYear" runat="server" />
<asp:Label id="Label2" runat="server" />
<asp:Button id="BtnUnitRptRel" runat="server" />
<asp:ListBox id="LBUnitGroup" runat="server" />
<asp:Button id="BtnUnitGroup_AddAll" runat="server" />
<asp:Button id="BtnUnitGroup_Add" runat="server" />
<asp:Button id="BtnUnitGroup_Delete" runat="server" />
<asp:Button id="BtnUnitGroup_DeleteAll" runat="server" />
<asp:ListBox id="LBUnitGroup_Added" runat="server" />
<asp:Button id="BtnSave" runat="server" />
<asp:DropDownList id="DPListUnitType" runat="server" />
<asp:Label id="Label3" runat="server" />
<asp:Button id="BtnTypeLink" runat="server" />
<asp:Label id="Label4" runat="server" />
<asp:DropDownList id="ddlOPC" runat="server" />
</form>
</body>
</html>
