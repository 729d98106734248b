<%@ Page Language="C#" Inherits="login" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>后台登录</title>
</head>
<body>
<form id="form1" runat="server">
<table align="center">
<tr><td>用户名：</td><td><input id="adminuser" type="text" runat="server" /></td></tr>
<tr><td>密　码：</td><td><input id="adminpass" type="password" runat="server" /></td></tr>
<tr><td></td><td><input id="Submit1" type="submit" value="登录" runat="server" onserverclick="Submit1_ServerClick" /></td></tr>
</table>
</form>
</body>
</html>
