<%@ Page Language="C#" Inherits="BralaRia.Web.WEB.EditPage.Waiting" %>
