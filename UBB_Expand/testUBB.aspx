<%@ Page Language="C#" Inherits="UBB_Expand.testUBB" %>
