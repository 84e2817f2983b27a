<%@ Page Language="C#" Inherits="BralaRia.WebSite.WEB.Style.Style_List00" %>
<!DOCTYPE html>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>系统样式</title></head>
<body>
<a href="Style_List00_add.aspx">新增系统样式</a> | <a href="MakeCSS.aspx">生成系统样式</a>
<form method="post" action="Style_List00.aspx">
<table>
<% if (volist != null) foreach (BralaRia.ClassManager.Model.wap3_style_Model m in volist) { %>
<tr><td><input type="checkbox" name="checkbox" value="<%= m.ID %>" /></td><td><%= m.rank %></td>
<td><img src="showColor.aspx?sc=<%= Server.UrlEncode(m.style_color) %>" alt="" /> <%= m.style_name %><%= m.style_type == 1 ? "√" : "" %></td>
<td><a href="Style_List00_modify.aspx?id=<%= m.ID %>">修改</a></td></tr>
<% } %>
</table>
<input type="submit" value="设为默认" onclick="this.form.action='Style_List00.aspx?action=setDefault'" />
<input type="submit" value="删除" onclick="this.form.action='Style_List00.aspx?action=D_el'" />
<input type="submit" value="导入到我的网站" onclick="this.form.action='Style_List00.aspx?action=daoRu'" />
</form>
</body>
</html>
