<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.WebForms.OilField_DayData_Verify_Info" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:DataGrid id="DGResult" runat="server" />
</form>
</body>
</html>
