<%@ Page Language="C#" Inherits="ToolBox.search.Book_List" %>
