<%@ Page Language="C#" Inherits="ToolBox.Tools.svip.Admin" %>
