<%@ Page Language="C#" Inherits="admin_caiji" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>采集</title>
</head>
<body>
<form id="form1" runat="server">
<table align="center">
<tr><td>采集点：</td><td><asp:DropDownList ID="iurl" runat="server" AutoPostBack="true" OnSelectedIndexChanged="iurl_SelectedIndexChanged" /></td></tr>
<tr><td>列表URL：</td><td><input id="url" type="text" runat="server" /></td></tr>
<tr><td>采集关键词：</td><td><input id="ikeywords" type="text" runat="server" /></td></tr>
<tr><td>分类：</td><td><asp:DropDownList ID="classid" runat="server" /></td></tr>
<tr><td>编码：</td><td><asp:RadioButtonList ID="bianma" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="GB2312">GB2312</asp:ListItem><asp:ListItem Value="UTF-8" Selected="True">UTF-8</asp:ListItem></asp:RadioButtonList></td></tr>
<tr><td>文章标题：</td><td>开始<input id="t1" type="text" runat="server" /> 结束<input id="t2" type="text" runat="server" /></td></tr>
<tr><td>关键词：</td><td>开始<input id="k1" type="text" runat="server" /> 结束<input id="k2" type="text" runat="server" /></td></tr>
<tr><td>描述：</td><td>开始<input id="s1" type="text" runat="server" /> 结束<input id="s2" type="text" runat="server" /></td></tr>
<tr><td>正文：</td><td>开始<textarea id="n1" runat="server"></textarea> 结束<textarea id="n2" runat="server"></textarea></td></tr>
<tr><td>过滤：</td><td><textarea id="lv" runat="server"></textarea></td></tr>
<tr><td>方式：</td><td><asp:RadioButtonList ID="htmlor" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="采集HTML首页本站摘要">采集HTML首页本站摘要</asp:ListItem><asp:ListItem Value="采集正文" Selected="True">采集正文</asp:ListItem></asp:RadioButtonList></td></tr>
<tr><td>标签：</td><td><asp:CheckBoxList ID="infokeys" runat="server" RepeatDirection="Horizontal" /></td></tr>
<tr><td>时间：</td><td><input id="infotime" type="text" runat="server" /></td></tr>
<tr><td></td><td><input id="xuan" type="checkbox" runat="server" />保存采集点 <input id="Submit1" type="submit" value="保存/预览" runat="server" onserverclick="Submit1_ServerClick" /> <input id="Submit2" type="submit" value="采集入库" runat="server" onserverclick="Submit2_ServerClick" /></td></tr>
</table>
<input id="webinfo" type="hidden" runat="server" />
<input id="idinfo" type="hidden" runat="server" />
<asp:Panel ID="Panel1" runat="server">
<table align="center">
<tr><td>标题：</td><td><input id="infotitle" type="text" runat="server" /></td></tr>
<tr><td>关键词：</td><td><input id="infokeywords" type="text" runat="server" /></td></tr>
<tr><td>描述：</td><td><textarea id="infodescription" runat="server"></textarea></td></tr>
<tr><td>正文：</td><td><asp:TextBox ID="infotext" runat="server" TextMode="MultiLine" /></td></tr>
</table>
</asp:Panel>
</form>
</body>
</html>
