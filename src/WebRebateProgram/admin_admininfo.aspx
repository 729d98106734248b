<%@ Page Language="C#" Inherits="WebRebateProgram.admin_admininfo" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>信息管理</title>
</head>
<body>
<form id="form1" runat="server">
<table align="center">
<asp:Repeater ID="Repeater1" runat="server" OnItemCreated="Repeater1_ItemCreated">
<ItemTemplate>
<tr><td><input id="select" type="checkbox" runat="server" /><input id="id" type="hidden" runat="server" value='<%# Eval("id") %>' /><qian81:Span ID="text" runat="server" /></td><td><qian81:Span ID="bt" runat="server" /></td><td><qian81:Span ID="date" runat="server" /></td><td><qian81:Span ID="time" runat="server" /></td></tr>
</ItemTemplate>
</asp:Repeater>
<tr><td colspan="4"><qian81:Span ID="fenye" runat="server" /></td></tr>
<tr><td colspan="4"><input id="Submit2" type="submit" value="删除" runat="server" onserverclick="Submit2_ServerClick" /></td></tr>
</table>
</form>
</body>
</html>
