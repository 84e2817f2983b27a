<%@ Page Language="C#" Inherits="BralaRia.WebSite.PageModel.addFunction01" %>
<!DOCTYPE html>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
<title>本站页面模板</title>
</head>
<body>
<p><%= Server.HtmlEncode(Request.QueryString["info"] ?? "") %></p>
<form id="form1" runat="server" enctype="multipart/form-data">
<p>页面名称: <asp:TextBox ID="tb_typename" runat="server" MaxLength="20" /> (以/开头为路径转换)</p>
<p>分类: <asp:DropDownList ID="ddl_type" runat="server" /></p>
<p>位置: <select name="part">
<% foreach (string[] p in new string[][] { new[] { "1", "全局顶部" }, new[] { "2", "普通栏目中部" }, new[] { "3", "全局底部" }, new[] { "4", "指定栏目顶部" }, new[] { "5", "指定栏目中部" }, new[] { "6", "指定栏目底部" } }) { %>
<option value="<%= p[0] %>"<%= p[0] == part ? " selected=\"selected\"" : "" %>><%= p[1] %></option>
<% } %>
</select>
版本: <input type="text" name="ver" value="<%= Server.HtmlEncode(ver ?? "") %>" maxlength="2" />
栏目ID: <input type="text" name="toclassid" value="<%= Server.HtmlEncode(toclassid ?? "") %>" /></p>
<p>功能: <asp:TextBox ID="tb_keys" runat="server" />
<% foreach (BralaRia.ClassManager.Model.systype_Model vo in listVo) { %><%= vo.typeid %>=<%= Server.HtmlEncode(vo.typename) %> <% } %></p>
<p>HTML代码:<br /><asp:TextBox ID="tb_remark" runat="server" TextMode="MultiLine" Rows="15" Columns="80" /></p>
<p>或上传文件(.html/.css/.js): <input type="file" name="txtfile" /> 编码: <select name="encodetxt"><option value="GB2312">GB2312</option><option value="utf-8">UTF-8</option></select></p>
<p>图片: <asp:TextBox ID="tb_imagespath" runat="server" /> 序号: <asp:TextBox ID="tb_rank" runat="server" Columns="5" /></p>
<p><asp:Button ID="bt_ok" runat="server" Text="保存" OnClick="bt_ok_Click" />
<asp:Button ID="bt_return" runat="server" Text="返回" OnClick="bt_return_Click" /></p>
</form>
</body>
</html>
