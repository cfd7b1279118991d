<%@ WebHandler Language="C#" Class="ZalviTor.Reportes.ghReportes" %>
