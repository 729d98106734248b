<%@ Page Language="C#" Inherits="list" %>
<%@ Register Src="ascx/list.ascx" TagName="list" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title><%= _classname %></title>
<meta name="keywords" content="<%= _classkeywords %>" />
<meta name="description" content="<%= _classdescription %>" />
</head>
<body>
<form id="form1" runat="server">
<uc1:list ID="List1" runat="server" />
<asp:Repeater ID="Repeater1" runat="server" OnItemCreated="Repeater1_ItemCreated">
<ItemTemplate>
<div class="item"><qian81:Span ID="Span1" runat="server" /></div>
</ItemTemplate>
</asp:Repeater>
<qian81:Span ID="fenye" runat="server" />
</form>
</body>
</html>
