<%@ Page Language="C#" Inherits="admin_addapi" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>API 设置</title>
</head>
<body>
<form id="form1" runat="server">
<table align="center">
<tr><td>pid：</td><td><input id="pid" type="text" runat="server" /></td></tr>
<tr><td>approle：</td><td><input id="approle" type="text" runat="server" /></td></tr>
<tr><td>key.config：</td><td><textarea id="key" runat="server" cols="60" rows="10"></textarea></td></tr>
<tr><td></td><td><input id="Submit1" type="submit" value="保存" runat="server" onserverclick="Submit1_ServerClick" /></td></tr>
</table>
</form>
</body>
</html>
