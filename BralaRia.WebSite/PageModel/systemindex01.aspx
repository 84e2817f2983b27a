<%@ Page Language="C#" Inherits="BralaRia.WebSite.PageModel.systemindex01" %>
<%@ Register Assembly="Wuqi.Webdiyer" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
<title>本站页面模板分类</title>
</head>
<body>
<div>
<a href="systemindex01_list.aspx">所有页面</a> | <a href="systemmodel01.aspx">分类管理</a> | <a href="PublicClass00.aspx">从系统模板复制</a> | <a href="uploadTXT01.aspx">导入模板</a>
</div>
<form id="form1" runat="server">
<p><%= Server.HtmlEncode(strCommandResult) %></p>
<p><asp:Button ID="bt_find" runat="server" Text="刷新" OnClick="bt_find_Click" />
<asp:Button ID="bt_New" runat="server" Text="新建页面" OnClick="bt_New_Click" /></p>
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="False" AllowSorting="True" OnSortCommand="DataGrid1_SortCommand">
<Columns>
<asp:BoundColumn DataField="typeid" HeaderText="ID" SortExpression="typeid" />
<asp:TemplateColumn HeaderText="分类名称" SortExpression="typename"><ItemTemplate><a href="systemindex01_list.aspx?typeid=<%# Eval("typeid") %>"><%# Eval("typename") %></a></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="rank" HeaderText="序号" SortExpression="rank" />
<asp:TemplateColumn HeaderText="状态"><ItemTemplate><%# GetShowMywap_PageModel(Eval("typeid").ToString()) %></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="操作"><ItemTemplate><a href="systemindex01.aspx?CommandType=dook&amp;typeid=<%# Eval("typeid") %>">全部启用</a> <a href="systemindex01.aspx?CommandType=dono&amp;typeid=<%# Eval("typeid") %>">全部停用</a> <a href="systemindex01.aspx?CommandType=toexcel&amp;typeid=<%# Eval("typeid") %>">导出</a></ItemTemplate></asp:TemplateColumn>
</Columns>
</asp:DataGrid>
<webdiyer:AspNetPager ID="AspNetPager1" runat="server" OnPageChanged="AspNetPager1_PageChanged" />
<p>转到第 <asp:TextBox ID="tb_page" runat="server" Columns="3" /> 页, 每页 <asp:TextBox ID="tb_pagecount" runat="server" Columns="3" /> 条
<asp:Button ID="bt_go" runat="server" Text="转到" OnClick="bt_go_Click" /></p>
</form>
</body>
</html>
