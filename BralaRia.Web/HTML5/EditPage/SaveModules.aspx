<%@ Page Language="C#" Inherits="BralaRia.Web.HTML5.EditPage.SaveModules" %>
