<%@ Page Language="C#" Inherits="WebRebateProgram.admin_left" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>菜单</title>
</head>
<body>
<ul>
<li><a href="/inadmin/default.aspx">后台首页</a></li>
<li><a href="admin_addadmin.aspx">管理员</a></li>
<li><a href="admin_admininfo.aspx">信息管理</a></li>
<li><a href="admin_siterobots.aspx">robots.txt</a></li>
<li><a href="admin_upimage.aspx">图片与样式</a></li>
<li><a href="admin_top.aspx">退出</a></li>
</ul>
</body>
</html>
