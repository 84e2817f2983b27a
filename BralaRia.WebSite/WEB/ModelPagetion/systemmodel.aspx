<%@ Page Language="C#" Inherits="BralaRia.WebSite.WEB.ModelPagetion.systemmodel" %>
<%@ Register Assembly="Wuqi.Webdiyer" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>分类管理</title></head>
<body>
<form id="form1" runat="server">
分类名称：<asp:TextBox ID="tb_typename" runat="server" /> 序号：<asp:TextBox ID="tb_rank" runat="server" Columns="4" />
<asp:Button ID="bt_save" runat="server" Text="新增" OnClick="bt_save_Click" /> <asp:Button ID="bt_return" runat="server" Text="返回" OnClick="bt_return_Click" />
<asp:DataList ID="DataList1" runat="server" DataKeyField="typeid" OnEditCommand="DataList1_EditCommand" OnCancelCommand="DataList1_CancelCommand" OnDeleteCommand="DataList1_DeleteCommand" OnUpdateCommand="DataList1_UpdateCommand" OnItemCommand="DataList1_ItemCommand">
<ItemTemplate><%# Eval("typeid") %> <%# Eval("typename") %> (<%# Eval("rank") %>)
<asp:Button ID="bt_Edit" runat="server" CommandName="edit" Text="修改" /> <asp:Button ID="bt_Del" runat="server" CommandName="delete" Text="删除" /></ItemTemplate>
<EditItemTemplate><asp:TextBox ID="txttypename" runat="server" Text='<%# Eval("typename") %>' /> <asp:TextBox ID="txtrank" runat="server" Columns="4" Text='<%# Eval("rank") %>' />
<asp:Button ID="bt_Update" runat="server" CommandName="update" Text="保存" /> <asp:Button ID="bt_Cancel" runat="server" CommandName="cancel" Text="取消" /></EditItemTemplate>
</asp:DataList>
<webdiyer:AspNetPager ID="AspNetPager1" runat="server" OnPageChanged="AspNetPager1_PageChanged" />
</form>
</body>
</html>
