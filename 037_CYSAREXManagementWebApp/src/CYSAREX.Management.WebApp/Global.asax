<%@ Application Codebehind="Global.asax.cs" Inherits="CYSAREX.Management.WebApp.MvcApplication" Language="C#" %>
