<%@ Page Language="C#" Inherits="BralaRia.WebSite.WEB.EditPage.EditTree" %>
<!DOCTYPE html>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>栏目</title></head>
<body>
<script type="text/javascript">
function gourl(classname, classid, siteid) { parent.location = 'Edit.aspx?classid=' + classid + '&classname=' + encodeURIComponent(classname); }
var d = { add: function (id, pid, name, url) { document.write('<div><a href="' + url + '">' + name + '</a></div>'); } };
d.add('0', '-1', '首页', 'javascript:gourl(\'首页\',\'0\',\'<%= SiteId %>\');');
<%= strJavascript %>
</script>
</body>
</html>
