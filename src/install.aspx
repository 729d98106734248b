<%@ Page Language="C#" Inherits="install" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>系统安装</title>
</head>
<body>
<form id="form1" runat="server">
<table align="center">
<tr><td colspan="2"><asp:Label ID="Label2" runat="server" /><br /><asp:Label ID="Label4" runat="server" /><br /><asp:Label ID="Label3" runat="server" /><br /><asp:Label ID="Label1" runat="server" /></td></tr>
<tr><td>管理员：</td><td><input id="adminuser" type="text" runat="server" /></td></tr>
<tr><td>密　码：</td><td><input id="adminpass" type="password" runat="server" /></td></tr>
<tr><td></td><td><input id="Submit1" type="submit" value="安装" runat="server" onserverclick="Submit1_ServerClick" /></td></tr>
</table>
</form>
</body>
</html>
