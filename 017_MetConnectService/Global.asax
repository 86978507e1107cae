<%@ Application Codebehind="src/WebApiApplication.cs" Inherits="MetConnectService.WebApiApplication" Language="C#" %>
