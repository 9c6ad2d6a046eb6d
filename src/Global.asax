<%@ Application Codebehind="Global.asax.cs" Inherits="Partner.GarreLia.MvcApplication" Language="C#" %>
