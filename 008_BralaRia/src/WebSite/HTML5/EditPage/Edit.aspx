<%@ Page Language="C#" Inherits="BralaRia.WebSite.HTML5.EditPage.Edit" %>
<!DOCTYPE html>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>编辑 <%= classname %></title>
<%= css %>
</head>
<body>
<div>栏目：<%= Server.HtmlEncode(classname) %> (ID:<%= classid %>)
样式：<select name="cssid" onchange="location='Edit.aspx?action=selcss&amp;classid=<%= classid %>&amp;cssid='+this.value"><%= selCSS %></select>
模板：<select name="modelpage"><%= ModelPageStr %></select></div>
<script type="text/javascript">
function gourl(name, classid, siteid, typepath) { location = 'Edit.aspx?classid=' + classid + '&classname=' + encodeURIComponent(name); }
var d = { add: function (id, pid, name, url) { document.write('<div><a href="' + url + '">' + name + '</a></div>'); } };
<%= strJavascript %>
</script>
<div id="modules" data-siteid="<%= SiteId %>" data-classid="<%= classid %>"></div>
<div>执行时间：<%= loadpagetime %>毫秒</div>
</body>
</html>
