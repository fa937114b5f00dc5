<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.RptWebForms.Rpt_Input" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:Panel id="pnlInput" runat="server" />
<asp:Panel id="pnlGridBtns" runat="server" />
<asp:Panel id="pnlFormBtns" runat="server" />
<input type="button" id="btnGridSave" runat="server" />
<input type="button" id="btnGridCancel" runat="server" />
<input type="button" id="btnGridDelete" runat="server" />
<input type="button" id="btnGridUndelete" runat="server" />
<input type="button" id="btnFormSave" runat="server" />
<input type="button" id="btnFormAddNew" runat="server" />
<input type="button" id="btnFormCancel" runat="server" />
<input type="button" id="btnFormDelete" runat="server" />
<input type="hidden" id="txtStatus" runat="server" />
<input type="button" id="btnFirst" runat="server" />
<input type="button" id="btnPre" runat="server" />
<input type="text" id="txtCurRecord" runat="server" />
<input type="button" id="btnNext" runat="server" />
<input type="button" id="btnLast" runat="server" />
<asp:DropDownList id="ddlInputMode" runat="server">
  <asp:ListItem Value="1">表格</asp:ListItem>
  <asp:ListItem Value="2">表单</asp:ListItem>
</asp:DropDownList>
<asp:Button id="btnOK" runat="server" />
<select id="ddlYear" runat="server"></select>
<asp:DropDownList id="ddlMonth" runat="server" />
<asp:DropDownList id="ddlOPC" runat="server" />
<input type="button" id="btnGridDataCalcu" runat="server" />
<input type="button" id="btFormDataCalcu" runat="server" />
<input type="hidden" id="txtWNJH" runat="server" />
<input type="button" id="btnLock" runat="server" />
<input type="button" id="btnUnlock" runat="server" />
<input type="text" id="ddlYearT" runat="server" />
<input type="button" id="BGridNew" runat="server" />
<asp:Label id="lblTitle" runat="server" />
</form>
</body>
</html>
