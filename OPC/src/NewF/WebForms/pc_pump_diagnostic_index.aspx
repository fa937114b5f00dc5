<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.NewF.WebForms.pc_pump_diagnostic_index" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Label id="title" runat="server" />
</form>
</body>
</html>
