<%@ Page Language="C#" Inherits="BralaRia.WebSite.WEB.Style.showColor" %>
