<%@ Page Language="C#" Inherits="BralaRia.WebSite.WEB.Style.MakeCSS" %>
<!DOCTYPE html>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>生成系统样式</title></head>
<body><%= ERROR %><a href="Style_List00.aspx">系统样式</a></body>
</html>
