<%@ Page Language="C#" Inherits="ToolBox.Tools.ExpiredVIP.Reset" %>
