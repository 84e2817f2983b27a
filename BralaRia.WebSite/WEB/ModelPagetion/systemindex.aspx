<%@ Page Language="C#" Inherits="BralaRia.WebSite.WEB.ModelPagetion.systemindex" %>
<%@ Register Assembly="Wuqi.Webdiyer" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>网页模板</title>
<script type="text/javascript">
function doCommand(cmd) { var ids = [], c = document.getElementsByName('chk'); for (var i = 0; i < c.length; i++) if (c[i].checked) ids.push(c[i].value); var f = document.forms[0]; f.hidHangBiaoShis.value = ids.join(','); f.CommandType.value = cmd; f.submit(); }
var d = { add: function (id, pid, name, url) { document.write('<a href="' + url + '">' + name + '</a> '); } };
</script>
</head>
<body>
<script type="text/javascript"><%= strJavascript %></script>
<form id="form1" runat="server">
<input type="hidden" name="CommandType" value="" /><input type="hidden" name="hidHangBiaoShis" value="" />
<asp:Button ID="bt_New" runat="server" Text="新增" OnClick="bt_New_Click" />
<input id="Button1" runat="server" type="button" value="删除" onclick="doCommand('del')" />
<input id="Button2" runat="server" type="button" value="编辑" onclick="doCommand('edit')" />
<asp:DropDownList ID="DropDownList2" runat="server" />
<input id="Button3" runat="server" type="button" value="转移" onclick="doCommand('tranfer')" />
<asp:TextBox ID="txtKeyword" runat="server" /> <asp:Button ID="bt_find" runat="server" Text="查询" OnClick="bt_find_Click" />
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" AllowSorting="true" OnSortCommand="DataGrid1_SortCommand">
<Columns>
<asp:TemplateColumn><ItemTemplate><input type="checkbox" name="chk" value="<%# Eval("id") %>" /></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="id" HeaderText="ID" SortExpression="id" />
<asp:BoundColumn DataField="HtmlTitle" HeaderText="标题" SortExpression="HtmlTitle" />
<asp:BoundColumn DataField="typeid" HeaderText="分类" SortExpression="typeid" />
</Columns>
</asp:DataGrid>
<webdiyer:AspNetPager ID="AspNetPager1" runat="server" OnPageChanged="AspNetPager1_PageChanged" />
转到<asp:TextBox ID="tb_page" runat="server" Columns="3" />页 每页<asp:TextBox ID="tb_pagecount" runat="server" Columns="3" />条 <asp:Button ID="bt_go" runat="server" Text="GO" OnClick="bt_go_Click" />
</form>
<div><%= strCommandResult %></div>
</body>
</html>
