<%@ Page Language="C#" Inherits="ToolBox.Tools.HeadImg.HeadImg" %>
