<%@ Page Language="C#" Inherits="ToolBox.Tools.ExecuteSQL.ExecuteSQL" %>
