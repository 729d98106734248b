<%@ Page Language="C#" Inherits="admin_url" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>URL 设置</title>
</head>
<body>
<form id="form1" runat="server">
<table align="center">
<tr><td>后缀：</td><td><input id="url" type="text" runat="server" /></td></tr>
<tr><td>列表：</td><td><input id="list" type="text" runat="server" /></td></tr>
<tr><td>文章：</td><td><input id="news" type="text" runat="server" /></td></tr>
<tr><td>商品列表：</td><td><input id="listproduct" type="text" runat="server" /></td></tr>
<tr><td>商品：</td><td><input id="product" type="text" runat="server" /></td></tr>
<tr><td>店铺：</td><td><input id="outshop" type="text" runat="server" /></td></tr>
<tr><td>商品链接：</td><td><input id="outproduct" type="text" runat="server" /></td></tr>
<tr><td><input id="Hidden1" type="hidden" runat="server" /></td><td><input id="Submit1" type="submit" value="保存" runat="server" onserverclick="Submit1_ServerClick" /></td></tr>
</table>
</form>
</body>
</html>
