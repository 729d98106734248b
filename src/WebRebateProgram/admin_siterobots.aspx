<%@ Page Language="C#" Inherits="WebRebateProgram.admin_siterobots" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>robots.txt</title>
</head>
<body>
<form id="form1" runat="server">
<table align="center">
<tr><td><textarea id="TextArea1" runat="server" cols="80" rows="20"></textarea></td></tr>
<tr><td><input id="Submit2" type="submit" value="保存" runat="server" onserverclick="Submit2_ServerClick" /></td></tr>
</table>
</form>
</body>
</html>
