<%@ Page Language="C#" Inherits="admin_adminproduct" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>商品管理</title>
</head>
<body>
<form id="form1" runat="server">
<table align="center">
<tr><td>编号</td><td>价格</td><td>日期</td><td></td></tr>
<asp:Repeater ID="Repeater1" runat="server" OnItemCreated="Repeater1_ItemCreated" OnItemCommand="Repeater1_ItemCommand">
<ItemTemplate>
<tr><td><%# Eval("pid") %></td><td><qian81:Span ID="pprice" runat="server" /></td><td><qian81:Span ID="ptm" runat="server" /></td>
<td><input id="picurl" type="hidden" runat="server" value='<%# Eval("picurl") %>' /><asp:LinkButton ID="CheckB" runat="server" CommandName="del" CommandArgument='<%# Eval("pid") %>' Text="删除" /></td></tr>
</ItemTemplate>
</asp:Repeater>
</table>
</form>
</body>
</html>
