<%@ Page Language="C#" Inherits="ToolBox.Tools.vip.Index" %>
