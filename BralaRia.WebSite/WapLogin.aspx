<%@ Page Language="C#" Inherits="BralaRia.WebSite.WapLogin" %>
<!DOCTYPE html>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
<meta name="viewport" content="width=device-width, initial-scale=1.0" />
<title>会员登录</title>
</head>
<body>
<h3>会员登录</h3>
<% if (ERROR != "") { %><p class="error"><%= Server.HtmlEncode(ERROR) %></p><% } %>
<form method="post" action="">
<p>网站ID: <input type="text" name="siteid" value="<%= Server.HtmlEncode(siteid) %>" /></p>
<p>ID或用户名: <input type="text" name="username" value="<%= Server.HtmlEncode(username) %>" /></p>
<p>密码: <input type="password" name="password" /></p>
<p><input type="submit" value="登录" /></p>
</form>
</body>
</html>
