<%@ WebHandler Language="C#" Class="ZalviTor.Reportes.ghListado" %>
