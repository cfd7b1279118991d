<%@ Page Language="C#" MasterPageFile="~/Interview/InterviewMaster.Master" Inherits="DORBETRA.Olympus.Application.Interview.Interview_Questionnaire" Title="Interview_Questionnaire" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphEntrevistaMain" runat="server">

</asp:Content>
