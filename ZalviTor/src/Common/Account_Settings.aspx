<%@ Page Language="C#" MasterPageFile="~/Common/Olympus.master" Inherits="DORBETRA.Olympus.Application.Common.Account_Settings" Title="Cuenta" %>
<%@ Register TagPrefix="uc" TagName="NotificationsControl" Src="~/Resources/UIControls/NotificationsControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="UserColumnsControl" Src="~/Resources/UIControls/UserColumnsControl.ascx" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphMainContent" runat="server">
    <asp:LinkButton ID="lbRegresar" runat="server" Text="Regresar" PostBackUrl="~/Default.aspx" CausesValidation="false" />
    <asp:UpdatePanel ID="updALL" runat="server">
        <ContentTemplate>
            <ajaxToolkit:TabContainer ID="TabContainer1" runat="server">
                <ajaxToolkit:TabPanel ID="tpCuenta_Usuario" runat="server" HeaderText="Cuenta de usuario">
                    <ContentTemplate>
                        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
                            <ContentTemplate>
                                <asp:Label ID="LblUser" runat="server" Text="Usuario" AssociatedControlID="txtUserLogin" />
                                <asp:TextBox ID="txtUserLogin" runat="server" />
                                <asp:RequiredFieldValidator ID="RFVLogin" runat="server" ControlToValidate="txtUserLogin" ErrorMessage="Escriba el usuario." ValidationGroup="Password" />
                                <asp:Label ID="LblCurrentPassword" runat="server" Text="Contraseña actual" AssociatedControlID="TxtCurrentPassword" />
                                <asp:TextBox ID="TxtCurrentPassword" runat="server" TextMode="Password" />
                                <asp:RequiredFieldValidator ID="RFVCurrentePassword" runat="server" ControlToValidate="TxtCurrentPassword" ErrorMessage="Escriba la contraseña actual." ValidationGroup="Password" />
                                <asp:Label ID="LblNewPassword" runat="server" Text="Contraseña nueva" AssociatedControlID="TxtNewPassword" />
                                <asp:TextBox ID="TxtNewPassword" runat="server" TextMode="Password" />
                                <asp:RequiredFieldValidator ID="rfvNewPassword" runat="server" ControlToValidate="TxtNewPassword" ErrorMessage="Escriba la contraseña nueva." ValidationGroup="Password" />
                                <asp:Label ID="LblVerifyNewPassword" runat="server" Text="Confirme la contraseña" AssociatedControlID="TxtVerifyNewPassword" />
                                <asp:TextBox ID="TxtVerifyNewPassword" runat="server" TextMode="Password" />
                                <asp:CompareValidator ID="CheckPassword" runat="server" ControlToValidate="TxtVerifyNewPassword" ControlToCompare="TxtNewPassword" ErrorMessage="Las contraseñas no coinciden." ValidationGroup="Password" />
                                <asp:Button ID="BtnChangePassword" runat="server" Text="Cambiar contraseña" ValidationGroup="Password" OnClick="BtnChangePassword_Click" />
                            </ContentTemplate>
                        </asp:UpdatePanel>
                    </ContentTemplate>
                </ajaxToolkit:TabPanel>
                <ajaxToolkit:TabPanel ID="tpInformacion_Personal" runat="server" HeaderText="Información personal">
                    <ContentTemplate>
                        <asp:Label ID="lblPersonalIdentifierText" runat="server" Text="Identificador" AssociatedControlID="txtPersonalIdentifier" />
                        <asp:TextBox ID="txtPersonalIdentifier" runat="server" />
                        <ajaxToolkit:FilteredTextBoxExtender ID="FilterPersonalIdentifier" runat="server" TargetControlID="txtPersonalIdentifier" FilterType="Custom, Numbers, UppercaseLetters, LowercaseLetters" ValidChars="-" />
                        <asp:RequiredFieldValidator ID="rfvPersonalIdentifier" runat="server" ControlToValidate="txtPersonalIdentifier" ErrorMessage="Escriba el identificador." ValidationGroup="Employee" />
                        <asp:Label ID="lblFullNameText" runat="server" Text="Nombre" AssociatedControlID="txtFirstName" />
                        <asp:TextBox ID="txtFirstName" runat="server" />
                        <ajaxToolkit:FilteredTextBoxExtender ID="filterFirstName" runat="server" TargetControlID="txtFirstName" FilterType="Custom, UppercaseLetters, LowercaseLetters" ValidChars=" áéíóúÁÉÍÓÚñÑ" />
                        <asp:RequiredFieldValidator ID="rfvFirstName" runat="server" ControlToValidate="txtFirstName" ErrorMessage="Escriba el nombre." ValidationGroup="Employee" />
                        <asp:Label ID="lblSMiddleName" runat="server" Text="Segundo nombre" AssociatedControlID="txtMiddleName" />
                        <asp:TextBox ID="txtMiddleName" runat="server" />
                        <ajaxToolkit:FilteredTextBoxExtender ID="FilterMiddleName" runat="server" TargetControlID="txtMiddleName" FilterType="Custom, UppercaseLetters, LowercaseLetters" ValidChars=" áéíóúÁÉÍÓÚñÑ" />
                        <asp:Label ID="lblFirstLastName" runat="server" Text="Apellido paterno" AssociatedControlID="txtFirstLastName" />
                        <asp:TextBox ID="txtFirstLastName" runat="server" />
                        <ajaxToolkit:FilteredTextBoxExtender ID="FilterFirstLastName" runat="server" TargetControlID="txtFirstLastName" FilterType="Custom, UppercaseLetters, LowercaseLetters" ValidChars=" áéíóúÁÉÍÓÚñÑ" />
                        <asp:RequiredFieldValidator ID="rfvFirstLastName" runat="server" ControlToValidate="txtFirstLastName" ErrorMessage="Escriba el apellido paterno." ValidationGroup="Employee" />
                        <asp:Label ID="lblSecondLastName" runat="server" Text="Apellido materno" AssociatedControlID="txtSecondLastName" />
                        <asp:TextBox ID="txtSecondLastName" runat="server" />
                        <ajaxToolkit:FilteredTextBoxExtender ID="FilterSecondLastName" runat="server" TargetControlID="txtSecondLastName" FilterType="Custom, UppercaseLetters, LowercaseLetters" ValidChars=" áéíóúÁÉÍÓÚñÑ" />
                        <asp:Label ID="lblEmailText" runat="server" Text="Correo" AssociatedControlID="txtEmail" />
                        <asp:TextBox ID="txtEmail" runat="server" />
                        <ajaxToolkit:FilteredTextBoxExtender ID="FilterEmail" runat="server" TargetControlID="txtEmail" FilterType="Custom, Numbers, UppercaseLetters, LowercaseLetters" ValidChars="@._-" />
                        <asp:RequiredFieldValidator ID="rfvEmail" runat="server" ControlToValidate="txtEmail" ErrorMessage="Escriba el correo." ValidationGroup="Employee" />
                        <asp:RegularExpressionValidator ID="regEmail" runat="server" ControlToValidate="txtEmail" ErrorMessage="Correo no válido." ValidationGroup="Employee" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" />
                        <asp:Button ID="btnSaveEmployee" runat="server" Text="Guardar" ValidationGroup="Employee" OnClick="btnSaveEmployee_OnClick" />
                    </ContentTemplate>
                </ajaxToolkit:TabPanel>
                <ajaxToolkit:TabPanel ID="tbDashboard" runat="server" HeaderText="Avisos">
                    <ContentTemplate>
                        <asp:UpdatePanel ID="upDashboard" runat="server">
                            <ContentTemplate>
                                <uc:NotificationsControl ID="ctrlNotifications" runat="server" />
                                <asp:Button ID="btnSaveNotifications" runat="server" Text="Guardar" CausesValidation="false" OnClick="btnSaveNotifications_Click" />
                            </ContentTemplate>
                        </asp:UpdatePanel>
                    </ContentTemplate>
                </ajaxToolkit:TabPanel>
                <ajaxToolkit:TabPanel ID="tbPersonas_Evaluadas" runat="server" HeaderText="Personas evaluadas">
                    <ContentTemplate>
                        <asp:UpdatePanel ID="upPersonasEvaluadas" runat="server">
                            <ContentTemplate>
                                <uc:UserColumnsControl ID="pcc" runat="server" />
                                <asp:Button ID="btnSaveColumnas" runat="server" Text="Guardar" CausesValidation="false" OnClick="btnSaveColumnas_Click" />
                            </ContentTemplate>
                        </asp:UpdatePanel>
                    </ContentTemplate>
                </ajaxToolkit:TabPanel>
            </ajaxToolkit:TabContainer>
            <asp:UpdateProgress ID="updPrgSaveSection" runat="server" AssociatedUpdatePanelID="updALL">
                <ProgressTemplate>Guardando...</ProgressTemplate>
            </asp:UpdateProgress>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
