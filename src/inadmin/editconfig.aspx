<%@ Page Language="C#" Inherits="admin_editconfig" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>网站设置</title>
<script type="text/javascript">function ValiDatorForm() { return true; }</script>
</head>
<body>
<form id="form1" runat="server">
<table align="center">
<tr><td>网站名称：</td><td><input id="website" type="text" runat="server" /></td></tr>
<tr><td>网站域名：</td><td><input id="weburl" type="text" runat="server" /></td></tr>
<tr><td>标题：</td><td><input id="defaulttitle" type="text" runat="server" /></td></tr>
<tr><td>关键词：</td><td><input id="defaultkeywords" type="text" runat="server" /></td></tr>
<tr><td>描述：</td><td><textarea id="defaultdescription" runat="server" cols="60" rows="3"></textarea></td></tr>
<tr><td>数据库：</td><td><input id="conn" type="text" runat="server" /></td></tr>
<tr><td>信息用户：</td><td><input id="infouser" type="text" runat="server" /></td></tr>
<tr><td>图片类型：</td><td><input id="upimagetype" type="text" runat="server" /></td></tr>
<tr><td>图片大小：</td><td><input id="upimagesize" type="text" runat="server" /></td></tr>
<tr><td>皮肤：</td><td><asp:ListBox ID="skin" runat="server" Rows="3" /></td></tr>
<tr><td>统计代码：</td><td><textarea id="tongji" runat="server" cols="60" rows="5"></textarea></td></tr>
<tr><td></td><td><input id="Submit1" type="submit" value="保存" runat="server" onserverclick="Submit1_ServerClick" /></td></tr>
</table>
</form>
</body>
</html>
