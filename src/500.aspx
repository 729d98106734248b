<%@ Page Language="C#" Inherits="_500" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>500</title>
</head>
<body>
<qian81:Span ID="message" runat="server" />
</body>
</html>
