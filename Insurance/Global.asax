<%@ Application Codebehind="Global.asax.cs" Inherits="Insurance.WebApiApplication" Language="C#" %>
