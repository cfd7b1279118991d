<%@ Page Language="C#" MasterPageFile="~/EnterpriseDesign/General/Catalogs_EnterpriseDesgin.Master" Inherits="DORBETRA.Olympus.Application.EnterpriseDesign.UserLoadFromFile" Title="UserLoadFromFile" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphOpciones_GeneralesMain" runat="server">
        <asp:Label ID="lblPageTitle" runat="server" />
        <asp:UpdatePanel ID="updALLPage" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:LinkButton ID="lnkIntrucciones" runat="server" />
        <asp:Panel ID="pnlInstrucciones" runat="server" ></asp:Panel>
        <asp:ImageButton ID="btnCancelJobPosition" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="modJobPosition" runat="server" TargetControlID="modJobPositionTarget" />
        <ajaxToolkit:AsyncFileUpload ID="fuAddFileCSV" runat="server" OnUploadedComplete="fuAddFileCSV_UploadedComplete" />
        <asp:Image ID="imgLoading" runat="server" />
        <asp:Button ID="btnProcessFile" runat="server" OnClick="btnProcessFile_Click" />
        <asp:Button ID="btnClean" runat="server" OnClick="btnClean_Click" />
        <asp:ListBox ID="lstResult" runat="server" />
        <asp:HiddenField ID="hdnNameFile" runat="server" />
        <asp:Button ID="btnHideShowMsg" runat="server" />
        <asp:Panel ID="pnlBlock" runat="server" ></asp:Panel>
        <asp:Label ID="lblMessage" runat="server" />
        <asp:Image ID="imgLoader" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="modalMessage" runat="server" TargetControlID="modalMessageTarget" />
        <asp:UpdatePanel ID="updALL" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Label ID="lblUsersRegistered" runat="server" />
        <asp:GridView ID="gdvUsersRegistered" runat="server" OnPageIndexChanging="gdvUsersRegistered_PageIndexChanging" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>

            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <asp:Label ID="lblUsersError" runat="server" />
        <asp:Button ID="btnDownLoadErrors" runat="server" OnClick="btnDownLoadErrors_Click" />
        <asp:GridView ID="gdvUsersError" runat="server" OnPageIndexChanging="gdvUsersError_PageIndexChanging" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>

            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <asp:Button ID="modJobPositionTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="modalMessageTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:ImageButton ID="CreateExampleFile" runat="server" AlternateText="CreateExampleFile" OnClick="CreateExampleFile_Click" CausesValidation="false" />
</asp:Content>
