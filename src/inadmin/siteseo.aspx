<%@ Page Language="C#" Inherits="admin_siteseo" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
<meta charset="utf-8" />
<title>sitemap</title>
</head>
<body>
<form id="form1" runat="server">
<table align="center">
<tr><td><input id="Submit1" type="submit" value="生成 sitemap.xml" runat="server" onserverclick="Submit1_ServerClick" /></td></tr>
</table>
</form>
</body>
</html>
