<%@ Page Language="C#" Inherits="admin_addcaiji" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>采集地址</title>
</head>
<body>
<form id="form1" runat="server">
<table align="center">
<asp:Repeater ID="Repeater1" runat="server" OnItemCreated="Repeater1_ItemCreated" OnItemCommand="Repeater1_ItemCommand">
<ItemTemplate>
<tr><td><%# Eval("HrefSite") %></td><td>页数：<asp:TextBox ID="Caiji_ChannelPage" runat="server" Text='<%# Eval("HrefPage") %>' /> 条数：<asp:TextBox ID="Caiji_ChannelNumber" runat="server" Text='<%# Eval("HrefNumber") %>' /></td><td><%# Eval("HrefNextdown") %></td><td><asp:Label ID="HrefZt" runat="server" /></td><td><asp:Button ID="Button3" runat="server" Text="修改" CommandName="edit" CommandArgument='<%# Eval("id") %>' /> <asp:Button ID="Button4" runat="server" Text="重置" CommandName="reset" CommandArgument='<%# Eval("id") %>' /> <asp:Button ID="Button2" runat="server" Text="删除" CommandName="del" CommandArgument='<%# Eval("id") %>' /></td></tr>
</ItemTemplate>
</asp:Repeater>
<tr><td colspan="5">采集地址：<input id="siteurl" type="text" runat="server" /> <asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" /></td></tr>
</table>
</form>
</body>
</html>
