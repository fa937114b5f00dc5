<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.RptWebForms.Pc_Item_Manage" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="Label5" runat="server" />
<asp:Label id="Label1" runat="server" />
<asp:TextBox id="TBSearchName" runat="server" />
<asp:Label id="Label2" runat="server" />
<asp:Button id="BtnSearch" runat="server" />
<asp:Button id="BtnViewAll" runat="server" />
<asp:DataGrid id="PcItemGrid" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:DropDownList id="DPListReadOnly_Edit" runat="server" />
    <asp:DropDownList id="DPListUIType_Edit" runat="server" />
    <asp:DropDownList id="DPListAssocAttributeEdit" runat="server" />
    <asp:Label id="itemId" runat="server" />
    <asp:DropDownList id="DPListAssocAttributeInput" runat="server" />
    <asp:Label id="LBRefreshDefine" runat="server" />
    <asp:Label id="LBDataDefine" runat="server" />
    <asp:TextBox id="itemSeq_Edit" runat="server" />
    <asp:TextBox id="itemName_Edit" runat="server" />
    <asp:TextBox id="itemCode_Edit" runat="server" />
    <asp:TextBox id="itemDescription_Edit" runat="server" />
    <asp:TextBox id="itemMinVal_Edit" runat="server" />
    <asp:TextBox id="itemMaxVal_Edit" runat="server" />
    <asp:TextBox id="itemWidth_Edit" runat="server" />
    <asp:TextBox id="itemScale_Edit" runat="server" />
    <asp:TextBox id="itemSeq_Input" runat="server" />
    <asp:TextBox id="itemName_Input" runat="server" />
    <asp:TextBox id="itemCode_Input" runat="server" />
    <asp:TextBox id="itemDescription_Input" runat="server" />
    <asp:TextBox id="itemMinVal_Input" runat="server" />
    <asp:TextBox id="itemMaxVal_Input" runat="server" />
    <asp:TextBox id="itemWidth_Input" runat="server" />
    <asp:TextBox id="itemScale_Input" runat="server" />
    <asp:DropDownList id="DPListUIType" runat="server" />
    <asp:DropDownList id="DPListReadOnly" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:DropDownList id="DPListReadOnly_Edit" runat="server">
      <asp:ListItem Value="0">直接录入</asp:ListItem>
      <asp:ListItem Value="1">公式计算</asp:ListItem>
      <asp:ListItem Value="2">后台生成</asp:ListItem>
    </asp:DropDownList>
    <asp:DropDownList id="DPListUIType_Edit" runat="server">
      <asp:ListItem Value="0">文本框</asp:ListItem>
      <asp:ListItem Value="1">下拉框</asp:ListItem>
      <asp:ListItem Value="2">选择框</asp:ListItem>
    </asp:DropDownList>
    <asp:DropDownList id="DPListAssocAttributeEdit" runat="server" />
    <asp:Label id="itemId" runat="server" />
    <asp:DropDownList id="DPListAssocAttributeInput" runat="server" />
    <asp:Label id="LBRefreshDefine" runat="server" />
    <asp:Label id="LBDataDefine" runat="server" />
    <asp:TextBox id="itemSeq_Edit" runat="server" />
    <asp:TextBox id="itemName_Edit" runat="server" />
    <asp:TextBox id="itemCode_Edit" runat="server" />
    <asp:TextBox id="itemDescription_Edit" runat="server" />
    <asp:TextBox id="itemMinVal_Edit" runat="server" />
    <asp:TextBox id="itemMaxVal_Edit" runat="server" />
    <asp:TextBox id="itemWidth_Edit" runat="server" />
    <asp:TextBox id="itemScale_Edit" runat="server" />
    <asp:TextBox id="itemSeq_Input" runat="server" />
    <asp:TextBox id="itemName_Input" runat="server" />
    <asp:TextBox id="itemCode_Input" runat="server" />
    <asp:TextBox id="itemDescription_Input" runat="server" />
    <asp:TextBox id="itemMinVal_Input" runat="server" />
    <asp:TextBox id="itemMaxVal_Input" runat="server" />
    <asp:TextBox id="itemWidth_Input" runat="server" />
    <asp:TextBox id="itemScale_Input" runat="server" />
    <asp:DropDownList id="DPListUIType" runat="server" />
    <asp:DropDownList id="DPListReadOnly" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:DropDownList id="DPListReadOnly_Edit" runat="server" />
    <asp:DropDownList id="DPListUIType_Edit" runat="server" />
    <asp:DropDownList id="DPListAssocAttributeEdit" runat="server" />
    <asp:Label id="itemId" runat="server" />
    <asp:DropDownList id="DPListAssocAttributeInput" runat="server" />
    <asp:Label id="LBRefreshDefine" runat="server" />
    <asp:Label id="LBDataDefine" runat="server" />
    <asp:TextBox id="itemSeq_Edit" runat="server" />
    <asp:TextBox id="itemName_Edit" runat="server" />
    <asp:TextBox id="itemCode_Edit" runat="server" />
    <asp:TextBox id="itemDescription_Edit" runat="server" />
    <asp:TextBox id="itemMinVal_Edit" runat="server" />
    <asp:TextBox id="itemMaxVal_Edit" runat="server" />
    <asp:TextBox id="itemWidth_Edit" runat="server" />
    <asp:TextBox id="itemScale_Edit" runat="server" />
    <asp:TextBox id="itemSeq_Input" runat="server" />
    <asp:TextBox id="itemName_Input" runat="server" />
    <asp:TextBox id="itemCode_Input" runat="server" />
    <asp:TextBox id="itemDescription_Input" runat="server" />
    <asp:TextBox id="itemMinVal_Input" runat="server" />
    <asp:TextBox id="itemMaxVal_Input" runat="server" />
    <asp:TextBox id="itemWidth_Input" runat="server" />
    <asp:TextBox id="itemScale_Input" runat="server" />
    <asp:DropDownList id="DPListUIType" runat="server">
      <asp:ListItem Value="0">文本框</asp:ListItem>
      <asp:ListItem Value="1">下拉框</asp:ListItem>
      <asp:ListItem Value="2">选择框</asp:ListItem>
    </asp:DropDownList>
    <asp:DropDownList id="DPListReadOnly" runat="server">
      <asp:ListItem Value="0">直接录入</asp:ListItem>
      <asp:ListItem Value="1">公式计算</asp:ListItem>
      <asp:ListItem Value="2">后台生成</asp:ListItem>
    </asp:DropDownList>
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
<input type="hidden" id="txtPreUrl" runat="server" />
</form>
</body>
</html>
