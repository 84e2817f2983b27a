<%@ Page Language="C#" Inherits="ToolBox.Tools.vip.Admin" %>
