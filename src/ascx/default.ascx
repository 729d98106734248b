<%@ Control Language="C#" Inherits="ascx_default" %>
<qian81:Span ID="dinfo" runat="server" />
