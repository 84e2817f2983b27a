<%@ Page Language="C#" Inherits="ToolBox.Tools.user.RegisterAnyID" %>
