<%@ Application Codebehind="Global.asax.cs" Inherits="ZK.Service.WebApiApplication" Language="C#" %>
