<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.WebForms.Pc_Inj_Well_Shut_Class_Mon" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="lblHead" runat="server" />
<asp:Button id="btnQuery" runat="server" />
<asp:DropDownList id="ddlEntityType" runat="server" />
<asp:DropDownList id="ddlOilMethod" runat="server" />
<asp:DropDownList id="ddlDrivingType" runat="server" />
<asp:DropDownList id="ddlShutReason" runat="server" />
<asp:DataGrid id="dg" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:Label id="lbEntityTypeID" runat="server" />
    <asp:Label id="lbEntityID" runat="server" />
    <asp:Label id="lbInjMethod" runat="server" />
    <asp:Label id="lbDrivingTypeCode" runat="server" />
    <asp:Label id="lbShutReason" runat="server" />
    <asp:TextBox id="tbShutWellNum" runat="server" />
    <asp:TextBox id="tbInflInjDaily" runat="server" />
    <asp:TextBox id="tbInflInjMon" runat="server" />
    <asp:TextBox id="tbInfoInjYear" runat="server" />
    <asp:TextBox id="tbInflOilDaily" runat="server" />
    <asp:TextBox id="tbInflLiqDaily" runat="server" />
    <asp:TextBox id="tbInflOilMon" runat="server" />
    <asp:TextBox id="tbInflLiqMon" runat="server" />
    <asp:TextBox id="tbInfoOilYear" runat="server" />
    <asp:TextBox id="tbInflLiqYear" runat="server" />
    <asp:TextBox id="tbAllocOilDaily" runat="server" />
    <asp:TextBox id="tbAllocLiqDaily" runat="server" />
    <asp:TextBox id="tbAllocOilMon" runat="server" />
    <asp:TextBox id="tbAllocLiqMon" runat="server" />
    <asp:TextBox id="tbAllocOilYear" runat="server" />
    <asp:TextBox id="tbAllocLiqYear" runat="server" />
    <asp:Label id="lbShutWellNum" runat="server" />
    <asp:Label id="lbInflOilDaily" runat="server" />
    <asp:Label id="lbInflLiqDaily" runat="server" />
    <asp:Label id="lbInflOilMon" runat="server" />
    <asp:Label id="lbInflLiqMon" runat="server" />
    <asp:Label id="lbInfoOilYear" runat="server" />
    <asp:Label id="lbInflLiqYear" runat="server" />
    <asp:Label id="lbAllocOilDaily" runat="server" />
    <asp:Label id="lbAllocLiqDaily" runat="server" />
    <asp:Label id="lbAllocOilMon" runat="server" />
    <asp:Label id="lbAllocLiqMon" runat="server" />
    <asp:Label id="lbAllocOilYear" runat="server" />
    <asp:Label id="lbAllocLiqYear" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:Label id="lbEntityTypeID" runat="server" />
    <asp:Label id="lbEntityID" runat="server" />
    <asp:Label id="lbInjMethod" runat="server" />
    <asp:Label id="lbDrivingTypeCode" runat="server" />
    <asp:Label id="lbShutReason" runat="server" />
    <asp:TextBox id="tbShutWellNum" runat="server" />
    <asp:TextBox id="tbInflInjDaily" runat="server" />
    <asp:TextBox id="tbInflInjMon" runat="server" />
    <asp:TextBox id="tbInfoInjYear" runat="server" />
    <asp:TextBox id="tbInflOilDaily" runat="server" />
    <asp:TextBox id="tbInflLiqDaily" runat="server" />
    <asp:TextBox id="tbInflOilMon" runat="server" />
    <asp:TextBox id="tbInflLiqMon" runat="server" />
    <asp:TextBox id="tbInfoOilYear" runat="server" />
    <asp:TextBox id="tbInflLiqYear" runat="server" />
    <asp:TextBox id="tbAllocOilDaily" runat="server" />
    <asp:TextBox id="tbAllocLiqDaily" runat="server" />
    <asp:TextBox id="tbAllocOilMon" runat="server" />
    <asp:TextBox id="tbAllocLiqMon" runat="server" />
    <asp:TextBox id="tbAllocOilYear" runat="server" />
    <asp:TextBox id="tbAllocLiqYear" runat="server" />
    <asp:Label id="lbShutWellNum" runat="server" />
    <asp:Label id="lbInflOilDaily" runat="server" />
    <asp:Label id="lbInflLiqDaily" runat="server" />
    <asp:Label id="lbInflOilMon" runat="server" />
    <asp:Label id="lbInflLiqMon" runat="server" />
    <asp:Label id="lbInfoOilYear" runat="server" />
    <asp:Label id="lbInflLiqYear" runat="server" />
    <asp:Label id="lbAllocOilDaily" runat="server" />
    <asp:Label id="lbAllocLiqDaily" runat="server" />
    <asp:Label id="lbAllocOilMon" runat="server" />
    <asp:Label id="lbAllocLiqMon" runat="server" />
    <asp:Label id="lbAllocOilYear" runat="server" />
    <asp:Label id="lbAllocLiqYear" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:Label id="lbEntityTypeID" runat="server" />
    <asp:Label id="lbEntityID" runat="server" />
    <asp:Label id="lbInjMethod" runat="server" />
    <asp:Label id="lbDrivingTypeCode" runat="server" />
    <asp:Label id="lbShutReason" runat="server" />
    <asp:TextBox id="tbShutWellNum" runat="server" />
    <asp:TextBox id="tbInflInjDaily" runat="server" />
    <asp:TextBox id="tbInflInjMon" runat="server" />
    <asp:TextBox id="tbInfoInjYear" runat="server" />
    <asp:TextBox id="tbInflOilDaily" runat="server" />
    <asp:TextBox id="tbInflLiqDaily" runat="server" />
    <asp:TextBox id="tbInflOilMon" runat="server" />
    <asp:TextBox id="tbInflLiqMon" runat="server" />
    <asp:TextBox id="tbInfoOilYear" runat="server" />
    <asp:TextBox id="tbInflLiqYear" runat="server" />
    <asp:TextBox id="tbAllocOilDaily" runat="server" />
    <asp:TextBox id="tbAllocLiqDaily" runat="server" />
    <asp:TextBox id="tbAllocOilMon" runat="server" />
    <asp:TextBox id="tbAllocLiqMon" runat="server" />
    <asp:TextBox id="tbAllocOilYear" runat="server" />
    <asp:TextBox id="tbAllocLiqYear" runat="server" />
    <asp:Label id="lbShutWellNum" runat="server" />
    <asp:Label id="lbInflOilDaily" runat="server" />
    <asp:Label id="lbInflLiqDaily" runat="server" />
    <asp:Label id="lbInflOilMon" runat="server" />
    <asp:Label id="lbInflLiqMon" runat="server" />
    <asp:Label id="lbInfoOilYear" runat="server" />
    <asp:Label id="lbInflLiqYear" runat="server" />
    <asp:Label id="lbAllocOilDaily" runat="server" />
    <asp:Label id="lbAllocLiqDaily" runat="server" />
    <asp:Label id="lbAllocOilMon" runat="server" />
    <asp:Label id="lbAllocLiqMon" runat="server" />
    <asp:Label id="lbAllocOilYear" runat="server" />
    <asp:Label id="lbAllocLiqYear" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
<asp:DropDownList id="ddlNY" runat="server" />
<asp:Button id="btnAdd" runat="server" />
</form>
</body>
</html>
