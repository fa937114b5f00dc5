<%@ Page Language="C#" AutoEventWireup="false" Inherits="DataTemp.WebForms.Pop_Moni_Daily_Form" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:DataGrid id="dg1" runat="server" />
<asp:DataGrid id="dg2" runat="server" />
<asp:Label id="lblPro" runat="server" />
<asp:Label id="lblInj" runat="server" />
<span id="divInj" runat="server"></span>
<span id="divPro" runat="server"></span>
</form>
</body>
</html>
