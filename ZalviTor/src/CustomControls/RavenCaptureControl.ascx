<%@ Control Language="C#" Inherits="ZalviTor.CustomControls.RavenCaptureControl" %>
<asp:UpdateProgress ID="updPrgSaveSection" runat="server" ><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
<asp:Label ID="lblShortInstruct" runat="server" />
<asp:Label ID="LblCapture" runat="server" />
<asp:TextBox ID="txt_CaptTime" runat="server" />
<ajaxToolkit:MaskedEditExtender ID="MskExt" runat="server" TargetControlID="MskExtTarget" Mask="99/99/9999" MaskType="Date" />
<ajaxToolkit:MaskedEditValidator ID="MaskedEditValidator1" runat="server" ValidationGroup="MaskedEditValidator1" ErrorMessage="*" ControlToValidate="MaskedEditValidator1Target" />
<asp:DataList ID="dliAnswers" runat="server" >
    <ItemTemplate>

    </ItemTemplate>
</asp:DataList>
<asp:UpdatePanel ID="udpSaveSection" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:HiddenField ID="hdnSectionID" runat="server" />
<asp:HiddenField ID="hdnSectionPos" runat="server" />
<asp:TextBox ID="MskExtTarget" runat="server" style="display:none" />
<asp:TextBox ID="MaskedEditValidator1Target" runat="server" style="display:none" />
        <asp:Button ID="btnSaveSecti" runat="server" Text="btnSaveSecti" OnClick="btnSaveSection_Click" CausesValidation="false" />
