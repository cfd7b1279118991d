<%@ Page Language="C#" MasterPageFile="~/EnterpriseDesign/General/Catalogs_EnterpriseDesgin.Master" Inherits="DORBETRA.Olympus.Application.Administration.Events" Title="Events" %>
<%@ Register TagPrefix="uc" TagName="AddPersonControl" Src="~/Resources/UIControls/AddPersonControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Events" Src="~/Resources/UIControls/Events.ascx" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphOpciones_GeneralesMain" runat="server">
        <uc:Events ID="ctrlEvents" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="mpeAddPerson" runat="server" TargetControlID="mpeAddPersonTarget" />
        <uc:AddPersonControl ID="personalInformationControl" runat="server" />
        <asp:Button ID="mpeAddPersonTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="btnShowAddPersonControl" runat="server" Text="btnShowAddPersonControl" OnClick="btnShowAddPersonControl_Click" CausesValidation="false" />
</asp:Content>
