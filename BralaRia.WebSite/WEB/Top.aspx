<%@ Page Language="C#" Inherits="BralaRia.WebSite.WEB.Top" %>
<!DOCTYPE html>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>WEB</title></head>
<body>
<a href="EditPage/Edit.aspx?classid=0" target="main">首页编辑</a> |
<a href="Style/Style_List.aspx" target="main">网站样式</a> |
<a href="Style/Style_List00.aspx" target="main">系统样式</a> |
<a href="ModelFunction/systemindex01.aspx" target="main">我的模块</a> |
<a href="ModelFunction/systemindex.aspx" target="main">系统模块</a> |
<a href="ModelPagetion/systemindex.aspx" target="main">网页模板</a>
</body>
</html>
