<%@ Control Language="C#" Inherits="DORBETRA.Olympus.Application.Resources.UIControls.PersonProcessHistoricalControl" %>
<asp:HiddenField ID="hdnAffectedPersonProcessID" runat="server" />
<div id="DivPrincipal" runat="server"></div>
<asp:Label ID="lblTitle" runat="server" />
<div id="DivHeader" runat="server"></div>
<asp:Image ID="imgCheckMark" runat="server" />
<asp:Image ID="imgCheckMarkBlue" runat="server" />
<asp:Image ID="imgCheckMarkEmpty" runat="server" />
<asp:LinkButton ID="imgSectionReport" runat="server" CommandName="E" OnCommand="OnCommand" />
<ajaxToolkit:PopupControlExtender ID="ppeSectionReportFormats" runat="server" TargetControlID="ppeSectionReportFormatsTarget" PopupControlID="pnlSectionReportFormats" />
<asp:Panel ID="pnlSectionReportFormats" runat="server" ></asp:Panel>
<asp:CheckBoxList ID="chlSectionReport2" runat="server" />
<asp:Panel ID="imgVerReporte" runat="server" ></asp:Panel>
<ajaxToolkit:PopupControlExtender ID="ppeReportFormats" runat="server" TargetControlID="ppeReportFormatsTarget" PopupControlID="pnlReportFormats" />
<asp:Panel ID="pnlReportFormats" runat="server" ></asp:Panel>
<asp:Label ID="lblFileFormatText" runat="server" />
<asp:ImageButton ID="lnkMMPIPdfReport" runat="server" CommandName="FR" OnCommand="OnCommand" />
<asp:LinkButton ID="lnkPDF" runat="server" CommandName="P" OnCommand="OnCommand" />
<asp:ImageButton ID="lnkMMPIWordReport" runat="server" CommandName="E" OnCommand="OnCommand" />
<asp:LinkButton ID="lnkWord" runat="server" />
<asp:ImageButton ID="ImageButton1" runat="server" CommandName="E" OnCommand="OnCommand" />
<asp:LinkButton ID="LinkButton1" runat="server" />
<asp:ImageButton ID="ImageButton2" runat="server" CommandName="E" OnCommand="OnCommand" />
<asp:LinkButton ID="LinkButton2" runat="server" />
<asp:HiddenField ID="hdnCurrentImagePath" runat="server" />
<asp:HiddenField ID="hdnShowComp" runat="server" />
<asp:GridView ID="DTGPersonHistData" runat="server" OnRowDataBound="DTGPersonHistData_RowDataBound" OnRowCreated="DTGPersonHistData_RowCreated" AutoGenerateColumns="true" >
    <Columns><asp:TemplateField><ItemTemplate>
        <asp:Image ID="lnkIab" runat="server" />
        <asp:Image ID="lnkTmn" runat="server" />
        <asp:Image ID="lnkBta" runat="server" />
        <asp:Image ID="lnkGdn" runat="server" />
        <asp:Image ID="lnkCle" runat="server" />
        <asp:Image ID="lnkVps" runat="server" />
        <asp:Image ID="lnkIpm" runat="server" />
        <asp:Image ID="lnkVal" runat="server" />
        <asp:Image ID="lnkRav" runat="server" />
        <asp:Image ID="lnkCpi" runat="server" />
        <asp:Image ID="lnkBar" runat="server" />
        <asp:Image ID="lnkLIFO" runat="server" />
        <asp:Image ID="lnkPPV" runat="server" />
        <asp:Image ID="lnkComp" runat="server" />
        <asp:Image ID="lnkCpiShort" runat="server" />
        <asp:Image ID="lnkWON" runat="server" />
    </ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:UpdatePanel ID="udpReportViewer" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:HiddenField ID="HdnParameters" runat="server" />
<asp:HiddenField ID="HdnShowBtnCompetences" runat="server" />
<asp:HiddenField ID="HdnPersonID" runat="server" />
<asp:HiddenField ID="HdnExamID" runat="server" />
<asp:HiddenField ID="HdnPersonProcessID" runat="server" />
<asp:HiddenField ID="HdnBaremoBta" runat="server" />
<asp:HiddenField ID="HdnBaremoTmn" runat="server" />
<asp:HiddenField ID="HdnBaremoGdn" runat="server" />
<asp:HiddenField ID="HdnPrueba" runat="server" />
<asp:HiddenField ID="hdnSecciones" runat="server" />
<asp:Button ID="ppeSectionReportFormatsTarget" runat="server" style="display:none" CausesValidation="false" />
<asp:Button ID="ppeReportFormatsTarget" runat="server" style="display:none" CausesValidation="false" />
