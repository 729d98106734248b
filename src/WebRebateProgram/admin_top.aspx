<%@ Page Language="C#" Inherits="WebRebateProgram.admin_top" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>后台管理</title>
</head>
<body>
<form id="form1" runat="server">
当前用户：<asp:Label ID="username" runat="server" />
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="退出" OnClick="ImageButton1_Click" />
</form>
</body>
</html>
