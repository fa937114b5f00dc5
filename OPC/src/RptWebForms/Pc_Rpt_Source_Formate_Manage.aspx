<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.RptWebForms.Pc_Rpt_Source_Formate_Manage" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="rpt_name" runat="server" />
<asp:Label id="Label2" runat="server" />
<asp:TextBox id="TBRptFormat" runat="server" />
<asp:Button id="BtnUpdate" runat="server" />
<asp:Button id="BtnClose" runat="server" />
<asp:Label id="Label1" runat="server" />
<asp:Label id="LBView" runat="server" />
<input type="button" id="BtnView" runat="server" />
</form>
</body>
</html>
