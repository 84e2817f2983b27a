<%@ Page Language="C#" Inherits="BralaRia.WebSite.HTML5.Style.MakeCSS" %>
<!DOCTYPE html>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>MakeCSS</title></head>
<body><%= ERROR %></body>
</html>
