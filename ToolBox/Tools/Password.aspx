<%@ Page Language="C#" Inherits="ToolBox.Tools.Password" %>
