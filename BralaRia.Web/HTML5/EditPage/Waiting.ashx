<%@ WebHandler Language="C#" Class="BralaRia.Web.HTML5.EditPage.Waiting" %>
