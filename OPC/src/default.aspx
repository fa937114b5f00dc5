<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC._default" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:HyperLink id="HyperLink1" runat="server" />
<asp:HyperLink id="HyperLink2" runat="server" />
<asp:HyperLink id="HyperLink3" runat="server" />
<asp:HyperLink id="HyperLink5" runat="server" />
<asp:HyperLink id="HyperLink6" runat="server" />
<asp:HyperLink id="HyperLink7" runat="server" />
<asp:HyperLink id="HyperLink8" runat="server" />
<asp:HyperLink id="HyperLink9" runat="server" />
<asp:HyperLink id="HyperLink15" runat="server" />
<asp:HyperLink id="HyperLink16" runat="server" />
<asp:HyperLink id="HyperLink17" runat="server" />
<asp:HyperLink id="HyperLink18" runat="server" />
<asp:HyperLink id="HyperLink19" runat="server" />
<asp:HyperLink id="HyperLink20" runat="server" />
<asp:HyperLink id="HyperLink21" runat="server" />
<asp:HyperLink id="HyperLink22" runat="server" />
<asp:HyperLink id="HyperLink10" runat="server" />
<asp:HyperLink id="HyperLink11" runat="server" />
<asp:HyperLink id="HyperLink12" runat="server" />
<asp:HyperLink id="HyperLink13" runat="server" />
<asp:HyperLink id="HyperLink14" runat="server" />
<asp:HyperLink id="HyperLink23" runat="server" />
<asp:HyperLink id="HyperLink24" runat="server" />
<asp:HyperLink id="HyperLink25" runat="server" />
<asp:HyperLink id="HyperLink26" runat="server" />
<asp:HyperLink id="HyperLink27" runat="server" />
<asp:HyperLink id="HyperLink28" runat="server" />
<asp:HyperLink id="HyperLink29" runat="server" />
<asp:HyperLink id="HyperLink30" runat="server" />
<asp:HyperLink id="HyperLink31" runat="server" />
<asp:HyperLink id="HyperLink32" runat="server" />
<asp:HyperLink id="HyperLink33" runat="server" />
<asp:HyperLink id="HyperLink34" runat="server" />
<asp:HyperLink id="HyperLink35" runat="server" />
<asp:HyperLink id="HyperLink36" runat="server" />
<asp:HyperLink id="HyperLink37" runat="server" />
<asp:HyperLink id="HyperLink38" runat="server" />
<asp:HyperLink id="Hyperlink39" runat="server" />
<asp:HyperLink id="Hyperlink41" runat="server" />
<asp:DropDownList id="ddlReport" runat="server" />
<asp:HyperLink id="HyperLink40" runat="server" />
<asp:HyperLink id="HyperLink42" runat="server" />
<asp:HyperLink id="Hyperlink43" runat="server" />
<asp:HyperLink id="HyperLink4" runat="server" />
</form>
</body>
</html>
