<%@ WebHandler Language="C#" Class="ZalviTor.Reportes.ghReporteIntegral" %>
