<%@ Page Language="C#" Inherits="BralaRia.WebSite.HTML5.Style.Style_List" %>
<!DOCTYPE html>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>站点样式</title></head>
<body>
<form method="post" action="Style_List.aspx">
<table>
<% if (volist != null) foreach (var s in volist) { %>
<tr><td><input type="checkbox" name="checkbox" value="<%= s.ID %>" /></td><td><%= s.ID %></td><td><%= s.style_name %><%= s.style_type == 1 ? "√" : "" %></td><td><img src="showColor.aspx?sc=<%= Server.UrlEncode(s.style_color ?? "") %>" alt="" /> <%= s.style_color %></td><td><a href="modify.aspx?id=<%= s.ID %>">修改</a> <a href="SiteCssEdit.aspx?id=<%= s.ID %>">编辑CSS</a></td></tr>
<% } %>
</table>
<input type="hidden" name="action" value="" />
<input type="submit" value="删除" onclick="this.form.action.value='D_el'" />
<input type="submit" value="设为默认" onclick="this.form.action.value='setDefault'" />
<a href="add.aspx">新增</a> <a href="Style_List00.aspx" target="_blank">导入系统CSS样式</a>
</form>
</body>
</html>
