<%@ Page Language="C#" MasterPageFile="~/EnterpriseDesign/General/Catalogs_EnterpriseDesgin.Master" Inherits="DORBETRA.Olympus.Application.EnterpriseDesign.TalentManagement.RegisterCourses" Title="RegisterCourses" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphOpciones_GeneralesMain" runat="server">
        <asp:UpdatePanel ID="udpCourses" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:HiddenField ID="hdnCourseID" runat="server" />
        <asp:TextBox ID="txtCode" runat="server" />
        <asp:CheckBox ID="chkIsProgram" runat="server" />
        <asp:TextBox ID="txtName" runat="server" />
        <asp:RequiredFieldValidator ID="rfvName" runat="server" ValidationGroup="rfvName" ErrorMessage="*" ControlToValidate="txtName" />
        <asp:TextBox ID="txtDescription" runat="server" />
        <asp:TextBox ID="txtProvider" runat="server" />
        <asp:TextBox ID="txtSede" runat="server" />
        <asp:DropDownList ID="ddlCourseType" runat="server" />
        <asp:RequiredFieldValidator ID="rfvCoursesType" runat="server" ValidationGroup="rfvCoursesType" ErrorMessage="*" ControlToValidate="ddlCoursesList" />
        <asp:TextBox ID="txtContact" runat="server" />
        <asp:TextBox ID="txtLink" runat="server" />
        <asp:Button ID="btnSearchCourse" runat="server" OnClick="btnSearchCourse_Click" />
        <asp:Button ID="btnSaveCourse" runat="server" OnClick="btnSaveCourse_Click" />
        <asp:Label ID="lblTotalCourses" runat="server" />
        <asp:HiddenField ID="hdnCurrentPage" runat="server" />
        <asp:HiddenField ID="hdnTotalRegisters" runat="server" />
        <asp:HiddenField ID="hdnFiltersCourses" runat="server" />
        <asp:GridView ID="gdvCourses" runat="server" OnRowDataBound="gdvCourses_RowDataBound" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>
                <asp:Label ID="lblType" runat="server" />
                <asp:Label ID="lblName" runat="server" />
                <asp:Repeater ID="repLevels" runat="server" OnItemDataBound="repLevels_ItemDataBound" />
                <asp:Repeater ID="repDevelopmentLevels" runat="server" />
            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <asp:Panel ID="pnlPager" runat="server" ></asp:Panel>
        <asp:LinkButton ID="lnkBackPage" runat="server" CommandName="BACK_PAGE" OnCommand="OnCommand" />
        <asp:DropDownList ID="ddlSelectedPage" runat="server" OnSelectedIndexChanged="ddlSelectedPage_SelectedIndexChanged" AutoPostBack="true" />
        <asp:LinkButton ID="lnkNextPage" runat="server" CommandName="NEXT_PAGE" OnCommand="OnCommand" />
        <asp:UpdatePanel ID="updCombo" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:HiddenField ID="hdnCurrentCompetences" runat="server" />
        <asp:HiddenField ID="hdnCurrentOrgLevels" runat="server" />
        <asp:HiddenField ID="hdnCurrentDevLevels" runat="server" />
        <asp:HiddenField ID="hdnCurrentCourses" runat="server" />
        <asp:UpdatePanel ID="updBoton" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Button ID="btnSaveLinkingCourses" runat="server" OnClick="btnSaveLinkingCourses_Click" />
        <asp:DropDownList ID="ddlCoursesList" runat="server" />
        <asp:HiddenField ID="hdnLinkingCourses" runat="server" />
        <asp:Button ID="btnHdnRefreshDdlCourses" runat="server" Text="btnHdnRefreshDdlCourses" OnClick="btnHdnRefreshDdlCourses_Click" CausesValidation="false" />
</asp:Content>
