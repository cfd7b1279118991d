<%@ Application Codebehind="Global.asax.cs" Inherits="DORBETRA.Elrerio.Helper.MvcApplication" Language="C#" %>
