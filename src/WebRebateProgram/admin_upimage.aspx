<%@ Page Language="C#" Inherits="WebRebateProgram.admin_upimage" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
<meta charset="utf-8" />
<title>图片与样式</title>
</head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
<table align="center">
<tr><td><input id="File1" type="file" runat="server" /> <input id="Submit1" type="submit" value="上传" runat="server" onserverclick="Submit1_ServerClick" /></td></tr>
<tr><td><asp:ListBox ID="ListBox1" runat="server" Rows="8" /> <input id="Submit3" type="submit" value="删除" runat="server" onserverclick="Submit3_ServerClick" /></td></tr>
<tr><td><textarea id="jscode" runat="server" cols="80" rows="20"></textarea></td></tr>
<tr><td><input id="Submit2" type="submit" value="保存" runat="server" onserverclick="Submit2_ServerClick" /></td></tr>
</table>
</form>
</body>
</html>
