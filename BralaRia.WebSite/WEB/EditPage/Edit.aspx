<%@ Page Language="C#" Inherits="BralaRia.WebSite.WEB.EditPage.Edit" %>
<!DOCTYPE html>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>编辑 <%= classname %></title>
<style type="text/css"><%= css %></style>
<script type="text/javascript"><%= INFO %></script>
</head>
<body>
<form method="post" action="Edit.aspx?action=save&amp;classid=<%= classid %>&amp;classname=<%= Server.UrlEncode(classname) %>&amp;vertype=<%= vertype %>">
<div>栏目：<%= Server.HtmlEncode(classname) %> (ID:<%= classid %>)
版本：<a href="Edit.aspx?classid=<%= classid %>&amp;vertype=3_2">3_2</a> <a href="Edit.aspx?classid=<%= classid %>&amp;vertype=3_3">3_3</a> <a href="Edit.aspx?classid=<%= classid %>&amp;vertype=4_2">4_2</a> <a href="Edit.aspx?classid=<%= classid %>&amp;vertype=4_3">4_3</a>
样式：<select name="cssid" onchange="location='Edit.aspx?action=selcss&amp;classid=<%= classid %>&amp;vertype=<%= vertype %>&amp;cssid='+this.value"><%= selCSS %></select></div>
<%= sb %>
<textarea id="content" name="content" rows="20" cols="100"><%= Server.HtmlEncode(content ?? "") %></textarea><br />
配置：<textarea name="config" rows="3" cols="100"><%= Server.HtmlEncode(config ?? "") %></textarea><br />
<input type="checkbox" name="updateall" value="yes" />应用到同类栏目：<input type="text" name="needclassid" value="" />
<a href="ShowClass.aspx?classid=<%= classid %>" target="_blank">选择栏目</a><br />
<input type="submit" value="保存" />
</form>
<div>执行时间：<%= loadpagetime %>毫秒</div>
</body>
</html>
