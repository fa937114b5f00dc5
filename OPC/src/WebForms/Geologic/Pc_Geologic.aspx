<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.WebForms.Geologic.Pc_Geologic" %>
<html>
<body>
<form id="Form1" runat="server">
</form>
</body>
</html>
