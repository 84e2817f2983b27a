<%@ Page Language="C#" Inherits="BralaRia.WebSite.WEB.Style.daoRu" %>
<!DOCTYPE html>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>导入样式</title></head>
<body>
<form method="post" action="Style_List.aspx?action=daoRu">
序号：<input type="text" name="rank" value="0" /> 颜色：<input type="text" name="style_color" value="" /> 名称：<input type="text" name="style_name" value="" /><br />
样式：<textarea name="style" rows="15" cols="80"></textarea><br />
<input type="submit" value="导入" />
</form>
</body>
</html>
