<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.RptWebForms.Pc_Unit_Frame" %>
<html>
<body>
<form id="Form1" runat="server">
<span id="frmPopup" runat="server"></span>
</form>
</body>
</html>
