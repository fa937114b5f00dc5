<%@ Application Language="C#" Inherits="OPC.Global" %>
