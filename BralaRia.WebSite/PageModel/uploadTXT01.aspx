<%@ Page Language="C#" Inherits="BralaRia.WebSite.PageModel.uploadTXT01" %>
<!DOCTYPE html>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
<title>导入本站模板</title>
</head>
<body>
<p><%= Server.HtmlEncode(INFO) %></p>
<form id="form1" runat="server" enctype="multipart/form-data">
<p>模板文件(.pgm): <input type="file" name="pgmfile" /></p>
<p><asp:Button ID="bt_ok" runat="server" Text="导入" OnClick="bt_ok_Click" />
<asp:Button ID="bt_return" runat="server" Text="返回" OnClientClick="location.href='systemindex01.aspx';return false;" /></p>
</form>
</body>
</html>
