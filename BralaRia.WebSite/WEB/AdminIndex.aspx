<%@ Page Language="C#" Inherits="BralaRia.WebSite.WEB.AdminIndex" %>
<!DOCTYPE html>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
<title><%= strIndexTitle %></title>
</head>
<frameset rows="60,*">
<frame name="top" src="Top.aspx" />
<frame name="main" src="PageDown.aspx" />
</frameset>
</html>
