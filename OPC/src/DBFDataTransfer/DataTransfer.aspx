<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.DBFDataTransfer.DataTransfer" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Button id="btDataTrans" runat="server" />
<asp:DropDownList id="ddlDBF" runat="server" />
<asp:Label id="lblHead" runat="server" />
<asp:Button id="btnDBFSearch" runat="server" />
<asp:DataGrid id="dg" runat="server" />
<asp:Button id="UploadButton" runat="server" />
<span id="strStatus" runat="server"></span>
<asp:Button id="btnDeleteFile" runat="server" />
<asp:TextBox id="txtConfirmResult" runat="server" />
</form>
</body>
</html>
