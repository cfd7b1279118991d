<%@ WebHandler Language="C#" Class="ZalviTor.Reportes.ghEstadistico" %>
