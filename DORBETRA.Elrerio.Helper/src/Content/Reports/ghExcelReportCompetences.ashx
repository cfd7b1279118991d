<%@ WebHandler Language="C#" CodeBehind="../../DORBETRA/Elrerio/Helper/Content/Reports/ghExcelReportCompetences.ashx.cs" Class="DORBETRA.Elrerio.Helper.Content.Reports.ghExcelReportCompetences" %>
