<%@ Application Codebehind="global.asax.cs" Inherits="WebApplication1.Global" Language="C#" %>
