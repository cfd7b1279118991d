<%@ WebHandler Language="C#" CodeBehind="../../DORBETRA/Elrerio/Helper/Content/Reports/ghEvaluate.ashx.cs" Class="DORBETRA.Elrerio.Helper.Content.Reports.ghEvaluate" %>
