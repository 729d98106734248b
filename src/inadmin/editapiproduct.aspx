<%@ Page Language="C#" Inherits="admin_editapiproduct" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
<meta charset="utf-8" />
<title>生成API文件</title>
</head>
<body>
<form id="form1" runat="server">
<table align="center">
<tr><td>分类：</td><td><asp:DropDownList ID="classid" runat="server" /></td></tr>
<tr><td>页数：</td><td><input id="apipage" type="text" runat="server" /></td></tr>
<tr><td></td><td><input id="Submit1" type="submit" value="生成" runat="server" onserverclick="Submit1_ServerClick" /> <asp:Label ID="message" runat="server" /></td></tr>
</table>
</form>
</body>
</html>
