<%@ Page Language="C#" Inherits="ToolBox.Tools.user.UserData" %>
