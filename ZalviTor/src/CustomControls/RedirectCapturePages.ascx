<%@ Control Language="C#" Inherits="ZalviTor.CustomControls.RedirectCapturePages" %>
<asp:Repeater ID="DLbuttons2" runat="server" >
    <ItemTemplate>

    </ItemTemplate>
</asp:Repeater>
<asp:ImageButton ID="btnPsicometria" runat="server" OnClick="btnPsicometria_Click" />
<asp:ImageButton ID="btnCandidatos" runat="server" OnClick="btnCandidatos_Click" />
