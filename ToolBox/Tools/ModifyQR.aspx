<%@ Page Language="C#" Inherits="ToolBox.Tools.ModifyQR" %>
