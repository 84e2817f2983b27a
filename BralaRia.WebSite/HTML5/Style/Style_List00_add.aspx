<%@ Page Language="C#" Inherits="BralaRia.WebSite.HTML5.Style.Style_List00_add" %>
<!DOCTYPE html>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>新增系统样式</title></head>
<body>
<form method="post" action="Style_List00_add.aspx?action=add">
序号：<input type="text" name="rank" value="0" /><br />
名称：<input type="text" name="style_name" /><br />
颜色：<input type="text" name="style_color" /><br />
样式：<textarea name="style" rows="15" cols="80"></textarea><br />
<input type="submit" value="新增" />
</form>
</body>
</html>
