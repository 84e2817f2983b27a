<%@ Page Language="C#" Inherits="BralaRia.WebSite.HTML5.Style.daoRu" %>
