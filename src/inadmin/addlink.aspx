<%@ Page Language="C#" Inherits="admin_addlink" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>友情链接</title>
</head>
<body>
<form id="form1" runat="server">
<table align="center">
<tr><td><textarea id="link" runat="server" cols="80" rows="20"></textarea></td></tr>
<tr><td><input id="Submit3" type="submit" value="保存" runat="server" onserverclick="Submit3_ServerClick" /></td></tr>
</table>
</form>
</body>
</html>
