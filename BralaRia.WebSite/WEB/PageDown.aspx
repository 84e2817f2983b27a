<%@ Page Language="C#" Inherits="BralaRia.WebSite.WEB.PageDown" %>
<!DOCTYPE html>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>WEB</title></head>
<body><form id="form1" runat="server"></form></body>
</html>
