<%@ Control Language="C#" Inherits="ZalviTor.CustomControls.BetaCaptureControl" %>
<asp:UpdateProgress ID="updPrgSaveSection" runat="server" ><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
<asp:Label ID="lblShortInstruct" runat="server" />
<asp:DataList ID="dliAnswers" runat="server" >
    <ItemTemplate>

    </ItemTemplate>
</asp:DataList>
<asp:UpdatePanel ID="udpSaveSection" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:ImageButton ID="btnSaveSection" runat="server" OnClick="btnSaveSection_Click" />
<asp:HiddenField ID="hdnSectionID" runat="server" />
<asp:HiddenField ID="hdnSectionPos" runat="server" />
