<%@ WebHandler Language="C#" CodeBehind="../../DORBETRA/Elrerio/Helper/Content/Reports/ghReporteIntegral.ashx.cs" Class="DORBETRA.Elrerio.Helper.Content.Reports.ghReporteIntegral" %>
