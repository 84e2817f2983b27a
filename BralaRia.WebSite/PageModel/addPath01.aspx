<%@ Page Language="C#" Inherits="BralaRia.WebSite.PageModel.addPath01" %>
<!DOCTYPE html>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
<title>本站路径转换</title>
</head>
<body>
<p><%= Server.HtmlEncode(Request.QueryString["info"] ?? "") %></p>
<form id="form1" runat="server">
<p>原路径: <asp:TextBox ID="tb_typename" runat="server" MaxLength="50" /></p>
<p>新路径: <asp:TextBox ID="tb_remark" runat="server" /></p>
<p>分类: <asp:DropDownList ID="ddl_type" runat="server" /> 序号: <asp:TextBox ID="tb_rank" runat="server" Columns="5" /></p>
<p>位置: <input type="text" name="part" value="<%= Server.HtmlEncode(part ?? "") %>" />
版本: <input type="text" name="ver" value="<%= Server.HtmlEncode(ver ?? "") %>" maxlength="2" />
栏目ID: <input type="text" name="toclassid" value="<%= Server.HtmlEncode(toclassid ?? "") %>" /></p>
<p>功能: <% foreach (BralaRia.ClassManager.Model.systype_Model vo in listVo) { %><input type="checkbox" name="fun" value="<%= vo.typeid %>"<%= (";" + keys).Contains(";" + vo.typeid + ";") ? " checked=\"checked\"" : "" %> /><%= Server.HtmlEncode(vo.typename) %> <% } %></p>
<p><asp:Button ID="bt_ok" runat="server" Text="保存" OnClick="bt_ok_Click" />
<asp:Button ID="bt_return" runat="server" Text="返回" OnClick="bt_return_Click" /></p>
</form>
</body>
</html>
