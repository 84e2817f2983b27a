<%@ Page Language="C#" Inherits="BralaRia.WebSite.WEB.Style.SiteCssEdit" %>
<!DOCTYPE html>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title><%= strName %></title></head>
<body>
<% if (strCommandResult == "1") { %><script type="text/javascript">alert('保存成功！');</script><% } %>
<form id="form1" runat="server">
<input type="hidden" name="action" value="<%= strAction %>" />
名称：<input type="text" name="style_name" value="<%= Server.HtmlEncode(strStyle_Name) %>" /><br />
<textarea name="SiteCss" rows="20" cols="100"><%= Server.HtmlEncode(strSiteCss) %></textarea><br />
<input type="submit" value="保存" />
</form>
</body>
</html>
