<%@ Page Language="C#" Inherits="BralaRia.WebSite.WEB.ModelFunction.EditMyFunc" %>
<!DOCTYPE html>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>我的单独模块</title>
<style type="text/css"><%= css %></style>
<script type="text/javascript"><%= INFO %></script>
</head>
<body>
<form method="post" action="?action=save&amp;id=<%= Server.UrlEncode(id) %>">
标题：<input type="text" name="title" value="<%= Server.HtmlEncode(title ?? "") %>" />
分类：<select name="typeid"><%= selecthtml %></select>
样式：<select name="cssid" onchange="location='?action=selcss&amp;id=<%= Server.UrlEncode(id) %>&amp;cssid='+this.value"><%= selCSS %></select><br />
<%= sb %>
<textarea id="content" name="content" rows="20" cols="100"><%= Server.HtmlEncode(content ?? "") %></textarea><br />
<input type="submit" value="保存" /> <a href="/WEB/ModelFunction/systemindex01.aspx?typeid=<%= typeid %>">返回</a>
</form>
</body>
</html>
