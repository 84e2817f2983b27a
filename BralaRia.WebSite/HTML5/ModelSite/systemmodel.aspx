<%@ Page Language="C#" Inherits="BralaRia.WebSite.HTML5.ModelSite.systemmodel" %>
<%@ Register Assembly="Wuqi.Webdiyer" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>分类管理</title></head>
<body>
<form id="form1" runat="server">
<div>分类名称：<asp:TextBox ID="tb_typename" runat="server" /> 序号：<asp:TextBox ID="tb_rank" runat="server" />
<asp:Button ID="bt_save" runat="server" Text="保存" OnClick="bt_save_Click" /> <asp:Button ID="bt_return" runat="server" Text="返回" OnClick="bt_return_Click" /></div>
<asp:DataList ID="DataList1" runat="server" DataKeyField="typeid" OnEditCommand="DataList1_EditCommand" OnCancelCommand="DataList1_CancelCommand" OnDeleteCommand="DataList1_DeleteCommand" OnUpdateCommand="DataList1_UpdateCommand" OnItemCommand="DataList1_ItemCommand">
<ItemTemplate><%# Eval("typeid") %> <%# Eval("typename") %> <%# Eval("rank") %>
<asp:Button ID="bt_Edit" runat="server" CommandName="Edit" Text="修改" /> <asp:Button ID="bt_Del" runat="server" CommandName="Delete" Text="删除" /></ItemTemplate>
<EditItemTemplate><%# Eval("typeid") %> <asp:TextBox ID="txttypename" runat="server" Text='<%# Eval("typename") %>' /> <asp:TextBox ID="txtrank" runat="server" Text='<%# Eval("rank") %>' />
<asp:Button ID="bt_Update" runat="server" CommandName="Update" Text="保存" /> <asp:Button ID="bt_Cancel" runat="server" CommandName="Cancel" Text="取消" /></EditItemTemplate>
</asp:DataList>
<webdiyer:AspNetPager ID="AspNetPager1" runat="server" OnPageChanged="AspNetPager1_PageChanged" />
</form>
</body>
</html>
