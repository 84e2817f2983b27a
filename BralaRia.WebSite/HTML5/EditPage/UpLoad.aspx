<%@ Page Language="C#" Inherits="BralaRia.WebSite.HTML5.EditPage.UpLoad" %>
<!DOCTYPE html>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>上传</title></head>
<body>
<form method="post" enctype="multipart/form-data" action="UpLoad.aspx?action=save&amp;PhotoUrlID=<%= Server.UrlEncode(PhotoUrlID) %>">
<input type="file" name="file1" /> <input type="submit" value="上传" />
</form>
<div>允许类型：<%= UpFileType %>；单个文件最大：<%= MaxFileSize %>KB</div>
</body>
</html>
