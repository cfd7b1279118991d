<%@ WebHandler Language="C#" CodeBehind="../../DORBETRA/Elrerio/Helper/Content/Reports/ghReportes.ashx.cs" Class="DORBETRA.Elrerio.Helper.Content.Reports.ghReportes" %>
