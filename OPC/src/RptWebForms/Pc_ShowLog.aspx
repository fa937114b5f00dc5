<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.RptWebForms.Pc_ShowLog" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:DropDownList id="DropRptInfo" runat="server" />
<asp:DropDownList id="DropDeptInfo" runat="server" />
<asp:DropDownList id="DropUserInfo" runat="server" />
<asp:DataGrid id="LogGrid" runat="server" />
<asp:TextBox id="TeDate" runat="server" />
<asp:TextBox id="TDate" runat="server" />
<asp:Button id="BDelete" runat="server" />
<asp:Button id="BQuery" runat="server" />
</form>
</body>
</html>
