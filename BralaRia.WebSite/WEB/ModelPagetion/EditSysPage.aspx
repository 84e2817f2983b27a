<%@ Page Language="C#" Inherits="BralaRia.WebSite.WEB.ModelPagetion.EditSysPage" %>
<!DOCTYPE html>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>网页模板</title>
<style type="text/css"><%= css %></style>
<script type="text/javascript"><%= INFO %></script>
</head>
<body>
<form method="post" action="?action=save&amp;id=<%= Server.UrlEncode(id) %>">
标题：<input type="text" name="title" value="<%= Server.HtmlEncode(title ?? "") %>" />
分类：<select name="typeid"><%= selecthtml %></select>
样式：<select name="cssid" onchange="location='?id=<%= Server.UrlEncode(id) %>&amp;typeid=<%= typeid %>&amp;cssid='+this.value"><%= selCSS %></select><br />
<%= sb %>
<textarea id="content" name="content" rows="20" cols="100"><%= Server.HtmlEncode(content ?? "") %></textarea><br />
配置：<textarea name="config" rows="3" cols="100"><%= Server.HtmlEncode(config ?? "") %></textarea><br />
<input type="submit" value="保存" /> <a href="/WEB/ModelPagetion/systemindex.aspx?typeid=<%= typeid %>">返回</a>
</form>
</body>
</html>
