<%@ Page Language="C#" Inherits="ToolBox.Tools.Recovery.Recovery" %>
