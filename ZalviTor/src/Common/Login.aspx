<%@ Page Language="C#" MasterPageFile="~/Common/OlympusLogin.Master" Inherits="DORBETRA.Olympus.Application.Common.Login" Title="Iniciar sesión" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphMainContent" runat="server">
    <script type="text/javascript">
        function fadeOut() { document.getElementById('<%= TimeoutMessage2.ClientID %>').style.display = 'none'; }
    </script>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Login ID="logStartSession" runat="server" OnAuthenticate="logStartSession_Authenticate">
                <LayoutTemplate>
                    <asp:Label ID="UserNameLabel" runat="server" AssociatedControlID="UserName" Text="Usuario" />
                    <asp:TextBox ID="UserName" runat="server" />
                    <asp:RequiredFieldValidator ID="UserNameRequired" runat="server" ControlToValidate="UserName"
                        ErrorMessage="Escriba su usuario." ValidationGroup="logStartSession" />
                    <asp:Label ID="PasswordLabel" runat="server" AssociatedControlID="Password" Text="Contraseña" />
                    <asp:TextBox ID="Password" runat="server" TextMode="Password" />
                    <asp:RequiredFieldValidator ID="PasswordRequired" runat="server" ControlToValidate="Password"
                        ErrorMessage="Escriba su contraseña." ValidationGroup="logStartSession" />
                    <asp:Literal ID="FailureText" runat="server" EnableViewState="false" />
                    <asp:Button ID="LoginButton" runat="server" CommandName="Login" Text="Entrar" ValidationGroup="logStartSession" />
                </LayoutTemplate>
            </asp:Login>
            <a href="#" onclick="document.getElementById('<%= TimeoutMessage2.ClientID %>').style.display='block';return false;">¿Olvidó su contraseña?</a>
            <asp:HiddenField ID="hdnModal" runat="server" Value="false" />
            <asp:Button ID="btnHide" runat="server" OnClick="btnHide_Click" CausesValidation="false" style="display:none" />
            <ajaxToolkit:ModalPopupExtender ID="modal_Mensaje_navegador" runat="server" TargetControlID="hdnModal"
                PopupControlID="modal_pnlPopup" OkControlID="btnHideButton" />
            <asp:Panel ID="modal_pnlPopup" runat="server">
                Use un navegador actualizado para trabajar con el sistema.
                <asp:Button ID="btnHideButton" runat="server" Text="Aceptar" CausesValidation="false" />
            </asp:Panel>
            <ajaxToolkit:ModalPopupExtender ID="modalMessage" runat="server" TargetControlID="hdnModal" PopupControlID="pnlBlock" />
            <asp:Panel ID="pnlBlock" runat="server">
                <asp:Label ID="lblMessage" runat="server" Text="Validando..." />
                <asp:Image ID="imgLoader" runat="server" ImageUrl="~/Resources/Images/loader.gif" AlternateText="" />
            </asp:Panel>
            <div id="TimeoutMessage2" runat="server" style="display:none">
                <asp:Image ID="ImClose" runat="server" ImageUrl="~/Resources/Images/close.png" AlternateText="Cerrar" onclick="fadeOut();" />
                <asp:TextBox ID="TxtUsr2" runat="server" />
                <asp:RequiredFieldValidator ID="rfvEmail" runat="server" ControlToValidate="TxtUsr2"
                    ErrorMessage="Escriba su correo." ValidationGroup="Recover" />
                <asp:RegularExpressionValidator ID="regEmail" runat="server" ControlToValidate="TxtUsr2"
                    ErrorMessage="Correo no válido." ValidationGroup="Recover" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" />
                <asp:Button ID="BtnSend" runat="server" Text="Enviar" OnClick="BtnSend_Click" ValidationGroup="Recover" />
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
