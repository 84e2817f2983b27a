<%@ Page Language="C#" Inherits="BralaRia.WebSite.HTML5.EditPage.ShowClass" %>
<!DOCTYPE html>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>同类栏目</title></head>
<body>
<script type="text/javascript">
function addclassname(id) { var ids = [], c = document.getElementsByName('chkSelect'); for (var i = 0; i < c.length; i++) if (c[i].checked) ids.push(c[i].value); if (window.opener) window.opener.document.getElementsByName('needclassid')[0].value = ids.join(','); }
var d = { add: function (id, pid, name, url) { document.write('<div>' + name + '</div>'); } };
<%= strJavascript %>
</script>
</body>
</html>
