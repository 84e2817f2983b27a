<%@ Page Language="C#" Inherits="BralaRia.WebSite.HTML5.Top" %>
<!DOCTYPE html>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>HTML5</title></head>
<body>
<div><%= strTitle %> | <a href="EditPage/Edit.aspx" target="main">页面编辑</a> | <a href="Style/Style_List.aspx" target="main">样式</a> | <a href="ModelPage/systemindex.aspx" target="main">页面模板</a> | <a href="ModelSite/systemindex01.aspx" target="main">网站模板</a> | <%= GetDomainName() %></div>
</body>
</html>
