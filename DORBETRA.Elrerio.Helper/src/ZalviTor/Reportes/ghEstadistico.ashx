<%@ WebHandler Language="C#" CodeBehind="ghEstadistico.ashx.cs" Class="ZalviTor.Reportes.ghEstadistico" %>
