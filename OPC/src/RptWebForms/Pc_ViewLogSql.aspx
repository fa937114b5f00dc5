<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.RptWebForms.Pc_ViewLogSql" %>
<html>
<body>
<form id="Form1" runat="server">
<textarea id="TEXTAREA1" runat="server"></textarea>
</form>
</body>
</html>
