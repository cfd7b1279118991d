<%@ Control Language="C#" Inherits="ZalviTor.CustomControls.WonderlicCaptureTask" %>
<asp:ImageButton ID="btnUnlock" runat="server" OnClick="btnUnlock_Click" />
<asp:UpdateProgress ID="updPrgSaveSection" runat="server" ><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
<asp:Label ID="lblShortInstruct" runat="server" />
<asp:Literal ID="ltlQuestionArea" runat="server" />
<asp:Repeater ID="dliAnswers" runat="server" OnItemDataBound="dliAnswers_ItemDataBound" >
    <ItemTemplate>
        <input type="hidden" id="hdnanswer" runat="server" />
        <input type="hidden" id="hdnanswerB" runat="server" />
    </ItemTemplate>
</asp:Repeater>
<asp:UpdatePanel ID="udpSaveSection" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:ImageButton ID="btnSaveSection" runat="server" OnClick="btnSaveSection_Click" />
<asp:HiddenField ID="hdnSectionID" runat="server" />
<asp:HiddenField ID="hdnSectionPos" runat="server" />
