<%@ Page Language="C#" AutoEventWireup="false" Inherits="ZENRIVEL.SJKJG.deeptree.deeptree" %>
<html>
<body>
<form id="Form1" runat="server">
</form>
</body>
</html>
