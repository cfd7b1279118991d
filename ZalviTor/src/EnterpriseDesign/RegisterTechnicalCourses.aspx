<%@ Page Language="C#" MasterPageFile="~/EnterpriseDesign/General/Catalogs_EnterpriseDesgin.Master" Inherits="DORBETRA.Olympus.Application.EnterpriseDesign.RegisterTechnicalCourses" Title="RegisterTechnicalCourses" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphOpciones_GeneralesMain" runat="server">
        <asp:Label ID="lblPageTitle" runat="server" />
        <asp:ValidationSummary ID="sumEnterpriseDesign" runat="server" />
        <asp:UpdatePanel ID="updALL" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Panel ID="pnlInfoGeneral" runat="server" ></asp:Panel>
        <asp:HiddenField ID="hdfJobPositionId" runat="server" />
        <asp:HiddenField ID="hdfCourseId" runat="server" />
        <asp:HiddenField ID="hdfDescCourse" runat="server" />
        <asp:HiddenField ID="hdnProvider" runat="server" />
        <asp:HiddenField ID="hdnSede" runat="server" />
        <asp:HiddenField ID="hdnContact" runat="server" />
        <asp:HiddenField ID="hdnLink" runat="server" />
        <asp:HiddenField ID="hdnCourseTypeId" runat="server" />
        <asp:DropDownList ID="ddlJobPositions" runat="server" />
        <asp:CustomValidator ID="TypeValidator" runat="server" ValidationGroup="TypeValidator" ErrorMessage="*" />
        <asp:CheckBox ID="chkTodos" runat="server" OnCheckedChanged="chkTodosCheckedChanged" AutoPostBack="true" />
        <asp:TextBox ID="txtDescCourse" runat="server" />
        <asp:RequiredFieldValidator ID="rfvFirstLastName" runat="server" ValidationGroup="rfvFirstLastName" ErrorMessage="*" ControlToValidate="rfvFirstLastNameTarget" />
        <asp:TextBox ID="txtProvider" runat="server" />
        <asp:TextBox ID="txtSede" runat="server" />
        <asp:DropDownList ID="ddlCourseType" runat="server" />
        <asp:RequiredFieldValidator ID="rfvCoursesType" runat="server" ValidationGroup="rfvCoursesType" ErrorMessage="*" ControlToValidate="txtDescCourse" />
        <asp:TextBox ID="txtContact" runat="server" />
        <asp:TextBox ID="txtLink" runat="server" />
        <asp:ImageButton ID="btnSaveCourse" runat="server" OnClick="btnSaveCourse_OnClick" />
        <asp:Button ID="btnExtraeInfo" runat="server" OnClick="btnExtraeInfo_Click" />
        <asp:Label ID="lblTotalRegisters" runat="server" />
        <asp:UpdatePanel ID="updGrid" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:HiddenField ID="hdnCurrentPage" runat="server" />
        <asp:HiddenField ID="hdnTotalRegisters" runat="server" />
        <asp:GridView ID="gdvCources" runat="server" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>
                <asp:Label ID="lblCurso" runat="server" />
            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <asp:Panel ID="pnlPager" runat="server" ></asp:Panel>
        <asp:LinkButton ID="lnkBackPage" runat="server" CommandName="BACK_PAGE" OnCommand="OnCommand" />
        <asp:DropDownList ID="ddlSelectedPage" runat="server" OnSelectedIndexChanged="ddlSelectedPage_SelectedIndexChanged" AutoPostBack="true" />
        <asp:LinkButton ID="lnkNextPage" runat="server" CommandName="NEXT_PAGE" OnCommand="OnCommand" />
        <asp:TextBox ID="rfvFirstLastNameTarget" runat="server" style="display:none" />
</asp:Content>
