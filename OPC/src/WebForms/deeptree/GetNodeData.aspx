<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.WebForms.deeptree.GetNodeData" %>
<html>
<body>
<form id="Form1" runat="server">
</form>
</body>
</html>
