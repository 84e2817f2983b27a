<%@ Page Language="C#" Inherits="BralaRia.WebSite.PageModel.systemindex01_list" %>
<%@ Register Assembly="Wuqi.Webdiyer" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
<title>本站页面模板</title>
<script type="text/javascript">
var d = { add: function (id, pid, name, url) { document.write('<a href="' + url + '">' + name + '</a><br/>'); } };
</script>
</head>
<body>
<div>
<a href="systemindex01.aspx">模板分类</a> | <a href="uploadTXT01.aspx">导入模板</a>
<div><script type="text/javascript">
<%= strJavascript %>
</script></div>
</div>
<form id="form1" runat="server">
<p>当前分类: <%= Server.HtmlEncode(pagename) %> <%= Server.HtmlEncode(strCommandResult) %></p>
<p>分类ID: <asp:TextBox ID="txt_typeid" runat="server" Columns="5" />
页面名称: <asp:TextBox ID="txt_typename" runat="server" />
<asp:Button ID="bt_find" runat="server" Text="查询" OnClick="bt_find_Click" />
<asp:Button ID="bt_New" runat="server" Text="新建" OnClick="bt_New_Click" />
<asp:Button ID="bt_excel" runat="server" Text="导出" OnClick="bt_excel_Click" /></p>
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="False" AllowSorting="True" OnSortCommand="DataGrid1_SortCommand">
<Columns>
<asp:TemplateColumn HeaderText="选择"><ItemTemplate><input type="checkbox" name="hidHangBiaoShis" value="<%# Eval("id") %>" /></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="id" HeaderText="ID" SortExpression="id" />
<asp:BoundColumn DataField="pageName" HeaderText="页面名称" SortExpression="pageName" />
<asp:TemplateColumn HeaderText="位置" SortExpression="part"><ItemTemplate><%# GetPartInfo(Eval("part").ToString()) %></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="ver" HeaderText="版本" SortExpression="ver" />
<asp:BoundColumn DataField="rank" HeaderText="序号" SortExpression="rank" />
<asp:TemplateColumn HeaderText="状态"><ItemTemplate><%# GetShowMywap_PageModel(Eval("ishidden").ToString()) %> <%# GetShowhidden(Eval("id").ToString(), Eval("ishidden").ToString()) %></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="操作"><ItemTemplate><a href="systemindex01_list.aspx?CommandType=edit&amp;hidHangBiaoShis=<%# Eval("id") %>">修改</a> <a href="ShowVer.aspx?toid=<%# Eval("id") %>">版本</a></ItemTemplate></asp:TemplateColumn>
</Columns>
</asp:DataGrid>
<p><button type="submit" name="CommandType" value="dook">启用所选</button>
<button type="submit" name="CommandType" value="dono">停用所选</button>
<button type="submit" name="CommandType" value="del" onclick="return confirm('确定删除所选的页面吗?');">删除所选</button></p>
<webdiyer:AspNetPager ID="AspNetPager1" runat="server" OnPageChanged="AspNetPager1_PageChanged" />
<p>转到第 <asp:TextBox ID="tb_page" runat="server" Columns="3" /> 页, 每页 <asp:TextBox ID="tb_pagecount" runat="server" Columns="3" /> 条
<asp:Button ID="bt_go" runat="server" Text="转到" OnClick="bt_go_Click" /></p>
</form>
</body>
</html>
