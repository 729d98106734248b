<%@ Page Language="C#" Inherits="admin_addproduct" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>添加商品</title>
</head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
<table align="center">
<tr><td>商品名称：</td><td><input id="productname" type="text" runat="server" /></td></tr>
<tr><td>会员：</td><td><input id="username" type="text" runat="server" /></td></tr>
<tr><td>会员单位：</td><td><asp:DropDownList ID="userhot" runat="server" /></td></tr>
<tr><td>价格：</td><td><input id="productprice" type="text" runat="server" /></td></tr>
<tr><td>数量：</td><td><input id="productsum" type="text" runat="server" /></td></tr>
<tr><td>店铺地址：</td><td><input id="shopurl" type="text" runat="server" /></td></tr>
<tr><td>商品地址：</td><td><input id="producturl" type="text" runat="server" /></td></tr>
<tr><td>说明：</td><td><asp:TextBox ID="producttext" runat="server" TextMode="MultiLine" /></td></tr>
<tr><td>图片：</td><td><input id="productpic" type="file" runat="server" /> <qian81:Span ID="message" runat="server" /></td></tr>
<tr><td></td><td><input id="Submit1" type="submit" value="添加" runat="server" onserverclick="Submit1_ServerClick" /></td></tr>
</table>
</form>
</body>
</html>
