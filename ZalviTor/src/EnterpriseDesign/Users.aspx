<%@ Page Language="C#" MasterPageFile="~/EnterpriseDesign/General/Catalogs_EnterpriseDesgin.Master" Inherits="DORBETRA.Olympus.Application.EnterpriseDesign.Users" Title="Users" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphOpciones_GeneralesMain" runat="server">
        <asp:Label ID="lblPageTitle" runat="server" />
        <sec:SecurityWebControl ID="securityWebControl" runat="server" />
        <asp:ValidationSummary ID="sumUsers" runat="server" />
        <asp:UpdatePanel ID="updALL" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Panel ID="pnlLicenciamiento" runat="server" ></asp:Panel>
        <asp:Label ID="Label1" runat="server" />
        <asp:Repeater ID="rptTypeUsers" runat="server" >
            <ItemTemplate>

            </ItemTemplate>
        </asp:Repeater>
        <asp:Label ID="lblSearchTitle" runat="server" />
        <asp:TextBox ID="txtPersonalIdentifier" runat="server" />
        <asp:RequiredFieldValidator ID="rfvPersonalIdentifier" runat="server" ValidationGroup="rfvPersonalIdentifier" ErrorMessage="*" ControlToValidate="txtPersonalIdentifier" />
        <ajaxToolkit:FilteredTextBoxExtender ID="FilterPersonalIdentifier" runat="server" TargetControlID="txtPersonalIdentifier" />
        <asp:CheckBox ID="chkMovil" runat="server" OnCheckedChanged="chkMovil_OnCheckedChanged" AutoPostBack="true" />
        <asp:TextBox ID="txtFirstName" runat="server" />
        <asp:RequiredFieldValidator ID="rfvFirstName" runat="server" ValidationGroup="rfvFirstName" ErrorMessage="*" ControlToValidate="txtFirstName" />
        <ajaxToolkit:FilteredTextBoxExtender ID="filterFirstName" runat="server" TargetControlID="txtFirstName" />
        <asp:TextBox ID="txtMiddleName" runat="server" />
        <ajaxToolkit:FilteredTextBoxExtender ID="FilterMiddleName" runat="server" TargetControlID="txtMiddleName" />
        <asp:TextBox ID="txtFirstLastName" runat="server" />
        <asp:RequiredFieldValidator ID="rfvFirstLastName" runat="server" ValidationGroup="rfvFirstLastName" ErrorMessage="*" ControlToValidate="txtFirstLastName" />
        <ajaxToolkit:FilteredTextBoxExtender ID="FilterFirstLastName" runat="server" TargetControlID="txtFirstLastName" />
        <asp:TextBox ID="txtSecondLastName" runat="server" />
        <ajaxToolkit:FilteredTextBoxExtender ID="FilterSecondLastName" runat="server" TargetControlID="txtSecondLastName" />
        <asp:RadioButtonList ID="GenderRbl" runat="server"><asp:ListItem Text="Masculino" Value="M" /><asp:ListItem Text="Femenino" Value="F" /></asp:RadioButtonList>
        <asp:DropDownList ID="ddlTipoUsuario" runat="server" OnSelectedIndexChanged="ddlTipoUsuario_SelectedIndexChanged" AutoPostBack="true" />
        <asp:CustomValidator ID="TypeValidator" runat="server" ValidationGroup="TypeValidator" ErrorMessage="*" />
        <asp:CustomValidator ID="UserQtyValidator" runat="server" ValidationGroup="UserQtyValidator" ErrorMessage="*" />
        <asp:CheckBox ID="chkRH" runat="server" />
        <asp:CheckBox ID="chkAutorizador" runat="server" />
        <asp:TextBox ID="txtEmail" runat="server" />
        <asp:RegularExpressionValidator ID="regEmail" runat="server" ValidationGroup="regEmail" ErrorMessage="*" ControlToValidate="txtEmail" />
        <asp:RequiredFieldValidator ID="rfvEmail" runat="server" ValidationGroup="rfvEmail" ErrorMessage="*" ControlToValidate="txtEmail" />
        <ajaxToolkit:FilteredTextBoxExtender ID="FilterEmail" runat="server" TargetControlID="txtEmail" />
        <asp:ImageButton ID="btnSearchEmployee" runat="server" OnClick="btnSearchEmployee_Click" />
        <asp:ImageButton ID="btnSaveEmployee" runat="server" OnClick="btnSaveEmployee_OnClick" />
        <asp:UpdateProgress ID="updPrgSaveSection" runat="server" ><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
        <asp:TextBox ID="txtEmployeeNumber" runat="server" />
        <ajaxToolkit:FilteredTextBoxExtender ID="FilterEmployeeNumber" runat="server" TargetControlID="txtEmployeeNumber" />
        <asp:HiddenField ID="hdfEmployeeID" runat="server" />
        <asp:HiddenField ID="hdfUserID" runat="server" />
        <asp:HiddenField ID="hdfEmailData" runat="server" />
        <asp:HiddenField ID="hdfContractID" runat="server" />
        <asp:HiddenField ID="hdfLicenseID" runat="server" />
        <asp:HiddenField ID="hdf3" runat="server" />
        <asp:HiddenField ID="hdf4" runat="server" />
        <asp:Label ID="lblTotalRegisters" runat="server" />
        <asp:Label ID="lblRegistersText" runat="server" />
        <asp:Label ID="lblFoundRegistersText" runat="server" />
        <asp:HiddenField ID="hdnCurrentPage" runat="server" />
        <asp:HiddenField ID="hdnTotalRegisters" runat="server" />
        <asp:HiddenField ID="hdnFiltersUsers" runat="server" />
        <asp:GridView ID="dtgEmployees" runat="server" OnRowDataBound="dtgEmployees_RowDataBound" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField DataField="identificador_personal" HeaderText="Identificador" />
                <asp:TemplateField HeaderText="Nombre"><ItemTemplate><%# Eval("primer_nombre") %> <%# Eval("segundo_nombre") %> <%# Eval("apellido_paterno") %> <%# Eval("apellido_materno") %></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="correo_electronico" HeaderText="Correo" />
                <asp:TemplateField HeaderText="Editar"><ItemTemplate>
                    <asp:LinkButton ID="lnkEdit" runat="server" Text="Editar" CommandName="EDIT_ACCOUNT" OnCommand="OnCommand"
                        CommandArgument='<%# Eval("id_usuario") + "|" + Eval("id_rol") + "|" + Eval("id_persona") + "|" + Eval("identificador_personal") + "|" + Eval("login") + "|" + Eval("codigo_rol") + "||" + "|" + Eval("primer_nombre") + "|" + Eval("segundo_nombre") + "|" + Eval("apellido_paterno") + "|" + Eval("apellido_materno") + "|" + Eval("correo_electronico") + "|" %>' />
                </ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="Enviar cuenta"><ItemTemplate>
                    <asp:LinkButton ID="lnkSendAccount" runat="server" Text="Enviar" CommandName="SEND_ACCOUNT" CommandArgument='<%# Eval("id_persona") %>' OnCommand="OnCommand" />
                </ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="Activo"><ItemTemplate>
                    <asp:ImageButton ID="imgDelete" runat="server" AlternateText="Activar/desactivar" CommandName="RELEASE_WORKPLACE" OnCommand="OnCommand"
                        CommandArgument='<%# Eval("id_usuario") + "|" + Eval("id_rol") + "|" + Eval("id_persona") + "|" + Eval("bit_activo") %>' />
                </ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="Requisiciones"><ItemTemplate></ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:Panel ID="pnlPager" runat="server" ></asp:Panel>
        <asp:LinkButton ID="lnkBackPage" runat="server" CommandName="BACK_PAGE" OnCommand="OnCommand" />
        <asp:DropDownList ID="ddlSelectedPage" runat="server" OnSelectedIndexChanged="ddlSelectedPage_SelectedIndexChanged" AutoPostBack="true" />
        <asp:LinkButton ID="lnkNextPage" runat="server" CommandName="NEXT_PAGE" OnCommand="OnCommand" />
        <asp:HiddenField ID="hf_user" runat="server" />
        <asp:HiddenField ID="hf_pwd" runat="server" />
        <asp:HiddenField ID="HdnIsUpdate" runat="server" />
        <asp:HiddenField ID="hdfUserTypeId" runat="server" />
        <asp:HiddenField ID="hdfUsers" runat="server" />
        <asp:Button ID="btnUpdateAccount" runat="server" Text="Actualizar cuenta" OnClick="btnUpdateAccount_Click" CausesValidation="false" />
        <asp:Button ID="btnCancel" runat="server" Text="Cancelar" OnClick="btnCancel_Click" CausesValidation="false" />
</asp:Content>
