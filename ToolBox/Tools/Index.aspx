<%@ Page Language="C#" Inherits="ToolBox.Tools.Index" %>
