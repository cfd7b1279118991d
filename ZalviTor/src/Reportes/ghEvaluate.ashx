<%@ WebHandler Language="C#" Class="ZalviTor.Reportes.ghEvaluate" %>
