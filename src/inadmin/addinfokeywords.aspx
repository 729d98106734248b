<%@ Page Language="C#" Inherits="admin_addinfokeywords" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>关键字链接</title>
</head>
<body>
<form id="form1" runat="server">
<table align="center">
<asp:Repeater ID="Repeater1" runat="server" OnItemCreated="Repeater1_ItemCreated" OnItemCommand="Repeater1_ItemCommand">
<ItemTemplate>
<tr><td><%# Eval("keywordtitle") %></td><td><%# Eval("keywordurl") %></td><td><asp:Button ID="Button1" runat="server" Text="删除" CommandArgument='<%# Eval("id") %>' /></td></tr>
</ItemTemplate>
</asp:Repeater>
<tr><td>关键字：<input id="keywordtitle" type="text" runat="server" /></td><td>链接：<input id="keywordurl" type="text" runat="server" /></td><td><asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" /></td></tr>
</table>
</form>
</body>
</html>
