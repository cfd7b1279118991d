<%@ WebHandler Language="C#" Class="ZalviTor.Reportes.ghEvaluacionEntrevista" %>
