<%@ Application Inherits="ZalviTor.Global" Language="C#" %>
