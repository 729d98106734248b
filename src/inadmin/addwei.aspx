<%@ Page Language="C#" Inherits="admin_addwei" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>关键词</title>
</head>
<body>
<form id="form1" runat="server">
<table align="center">
<tr><td>tkeywords：</td><td><textarea id="tkeywords" runat="server" cols="80" rows="5"></textarea></td></tr>
<tr><td>ikeywords：</td><td><textarea id="ikeywords" runat="server" cols="80" rows="5"></textarea></td></tr>
<tr><td></td><td><input id="Submit1" type="submit" value="保存" runat="server" onserverclick="Submit1_ServerClick" /></td></tr>
</table>
</form>
</body>
</html>
