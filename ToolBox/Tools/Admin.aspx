<%@ Page Language="C#" Inherits="ToolBox.Tools.Admin" %>
