<%@ Page Language="C#" Inherits="BralaRia.WebSite.PageModel.ShowVer01" %>
<!DOCTYPE html>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
<title>设置版本</title>
</head>
<body>
<p><%= INFO %></p>
<form method="post" action="ShowVer.aspx?action=go">
<input type="hidden" name="toid" value="<%= Server.HtmlEncode(toid) %>" />
版本: <input type="text" name="ver" value="v3" maxlength="2" />
<input type="submit" value="确定" />
</form>
</body>
</html>
