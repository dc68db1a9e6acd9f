<%@ Application Codebehind="Global.asax.cs" Inherits="NorleLin.Global" Language="C#" %>
