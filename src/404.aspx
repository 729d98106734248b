<%@ Page Language="C#" Inherits="_404" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
<meta charset="utf-8" />
<title>404</title>
</head>
<body>
<form id="form1" runat="server">
<asp:Label ID="message" runat="server" />
</form>
</body>
</html>
