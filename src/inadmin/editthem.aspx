<%@ Page Language="C#" Inherits="admin_editthem" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>模板</title>
</head>
<body>
<form id="form1" runat="server">
<table align="center">
<tr><td><asp:ListBox ID="ListBox1" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="ListBox1_SelectedIndexChanged" /></td></tr>
<tr><td><textarea id="TextArea1" runat="server" cols="80" rows="20"></textarea></td></tr>
<tr><td><input id="Submit1" type="submit" value="保存" runat="server" onserverclick="Submit1_ServerClick" /></td></tr>
</table>
</form>
</body>
</html>
