<%@ Page Language="C#" Inherits="admin_adminclass" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>管理员帐号</title>
</head>
<body>
<form id="form1" runat="server">
<table align="center">
<tr><td>用户名</td><td>级别</td><td>姓名</td><td>密码</td><td>备注</td><td>等级</td><td></td></tr>
<asp:Repeater ID="Repeater1" runat="server" OnItemCreated="Repeater1_ItemCreated" OnItemCommand="Repeater1_ItemCommand">
<ItemTemplate>
<tr><td><input id="idnum" type="hidden" runat="server" value='<%# Eval("id") %>' /><%# Eval("name") %></td>
<td><input id="adminclasst" type="text" runat="server" value='<%# Eval("Adminclass") %>' /></td>
<td><input id="usertrue" type="text" runat="server" value='<%# Eval("usertrue") %>' /></td>
<td><input id="passwordt" type="text" runat="server" value='<%# Eval("password") %>' /></td>
<td><textarea id="bzdisplay" runat="server"><%# Eval("bzdisplay") %></textarea></td>
<td><input id="userdengji" type="text" runat="server" value='<%# Eval("userdengji") %>' /></td>
<td><asp:Button ID="Button2" runat="server" Text="删除" CommandArgument='<%# Eval("id") %>' /></td></tr>
</ItemTemplate>
</asp:Repeater>
<tr><td colspan="7"><input id="Submit1" type="submit" value="修改" runat="server" onserverclick="Submit1_ServerClick" /></td></tr>
</table>
</form>
</body>
</html>
