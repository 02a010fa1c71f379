<%@ Application Codebehind="Global.asax.cs" Inherits="OBVARIX.Web.Global" Language="C#" %>
