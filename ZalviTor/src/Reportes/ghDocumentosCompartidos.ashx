<%@ WebHandler Language="C#" Class="ZalviTor.Reportes.ghDocumentosCompartidos" %>
