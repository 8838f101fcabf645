<%@ Application Codebehind="Global.asax.cs" Inherits="ValneRo.Web.MvcApplication" Language="C#" %>
