<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.WebForms.Pop_Form" %>
<html>
<body id="PopBody" runat="server">
<form id="Form1" runat="server">
<asp:TextBox id="TextBox1" runat="server" />
<asp:Button id="Button1" runat="server" />
</form>
</body>
</html>
