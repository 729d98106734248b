<%@ Page Language="C#" Inherits="admin_backup" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>备份</title>
</head>
<body>
<form id="form1" runat="server">
<input id="Submit2" type="submit" value="备份数据库" runat="server" onserverclick="Submit2_ServerClick" />
<input id="Submit3" type="submit" value="下载备份" runat="server" onserverclick="Submit3_ServerClick" />
</form>
</body>
</html>
