<%@ Control Language="C#" Inherits="ascx_list" %>
<qian81:Span ID="fenlei" runat="server" />
<qian81:Span ID="newtitle" runat="server" />
<qian81:Span ID="hottitle" runat="server" />
