<%@ WebHandler Language="C#" Class="ZalviTor.Reportes.ghIndicadoresCorporativo" %>
