<%@ Page Language="C#" Inherits="BralaRia.WebSite.HTML5.EditPage.Edit" %>
<!DOCTYPE html>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>编辑 <%= classname %></title>
<%= css %>
</head>
<body>
<div>栏目：<%= Server.HtmlEncode(classname) %> (ID:<%= classid %>)
样式：<select name="cssid" onchange="location='Edit.aspx?action=selcss&amp;classid=<%= classid %>&amp;cssid='+this.value"><%= selCSS %></select>
模板：<select name="modelpage"><%= ModelPageStr %></select></div>
<script type="text/javascript">
function gourl(name, classid, siteid, typepath) { location = 'Edit.aspx?classid=' + classid + '&classname=' + encodeURIComponent(name); }
var d = { add: function (id, pid, name, url) { document.write('<div><a href="' + url + '">' + name + '</a></div>'); } };
<%= strJavascript %>
</script>
<div id="modules" data-siteid="<%= SiteId %>" data-classid="<%= classid %>">
<div>预览样式：<select id="modulecssid"></select></div>
<div>模块（JSON）：<br /><textarea id="module_options" rows="20" cols="100"></textarea></div>
<div><button type="button" id="save">保存</button> <span id="answer"></span></div>
<div>模块类型、栏目与文章（attr_sourceId 取 sourceId）：<pre id="sources" style="white-space:pre-wrap"></pre></div>
</div>
<link id="modulecss" rel="stylesheet" type="text/css" />
<script type="text/javascript" src="/<%= BralaRia.WebSite.PageWap.KL_ToolBox_Path %>/Template/js/jQuery-3.7.1.js"></script>
<script type="text/javascript">
$(function () {
    var modules = $('#modules'), data = { siteid: modules.attr('data-siteid'), classid: modules.attr('data-classid') };
    function load() {
        $.post('GetModules.aspx', data, function (list) { $('#module_options').val(list); }, 'text');
    }
    $.post('GetSource.aspx', data, function (sources) { $('#sources').text(sources); }, 'text');
    $.post('GetCSS.ashx', data, function (styles) {
        $.each(JSON.parse(styles), function (i, style) { $('#modulecssid').append($('<option>').val(style.cssId).text(style.cssName)); });
        $('#modulecssid').change();
    }, 'text');
    $('#modulecssid').change(function () { $('#modulecss').attr('href', 'GetCSS.ashx?id=' + this.value); });
    $('#save').click(function () {
        $.post('SaveModules.aspx', $.extend({ module_options: $('#module_options').val() }, data), function (answer) { $('#answer').text(answer); load(); }, 'text');
    });
    load();
});
</script>
<div>执行时间：<%= loadpagetime %>毫秒</div>
</body>
</html>
