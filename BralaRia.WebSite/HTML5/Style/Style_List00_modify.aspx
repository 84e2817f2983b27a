<%@ Page Language="C#" Inherits="BralaRia.WebSite.HTML5.Style.Style_List00_modify" %>
<!DOCTYPE html>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>修改系统样式</title></head>
<body>
<form method="post" action="Style_List00_modify.aspx?action=modify&amp;id=<%= strVo.ID %>">
<input type="hidden" name="id" value="<%= strVo.ID %>" />
<input type="hidden" name="style_type" value="<%= strVo.style_type %>" />
序号：<input type="text" name="rank" value="<%= strVo.rank %>" /><br />
名称：<input type="text" name="style_name" value="<%= Server.HtmlEncode(strVo.style_name ?? "") %>" /><br />
颜色：<input type="text" name="style_color" value="<%= Server.HtmlEncode(strVo.style_color ?? "") %>" /><br />
样式：<textarea name="style" rows="15" cols="80"><%= Server.HtmlEncode(strVo.style ?? "") %></textarea><br />
<input type="submit" value="修改" />
</form>
</body>
</html>
