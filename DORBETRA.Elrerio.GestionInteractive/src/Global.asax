<%@ Application Codebehind="Global.asax.cs" Inherits="DORBETRA.Elrerio.GestionInteractive.MvcApplication" Language="C#" %>
