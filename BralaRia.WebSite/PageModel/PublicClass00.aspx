<%@ Page Language="C#" Inherits="BralaRia.WebSite.PageModel.ShowClass" %>
<!DOCTYPE html>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
<title>从系统模板复制</title>
</head>
<body>
<p><%= INFO %></p>
<form method="post" action="PublicClass00.aspx?action=go">
<%= sb %>
<input type="submit" value="复制到本站" />
</form>
<p><a href="systemindex01.aspx">返回</a></p>
</body>
</html>
