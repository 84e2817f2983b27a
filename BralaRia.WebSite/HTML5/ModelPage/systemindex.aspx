<%@ Page Language="C#" Inherits="BralaRia.WebSite.HTML5.ModelPage.systemindex" %>
<%@ Register Assembly="Wuqi.Webdiyer" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>页面模板</title></head>
<body>
<form id="form1" runat="server">
<script type="text/javascript">
function gourl(typeid, a, b) { location = '/HTML5/ModelPagetion/EditSysPage.aspx?typeid=' + typeid; }
var d = { add: function (id, pid, name, url) { document.write('<div><a href="' + url + '">' + name + '</a></div>'); } };
<%= strJavascript %>
</script>
<webdiyer:AspNetPager ID="AspNetPager1" runat="server" />
</form>
</body>
</html>
