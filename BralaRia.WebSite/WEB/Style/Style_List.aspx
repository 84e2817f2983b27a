<%@ Page Language="C#" Inherits="BralaRia.WebSite.WEB.Style.Style_List" %>
<!DOCTYPE html>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>网站样式</title></head>
<body>
<a href="add.aspx">新增样式</a> | <a href="SiteCssEdit.aspx">编辑站点样式</a> | <a href="Style_List00.aspx" target="_blank">从系统样式导入</a> | <a href="daoRu.aspx">粘贴导入</a>
<form method="post" action="Style_List.aspx">
<table>
<% if (volist != null) foreach (BralaRia.ClassManager.Model.wap3_style_Model m in volist) { %>
<tr><td><input type="checkbox" name="checkbox" value="<%= m.ID %>" /></td><td><%= m.rank %></td>
<td><img src="showColor.aspx?sc=<%= Server.UrlEncode(m.style_color) %>" alt="" /> <%= m.style_name %><%= m.style_type == 1 ? "√" : "" %></td>
<td><a href="modify.aspx?id=<%= m.ID %>">修改</a></td></tr>
<% } %>
</table>
<input type="submit" value="设为默认" onclick="this.form.action='Style_List.aspx?action=setDefault'" />
<input type="submit" value="删除" onclick="this.form.action='Style_List.aspx?action=D_el'" />
</form>
</body>
</html>
