<%@ Control Language="C#" Inherits="OlympusInteractive.CustomControls.CompleteSquareControl" %>
<asp:Literal ID="ltlAnswersJS" runat="server" />
