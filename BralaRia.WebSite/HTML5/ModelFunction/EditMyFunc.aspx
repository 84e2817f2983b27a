<%@ Page Language="C#" Inherits="BralaRia.WebSite.HTML5.ModelFunction.EditMyFunc" %>
<!DOCTYPE html>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>我的单独模块</title>
<%= css %>
<script type="text/javascript"><%= INFO %></script>
</head>
<body>
<form method="post" action="EditMyFunc.aspx?action=save&amp;id=<%= id %>">
<div>标题：<input type="text" name="title" value="<%= Server.HtmlEncode(title ?? "") %>" />
分类：<select name="typeid"><%= selecthtml %></select>
样式：<select name="cssid" onchange="location='EditMyFunc.aspx?action=selcss&amp;id=<%= id %>&amp;typeid=<%= typeid %>&amp;cssid='+this.value"><%= selCSS %></select></div>
<%= sb %>
<textarea id="content" name="content" rows="20" cols="100"><%= Server.HtmlEncode(content ?? "") %></textarea><br />
配置：<textarea name="config" rows="3" cols="100"><%= Server.HtmlEncode(config ?? "") %></textarea><br />
<input type="submit" value="保存" />
</form>
<div>执行时间：<%= loadpagetime %>毫秒</div>
</body>
</html>
