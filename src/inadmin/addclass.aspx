<%@ Page Language="C#" Inherits="admin_addclass" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>增加栏目</title>
</head>
<body>
<form id="form1" runat="server">
<table align="center">
<tr><td>上级栏目：</td><td><asp:DropDownList ID="classid" runat="server" onchange="document.getElementById('classfather').value=this.value" /> <input id="classfather" type="text" value="0" runat="server" /></td></tr>
<tr><td>栏目名称：</td><td><input id="classname" type="text" runat="server" /></td></tr>
<tr><td>关键字：</td><td><input id="classkeywords" type="text" runat="server" /></td></tr>
<tr><td>描述：</td><td><textarea id="classdescription" runat="server"></textarea></td></tr>
<tr><td></td><td><input id="Submit1" type="submit" value="增加" runat="server" onserverclick="Submit1_ServerClick" /></td></tr>
</table>
</form>
</body>
</html>
