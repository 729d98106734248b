<%@ Page Language="C#" Inherits="info" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title><%= _infotitle %></title>
<meta name="keywords" content="<%= _infokeywords %>" />
<meta name="description" content="<%= _infodescription %>" />
</head>
<body>
<h1><qian81:Span ID="infotitle" runat="server" /></h1>
<qian81:Span ID="infostitle" runat="server" />
<qian81:Span ID="infotext" runat="server" />
</body>
</html>
