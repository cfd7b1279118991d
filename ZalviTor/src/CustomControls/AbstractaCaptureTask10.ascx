<%@ Control Language="C#" Inherits="ZalviTor.CustomControls.AbstractaCaptureTask10" %>
<%@ Register TagPrefix="uc" TagName="CompleteSquareControl" Src="~/CustomControls/CompleteSquareControl.ascx" %>
<asp:ImageButton ID="btnUnlock" runat="server" OnClick="btnUnlock_Click" />
<asp:UpdateProgress ID="updPrgSaveSection" runat="server" ><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
<asp:Label ID="LblC" runat="server" />
<asp:Label ID="lblShortInstruct" runat="server" />
<asp:Literal ID="LtSquareArray" runat="server" />
<asp:Literal ID="ltlQuestionArea" runat="server" />
<uc:CompleteSquareControl ID="cuadrito" runat="server" />
<asp:Literal ID="ltlAnswersJS" runat="server" />
<asp:DataList ID="dliAnswers" runat="server" >
    <ItemTemplate>

    </ItemTemplate>
</asp:DataList>
<asp:UpdatePanel ID="udpSaveSection" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:ImageButton ID="btnSaveSection" runat="server" />
<asp:HiddenField ID="hdnSectionID" runat="server" />
<asp:HiddenField ID="hdnSectionPos" runat="server" />
