<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.RptWebForms.Rpt_Verify" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Panel id="pnlInput" runat="server" />
<asp:Panel id="pnlGridBtns" runat="server" />
<input type="button" id="btnGridSave" runat="server" />
<input type="button" id="btnGridCancel" runat="server" />
<input type="button" id="btnGridDelete" runat="server" />
<input type="button" id="btnGridUndelete" runat="server" />
<asp:Button id="btnOK" runat="server" />
<asp:DropDownList id="ddlYear" runat="server" />
<asp:DropDownList id="ddlMonth" runat="server" />
<asp:DropDownList id="ddlOPC" runat="server" />
<input type="button" id="btnGridDataCalcu" runat="server" />
<input type="hidden" id="txtWNJH" runat="server" />
<asp:Label id="lblVeirfyStatus" runat="server" />
<input type="button" id="btnLock" runat="server" />
<input type="button" id="btnUnlock" runat="server" />
<asp:Label id="lblTitle" runat="server" />
</form>
</body>
</html>
