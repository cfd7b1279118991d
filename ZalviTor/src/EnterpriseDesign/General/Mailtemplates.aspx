<%@ Page Language="C#" MasterPageFile="~/EnterpriseDesign/General/Catalogs_EnterpriseDesgin.Master" Inherits="ZalviTor.EnterpriseDesign.General.MailTemplates" Title="MailTemplates" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphOpciones_GeneralesMain" runat="server">
        <asp:UpdatePanel ID="udpColores" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:ImageButton ID="btnSaveMail" runat="server" OnClick="btnSaveMail_Click" />
        <asp:Panel ID="pnlTextos" runat="server" ></asp:Panel>
        <div id="divWelcomeText" runat="server"></div>
        <asp:TextBox ID="txbCandidatosNuevos" runat="server" />
        <ajaxToolkit:HtmlEditorExtender ID="htmlEditorCandidatosNuevos" runat="server" TargetControlID="txbCandidatosNuevos" />
</asp:Content>
