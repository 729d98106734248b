<%@ Page Language="C#" Inherits="_default" %>
<%@ Register Src="ascx/default.ascx" TagName="default" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title><%= Powered.defaulttitle %></title>
<meta name="keywords" content="<%= Powered.defaultkeywords %>" />
<meta name="description" content="<%= Powered.defaultdescription %>" />
</head>
<body>
<qian81:Span ID="headinfo" runat="server" />
<form id="form1" runat="server">
<table width="<%= Publicconfig.listwidth %>" border="0" align="center" cellpadding="0" cellspacing="0">
<tr>
<td valign="top" width="200">
<qian81:Span ID="fenlei" runat="server" />
<uc1:default ID="Default1" runat="server" />
</td>
<td valign="top">
<asp:XmlDataSource ID="apixml" runat="server" XPath="items/item" EnableCaching="false" />
<asp:Repeater ID="Repeater2" runat="server" DataSourceID="apixml">
<ItemTemplate>
<div class="product"><a href="<%# Eval("promotion_link") %>" target="_blank"><img src="<%# Eval("picture") %>" alt="<%# Eval("title") %>" /><br /><%# Eval("title") %></a></div>
</ItemTemplate>
</asp:Repeater>
<%= _fenye %>
</td>
</tr>
</table>
<qian81:Span ID="link" runat="server" />
</form>
<qian81:Span ID="footinfo" runat="server" />
</body>
</html>
