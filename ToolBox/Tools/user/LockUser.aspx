<%@ Page Language="C#" Inherits="ToolBox.Tools.user.LockUser" %>
