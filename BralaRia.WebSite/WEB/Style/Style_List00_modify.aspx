<%@ Page Language="C#" Inherits="BralaRia.WebSite.WEB.Style.Style_List00_modify" %>
<!DOCTYPE html>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>修改系统样式</title></head>
<body>
<form method="post" action="?action=modify&amp;id=<%= strVo.ID %>">
<input type="hidden" name="id" value="<%= strVo.ID %>" /><input type="hidden" name="style_type" value="<%= strVo.style_type %>" />
序号：<input type="text" name="rank" value="<%= strVo.rank %>" /><br />
颜色：<input type="text" name="style_color" value="<%= strVo.style_color %>" /><br />
名称：<input type="text" name="style_name" value="<%= strVo.style_name %>" /><br />
样式：<textarea name="style" rows="15" cols="80"><%= Server.HtmlEncode(strVo.style ?? "") %></textarea><br />
<input type="submit" value="保存" />
</form>
</body>
</html>
