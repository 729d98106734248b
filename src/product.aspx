<%@ Page Language="C#" Inherits="product" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title><%= _producttitle %></title>
</head>
<body>
<form id="form1" runat="server">
<asp:XmlDataSource ID="apixml" runat="server" XPath="items/item" EnableCaching="false" />
<asp:Repeater ID="Repeater1" runat="server" DataSourceID="apixml">
<ItemTemplate>
<div class="product"><a href="<%# Eval("promotion_link") %>" target="_blank"><img src="<%# Eval("picture") %>" alt="<%# Eval("title") %>" /><br /><%# Eval("title") %></a></div>
</ItemTemplate>
</asp:Repeater>
</form>
</body>
</html>
