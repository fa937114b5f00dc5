<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.NewF.WebForms.pc_pro_well_hot_washing_index" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="title" runat="server" />
</form>
</body>
</html>
