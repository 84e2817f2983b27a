<%@ Page Language="C#" Inherits="BralaRia.WebSite.HTML5.Style.Style_List00" %>
<!DOCTYPE html>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>系统样式</title></head>
<body>
<form method="post" action="Style_List00.aspx">
<table>
<% if (volist != null) foreach (var s in volist) { %>
<tr><td><input type="checkbox" name="checkbox" value="<%= s.ID %>" /></td><td><%= s.ID %></td><td><%= s.style_name %><%= s.style_type == 1 ? "√" : "" %></td><td><img src="showColor.aspx?sc=<%= Server.UrlEncode(s.style_color ?? "") %>" alt="" /> <%= s.style_color %></td><td><a href="Style_List00_modify.aspx?id=<%= s.ID %>">修改</a></td></tr>
<% } %>
</table>
<input type="hidden" name="action" value="" />
<input type="submit" value="删除" onclick="this.form.action.value='D_el'" />
<input type="submit" value="设为默认" onclick="this.form.action.value='setDefault'" />
<input type="submit" value="导入" onclick="this.form.action.value='daoRu'" /> <a href="Style_List00_add.aspx">新增</a>
</form>
</body>
</html>
