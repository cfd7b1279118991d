<%@ Page Language="C#" MasterPageFile="~/EnterpriseDesign/Security/ElrerioSecurityMaster.Master" Inherits="DORBETRA.Olympus.Application.Security.Companies.CompanyInformation" Title="CompanyInformation" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphSecurityMain" runat="server">
        <sec:SecurityWebControl ID="SecurityWebControl1" runat="server" />
        <asp:HiddenField ID="hdnCompanyID" runat="server" />
        <asp:HiddenField ID="hdnContractID" runat="server" />
        <asp:HiddenField ID="hdnIsNextContract" runat="server" />
        <asp:HiddenField ID="hdnCurrentEndDate" runat="server" />
        <asp:HiddenField ID="hdnCurrentBeginDate" runat="server" />
        <asp:HiddenField ID="hdnNextBeginDate" runat="server" />
        <asp:HiddenField ID="hdnCancelContract" runat="server" />
        <asp:HiddenField ID="hdnNumberOfPayment" runat="server" />
        <asp:HiddenField ID="hdnHasNextContract" runat="server" />
        <asp:HiddenField ID="hdnCurrentContactName" runat="server" />
        <asp:HiddenField ID="hdnCurrentContactEmail" runat="server" />
        <asp:HiddenField ID="hdnCurrentContactPhone" runat="server" />
        <asp:HiddenField ID="hdnCurrentExecutiveName" runat="server" />
        <asp:HiddenField ID="hdnCurrentExecutiveEmail" runat="server" />
        <asp:HiddenField ID="hdnCurrentExecutivePhone" runat="server" />
        <asp:HiddenField ID="hdnIsEdition" runat="server" />
        <asp:Panel ID="pnlCompanyPanel" runat="server" ></asp:Panel>
        <asp:TextBox ID="txtCompanyName" runat="server" />
        <asp:RequiredFieldValidator ID="rfvCompanyName" runat="server" ValidationGroup="rfvCompanyName" ErrorMessage="*" ControlToValidate="txtCompanyName" />
        <asp:Label ID="lblLastUpdateDate" runat="server" />
        <asp:TextBox ID="txtCompanyContactFirstName" runat="server" />
        <ajaxToolkit:TextBoxWatermarkExtender ID="wmkFirstName" runat="server" TargetControlID="txtCompanyContactFirstName" />
        <asp:RequiredFieldValidator ID="rfvCompanyContactName" runat="server" ValidationGroup="rfvCompanyContactName" ErrorMessage="*" ControlToValidate="txtCompanyContactFirstName" />
        <asp:TextBox ID="txtCompanyContactSecondName" runat="server" />
        <ajaxToolkit:TextBoxWatermarkExtender ID="wmkSecondName" runat="server" TargetControlID="txtCompanyContactSecondName" />
        <asp:TextBox ID="txtCompanyContactLastName" runat="server" />
        <ajaxToolkit:TextBoxWatermarkExtender ID="wmkLastName" runat="server" TargetControlID="txtCompanyContactLastName" />
        <asp:RequiredFieldValidator ID="rfvCompanyContactLastName" runat="server" ValidationGroup="rfvCompanyContactLastName" ErrorMessage="*" ControlToValidate="txtCompanyContactLastName" />
        <asp:TextBox ID="txtCompanyContactMaternalSurName" runat="server" />
        <ajaxToolkit:TextBoxWatermarkExtender ID="wmkSurName" runat="server" TargetControlID="txtCompanyContactMaternalSurName" />
        <asp:TextBox ID="txtCompanyContactEmail" runat="server" />
        <asp:RequiredFieldValidator ID="rfvCompanyContactEmail" runat="server" ValidationGroup="rfvCompanyContactEmail" ErrorMessage="*" ControlToValidate="txtCompanyContactEmail" />
        <asp:TextBox ID="txtCompanyContactPhone" runat="server" />
        <asp:RegularExpressionValidator ID="regCompanyContactEmail" runat="server" ValidationGroup="regCompanyContactEmail" ErrorMessage="*" ControlToValidate="txtCompanyContactEmail" />
        <asp:RequiredFieldValidator ID="rfvCompanyContactPhone" runat="server" ValidationGroup="rfvCompanyContactPhone" ErrorMessage="*" ControlToValidate="txtCompanyContactPhone" />
        <asp:TextBox ID="txtSalesExecutiveName" runat="server" />
        <asp:TextBox ID="txtSalesExecutiveEmail" runat="server" />
        <asp:RequiredFieldValidator ID="rfvSalesExecutiveEmail" runat="server" ValidationGroup="rfvSalesExecutiveEmail" ErrorMessage="*" ControlToValidate="txtSalesExecutiveEmail" />
        <asp:RegularExpressionValidator ID="regSalesExecutiveEmail" runat="server" ValidationGroup="regSalesExecutiveEmail" ErrorMessage="*" ControlToValidate="txtSalesExecutiveEmail" />
        <asp:TextBox ID="txtSalesExecutivePhone" runat="server" />
        <asp:RequiredFieldValidator ID="rfvSalesExecutivePhone" runat="server" ValidationGroup="rfvSalesExecutivePhone" ErrorMessage="*" ControlToValidate="txtSalesExecutivePhone" />
        <asp:RequiredFieldValidator ID="rfvSalesExecutiveName" runat="server" ValidationGroup="rfvSalesExecutiveName" ErrorMessage="*" ControlToValidate="txtSalesExecutiveName" />
        <asp:Panel ID="pnlPanel" runat="server" ></asp:Panel>
        <asp:DropDownList ID="ddlLicenseType" runat="server" OnSelectedIndexChanged="ddlLicenseType_SelectedIndexChanged" AutoPostBack="true" />
        <asp:RequiredFieldValidator ID="rfvLicenseType" runat="server" ValidationGroup="rfvLicenseType" ErrorMessage="*" ControlToValidate="ddlLicenseType" />
        <asp:Label ID="lblContractRegisterDate" runat="server" />
        <asp:TextBox ID="txtLicenseBeginDate" runat="server" />
        <asp:RequiredFieldValidator ID="rfvLicenseBeginDate" runat="server" ValidationGroup="rfvLicenseBeginDate" ErrorMessage="*" ControlToValidate="txtLicenseBeginDate" />
        <asp:CustomValidator ID="cvBeginDate" runat="server" ValidationGroup="cvBeginDate" ErrorMessage="*" />
        <asp:Image ID="imgLicenseBeginDate" runat="server" />
        <ajaxToolkit:CalendarExtender ID="calLicenseBeginDate" runat="server" TargetControlID="txtLicenseBeginDate" />
        <asp:TextBox ID="txtLicenseEndDate" runat="server" />
        <asp:RequiredFieldValidator ID="rfvLicenseEndDate" runat="server" ValidationGroup="rfvLicenseEndDate" ErrorMessage="*" ControlToValidate="txtLicenseEndDate" />
        <asp:CustomValidator ID="cvEndDate" runat="server" ValidationGroup="cvEndDate" ErrorMessage="*" />
        <asp:Image ID="imgLicenseEndDate" runat="server" />
        <ajaxToolkit:CalendarExtender ID="calLicenseEndDate" runat="server" TargetControlID="txtLicenseEndDate" />
        <asp:HiddenField ID="hdnFlag" runat="server" />
        <asp:Label ID="lblCurrentContractStatus" runat="server" />
        <asp:UpdatePanel ID="udpLicenseInformation" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Panel ID="pnlLimitedByUsersLicense" runat="server" ></asp:Panel>
        <asp:Label ID="lblCurrentFAUsers" runat="server" />
        <asp:TextBox ID="txtFullAccessUsers" runat="server" />
        <ajaxToolkit:MaskedEditExtender ID="mskFullAccessUsers" runat="server" TargetControlID="txtFullAccessUsers" Mask="99/99/9999" MaskType="Date" />
        <asp:RequiredFieldValidator ID="rfvFullAccessUsers" runat="server" ValidationGroup="rfvFullAccessUsers" ErrorMessage="*" ControlToValidate="txtFullAccessUsers" />
        <asp:Label ID="lblCurrentCNUsers" runat="server" />
        <asp:TextBox ID="txtBrowseUsers" runat="server" />
        <ajaxToolkit:MaskedEditExtender ID="mskBrowseUsers" runat="server" TargetControlID="txtBrowseUsers" Mask="99/99/9999" MaskType="Date" />
        <asp:RequiredFieldValidator ID="rfvBrowseUsers" runat="server" ValidationGroup="rfvBrowseUsers" ErrorMessage="*" ControlToValidate="txtBrowseUsers" />
        <asp:Label ID="lblCurrentSPUsers" runat="server" />
        <asp:TextBox ID="txtSupportUsers" runat="server" />
        <ajaxToolkit:MaskedEditExtender ID="mskSupportUsers" runat="server" TargetControlID="txtSupportUsers" Mask="99/99/9999" MaskType="Date" />
        <asp:RequiredFieldValidator ID="rfvSupportUsers" runat="server" ValidationGroup="rfvSupportUsers" ErrorMessage="*" ControlToValidate="txtSupportUsers" />
        <asp:Label ID="lblCurrentAssessments" runat="server" />
        <asp:TextBox ID="txtAssessmentsNumber" runat="server" />
        <ajaxToolkit:MaskedEditExtender ID="mskAssessmentsNumber" runat="server" TargetControlID="txtAssessmentsNumber" Mask="99/99/9999" MaskType="Date" />
        <asp:RequiredFieldValidator ID="rfvAssessmentsNumber" runat="server" ValidationGroup="rfvAssessmentsNumber" ErrorMessage="*" ControlToValidate="txtAssessmentsNumber" />
        <asp:Button ID="btnSecondPayment" runat="server" OnClick="btnSecondPayment_Click" />
        <asp:Button ID="btnFirstPayment" runat="server" OnClick="btnFirstPayment_Click" />
        <asp:Button ID="btnThirdPayment" runat="server" OnClick="btnThirdPayment_Click" />
        <asp:Label ID="lblContractListTitle" runat="server" />
        <asp:GridView ID="gdvCompanyContracts" runat="server" OnRowDataBound="gdvCompanyContracts_RowDataBound" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>
                <asp:Label ID="lblStatus" runat="server" />
                <asp:CheckBox ID="chkCancel" runat="server" />
                <asp:Literal ID="ltlLiteral" runat="server" />
                <asp:LinkButton ID="hplCancelContract" runat="server" />
            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <asp:LinkButton ID="hplCancelCurrentContract" runat="server" OnClick="hplCancelCurrentContract_Click" />
        <asp:Label ID="Label1" runat="server" />
        <asp:CheckBox ID="cbPsi" runat="server" />
        <asp:CheckBox ID="cbComp" runat="server" />
        <asp:CheckBox ID="cbEnt" runat="server" />
        <asp:CheckBox ID="cbReq" runat="server" />
        <asp:Label ID="Label2" runat="server" />
        <asp:CheckBox ID="cbLite" runat="server" />
        <asp:CheckBox ID="cbGenericProfiles" runat="server" />
        <asp:Label ID="LblModel" runat="server" />
        <asp:DropDownList ID="DddlModelo" runat="server" />
        <asp:UpdatePanel ID="udpCheckTests" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:CheckBoxList ID="chkTests" runat="server" />
        <asp:Button ID="btnNewContract" runat="server" OnClick="btnNewContract_Click" />
        <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
        <asp:Button ID="btnClearControls" runat="server" OnClick="btnClearControls_Click" />
        <asp:Panel ID="pnlSavingData" runat="server" ></asp:Panel>
        <asp:Label ID="lblSavingData" runat="server" />
        <asp:Button ID="btnModal" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="modSavingData" runat="server" TargetControlID="modSavingDataTarget" PopupControlID="pnlSavingData" />
        <asp:Button ID="modSavingDataTarget" runat="server" style="display:none" CausesValidation="false" />
</asp:Content>
