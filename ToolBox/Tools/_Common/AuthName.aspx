<%@ Page Language="C#" Inherits="ToolBox.Tools._Common.AuthName" %>
