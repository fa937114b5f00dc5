<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.WebForms.Geologic.title" %>
<html>
<body>
<form id="Form1" runat="server">
</form>
</body>
</html>
