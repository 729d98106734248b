<%@ Page Language="C#" Inherits="WebRebateProgram.admin_addadmin" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>管理员</title>
</head>
<body>
<form id="form1" runat="server">
<table align="center">
<tr><td>用户名：</td><td><input id="adminuser" type="text" runat="server" /></td></tr>
<tr><td>密　码：</td><td><input id="adminpass" type="password" runat="server" /></td></tr>
<tr><td>确认密码：</td><td><input id="adminrepass" type="password" runat="server" /></td></tr>
<tr><td></td><td><input id="Submit1" type="submit" value="添加" runat="server" onserverclick="Submit1_ServerClick" /></td></tr>
<tr><td>管理员：</td><td><asp:ListBox ID="ListBox1" runat="server" Rows="8" /></td></tr>
<tr><td></td><td><input id="Submit2" type="submit" value="删除" runat="server" onserverclick="Submit2_ServerClick" /></td></tr>
</table>
</form>
</body>
</html>
