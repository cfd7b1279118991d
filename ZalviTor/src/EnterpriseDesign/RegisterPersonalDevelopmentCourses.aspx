<%@ Page Language="C#" MasterPageFile="~/EnterpriseDesign/General/Catalogs_EnterpriseDesgin.Master" Inherits="DORBETRA.Olympus.Application.EnterpriseDesign.RegisterPersonalDevelopmentCourses" Title="RegisterPersonalDevelopmentCourses" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphOpciones_GeneralesMain" runat="server">
        <asp:Label ID="lblPageTitle" runat="server" />
        <asp:UpdatePanel ID="updALL" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:HiddenField ID="hdfLevelOrgId" runat="server" />
        <asp:HiddenField ID="hdfCourseId" runat="server" />
        <asp:HiddenField ID="hdfDescCourse" runat="server" />
        <asp:DropDownList ID="ddlLevelOrg" runat="server" />
        <asp:CustomValidator ID="TypeValidator" runat="server" ValidationGroup="TypeValidator" ErrorMessage="*" />
        <asp:TextBox ID="txtDescCourse" runat="server" />
        <asp:RequiredFieldValidator ID="rfvFirstLastName" runat="server" ValidationGroup="rfvFirstLastName" ErrorMessage="*" ControlToValidate="rfvFirstLastNameTarget" />
        <asp:ImageButton ID="btnSaveCourse" runat="server" OnClick="btnSaveCourse_OnClick" />
        <asp:Button ID="btnExtraeInfo" runat="server" OnClick="btnExtraeInfo_Click" />
        <asp:Label ID="lblTotalRegisters" runat="server" />
        <asp:GridView ID="gdvCources" runat="server" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>
                <asp:Label ID="lblCurso" runat="server" />
            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <asp:TextBox ID="rfvFirstLastNameTarget" runat="server" style="display:none" />
</asp:Content>
