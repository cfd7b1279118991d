<%@ Page Language="C#" MasterPageFile="~/EnterpriseDesign/General/Catalogs_EnterpriseDesgin.Master" Inherits="DORBETRA.Olympus.Application.EnterpriseDesign.MailSettings" Title="MailSettings" %>
<%@ Register TagPrefix="uc" TagName="MailSettingsControl" Src="~/Resources/UIControls/MailSettingsControl.ascx" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphOpciones_GeneralesMain" runat="server">
        <asp:Label ID="lblPageTitle" runat="server" />
        <uc:MailSettingsControl ID="CorreoConfigCtrl" runat="server" />
</asp:Content>
