<%@ WebHandler Language="C#" Class="ZalviTor.Reportes.ghEntrevistaProfesional" %>
