<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.EDMConntionConfig" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:DataGrid id="ConnGrid" runat="server" />
<asp:Label id="lbTitle" runat="server" />
<asp:Label id="lbTwsName" runat="server" />
<asp:Label id="lbEDMName" runat="server" />
<asp:DropDownList id="dpTwsName" runat="server" />
<asp:TextBox id="tbTwsConn" runat="server" />
<asp:TextBox id="tbEDMConn" runat="server" />
<asp:Label id="lbTwsConn" runat="server" />
<asp:Label id="lbEDMConn" runat="server" />
<asp:TextBox id="tbEDMName" runat="server" />
<asp:Button id="btAdd" runat="server" />
<asp:Button id="btReset" runat="server" />
<asp:Button id="btSave" runat="server" />
<asp:Label id="lbOPCID" runat="server" />
<asp:TextBox id="tbOPCID" runat="server" />
</form>
</body>
</html>
