<%@ Page Language="C#" Inherits="ToolBox.Tools.bbs.Book_Article" %>
