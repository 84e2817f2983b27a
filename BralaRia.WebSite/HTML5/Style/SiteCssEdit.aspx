<%@ Page Language="C#" Inherits="BralaRia.WebSite.HTML5.Style.SiteCssEdit" %>
<!DOCTYPE html>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title><%= strName %></title>
<script type="text/javascript">if ('<%= strCommandResult %>' == '1') { alert('保存成功！'); }</script>
</head>
<body>
<form id="form1" runat="server">
<input type="hidden" name="action" value="<%= strAction %>" />
名称：<input type="text" name="style_name" value="<%= Server.HtmlEncode(strStyle_Name ?? "") %>" /><br />
<textarea name="SiteCss" rows="20" cols="100"><%= Server.HtmlEncode(strSiteCss ?? "") %></textarea><br />
<input type="submit" value="保存" />
</form>
</body>
</html>
