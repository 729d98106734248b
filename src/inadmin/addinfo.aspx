<%@ Page Language="C#" Inherits="admin_addinfo" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>添加文章</title>
</head>
<body>
<form id="form1" runat="server">
<table align="center">
<tr><td>标题：</td><td><input id="infotitle" type="text" runat="server" /></td></tr>
<tr><td>栏目：</td><td><asp:DropDownList ID="classid" runat="server" /></td></tr>
<tr><td>关键字：</td><td><input id="infokeywords" type="text" runat="server" /></td></tr>
<tr><td>描述：</td><td><textarea id="infodescription" runat="server"></textarea></td></tr>
<tr><td>内容：</td><td><asp:TextBox ID="infotext" runat="server" TextMode="MultiLine" /></td></tr>
<tr><td>日期：</td><td><input id="infotime" type="text" runat="server" /></td></tr>
<tr><td></td><td><input id="Submit1" type="submit" value="添加" runat="server" onserverclick="Submit1_ServerClick" /> <asp:Label ID="message" runat="server" /></td></tr>
</table>
</form>
</body>
</html>
