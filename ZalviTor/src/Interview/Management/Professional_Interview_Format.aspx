<%@ Page Language="C#" MasterPageFile="~/Interview/InterviewMaster.Master" Inherits="ZalviTor.Interview.Management.Professional_Interview_Format" Title="Professional_Interview_Format" %>
<%@ Register TagPrefix="uc" TagName="ProfessionalInterview" Src="~/Resources/UIControls/ProfessionalInterview.ascx" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphEntrevistaMain" runat="server">
        <uc:ProfessionalInterview ID="ucProfessionalInterview" runat="server" />
        <asp:ImageButton ID="btnBack" runat="server" OnClick="btnBack_Click" />
</asp:Content>
