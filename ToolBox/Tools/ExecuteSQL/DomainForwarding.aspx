<%@ Page Language="C#" Inherits="ToolBox.Tools.DomainForwarding.DomainForwarding" %>
