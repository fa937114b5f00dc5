<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.WebForms.Pop_Frame_Form" %>
<html>
<body>
<form id="Form1" runat="server">
</form>
</body>
</html>
