<%@ Application Codebehind="src/WebApiApplication.cs" Inherits="MetConnect.WebApiApplication" Language="C#" %>
