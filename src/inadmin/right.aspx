<%@ Page Language="C#" Inherits="admin_right" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>管理首页</title>
</head>
<body>
<form id="form1" runat="server">
<p><qian81:Span ID="infocount" runat="server" /></p>
<p><qian81:Span ID="todayinfo" runat="server" /></p>
<p><qian81:Span ID="quaravio" runat="server" /></p>
</form>
</body>
</html>
