<%@ Page Language="C#" Inherits="admin_default" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>后台管理</title>
</head>
<body>
<h3>后台管理</h3>
<ul>
<li><a href="/WebRebateProgram/admin_addadmin.aspx">管理员</a></li>
<li><a href="/WebRebateProgram/admin_admininfo.aspx">信息管理</a></li>
<li><a href="/WebRebateProgram/admin_left.aspx">菜单</a></li>
<li><a href="/WebRebateProgram/admin_top.aspx">当前用户 / 退出</a></li>
<li><a href="/WebRebateProgram/admin_siterobots.aspx">robots.txt</a></li>
<li><a href="/WebRebateProgram/admin_upimage.aspx">图片与样式</a></li>
<li><a href="/inadmin/addapi.aspx">API 设置</a></li>
<li><a href="/inadmin/addcaiji.aspx">采集地址</a></li>
<li><a href="/inadmin/addclass.aspx">添加栏目</a></li>
<li><a href="/inadmin/addinfo.aspx">添加文章</a></li>
<li><a href="/inadmin/addinfokeywords.aspx">关键词</a></li>
<li><a href="/inadmin/addlink.aspx">友情链接</a></li>
<li><a href="/inadmin/addproduct.aspx">添加商品</a></li>
<li><a href="/inadmin/addsearch.aspx">搜索词</a></li>
<li><a href="/inadmin/addwei.aspx">关键词模板</a></li>
<li><a href="/inadmin/caiji.aspx">采集</a></li>
<li><a href="/inadmin/autocaiji.aspx?id=1">自动采集</a></li>
<li><a href="/inadmin/editconfig.aspx">网站设置</a></li>
<li><a href="/inadmin/adminclass.aspx">管理员帐号</a></li>
<li><a href="/inadmin/adminproduct.aspx">商品管理</a></li>
<li><a href="/inadmin/backup.aspx">备份</a></li>
<li><a href="/inadmin/editapiproduct.aspx">API 商品</a></li>
<li><a href="/inadmin/editinfo.aspx?id=1">修改文章</a></li>
<li><a href="/inadmin/editproduct.aspx?id=1">修改商品</a></li>
<li><a href="/inadmin/editthem.aspx">模板</a></li>
<li><a href="/inadmin/infoad.aspx">广告</a></li>
<li><a href="/inadmin/right.aspx">统计</a></li>
<li><a href="/inadmin/siteseo.aspx">sitemap</a></li>
<li><a href="/inadmin/url.aspx">URL 设置</a></li>
</ul>
</body>
</html>
