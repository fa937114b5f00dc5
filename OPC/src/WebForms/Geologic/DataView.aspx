<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.WebForms.Geologic.DataView" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:DataGrid id="DataGrid1" runat="server" />
</form>
</body>
</html>
