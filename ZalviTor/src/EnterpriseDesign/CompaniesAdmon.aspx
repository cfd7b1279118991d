<%@ Page Language="C#" MasterPageFile="~/EnterpriseDesign/General/Catalogs_EnterpriseDesgin.Master" Inherits="DORBETRA.Olympus.Application.EnterpriseDesign.CompaniesAdmon" Title="CompaniesAdmon" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphOpciones_GeneralesMain" runat="server">
        <asp:TextBox ID="txtCompanyName" runat="server" />
        <asp:TextBox ID="txtBeginDate" runat="server" />
        <asp:Image ID="imgBeginDate" runat="server" />
        <ajaxToolkit:CalendarExtender ID="calBeginDate" runat="server" TargetControlID="txtBeginDate" />
        <asp:TextBox ID="txtEndDate" runat="server" />
        <asp:Image ID="imgEndDate" runat="server" />
        <ajaxToolkit:CalendarExtender ID="calEndDate" runat="server" TargetControlID="txtEndDate" />
        <asp:CustomValidator ID="cvlRegisterDate" runat="server" ValidationGroup="cvlRegisterDate" ErrorMessage="*" />
        <asp:HiddenField ID="hdnStructureID" runat="server" />
        <asp:HiddenField ID="hdnElements" runat="server" />
        <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
        <asp:Label ID="lblTotal" runat="server" />
        <asp:GridView ID="gdvCompanies" runat="server" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>

            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <asp:HiddenField ID="hdnMessage" runat="server" />
        <asp:HiddenField ID="hdnCompanyNames" runat="server" />
        <asp:HiddenField ID="hdnTop" runat="server" />
        <asp:TextBox ID="txtSubCompanyName" runat="server" />
        <asp:TextBox ID="txtContactName" runat="server" />
        <asp:TextBox ID="txtContactMiddleName" runat="server" />
        <asp:TextBox ID="txtContactLastName" runat="server" />
        <asp:TextBox ID="txtContactSecondLastName" runat="server" />
        <asp:TextBox ID="txtContactEmail" runat="server" />
        <asp:RegularExpressionValidator ID="regContactEmail" runat="server" ValidationGroup="regContactEmail" ErrorMessage="*" ControlToValidate="txtContactEmail" />
        <asp:HiddenField ID="hdnCorpContract" runat="server" />
        <asp:HiddenField ID="hdnDataForUpdate" runat="server" />
        <asp:HiddenField ID="hdnCDForUdpate" runat="server" />
        <asp:HiddenField ID="hdnCurrentContract" runat="server" />
        <asp:HiddenField ID="hdnCompanyForUpdate" runat="server" />
        <asp:TextBox ID="txtAdminUser" runat="server" />
        <ajaxToolkit:FilteredTextBoxExtender ID="filAdminUser" runat="server" TargetControlID="txtAdminUser" />
        <asp:TextBox ID="txtSupportUser" runat="server" />
        <ajaxToolkit:FilteredTextBoxExtender ID="filSupportUser" runat="server" TargetControlID="txtSupportUser" />
        <asp:TextBox ID="txtBrowseUser" runat="server" />
        <ajaxToolkit:FilteredTextBoxExtender ID="filBrowseUser" runat="server" TargetControlID="txtBrowseUser" />
        <asp:TextBox ID="txtSubBeginDate" runat="server" />
        <asp:Image ID="imgSubBeginDate" runat="server" />
        <ajaxToolkit:CalendarExtender ID="calSubBeginDate" runat="server" TargetControlID="txtSubBeginDate" />
        <asp:CheckBox ID="chkUndefinedPeriod" runat="server" />
        <asp:TextBox ID="txtSubEndDate" runat="server" />
        <asp:Image ID="imgSubEndDate" runat="server" />
        <ajaxToolkit:CalendarExtender ID="calSubEndDate" runat="server" TargetControlID="txtSubEndDate" />
        <asp:HiddenField ID="hdnSubStructureID" runat="server" />
        <asp:Button ID="btnSaveCompanyActions" runat="server" OnClick="btnSaveCompanyActions_Click" />
        <asp:Button ID="btnSaveCompany" runat="server" OnClick="btnSaveCompany_Click" />
</asp:Content>
