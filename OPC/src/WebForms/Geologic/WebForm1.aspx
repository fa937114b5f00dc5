<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.WebForms.Geologic.WebForm1" %>
<html>
<body>
<form id="Form1" runat="server">
</form>
</body>
</html>
