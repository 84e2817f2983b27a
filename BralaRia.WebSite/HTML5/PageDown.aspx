<%@ Page Language="C#" Inherits="BralaRia.WebSite.HTML5.PageDown" %>
<!DOCTYPE html>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>HTML5</title></head>
<body><form id="form1" runat="server"></form></body>
</html>
