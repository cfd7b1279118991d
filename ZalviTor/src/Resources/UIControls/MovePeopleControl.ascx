<%@ Control Language="C#" Inherits="DORBETRA.Olympus.Application.Resources.UIControls.MovePeopleControl" %>
<asp:UpdatePanel ID="udpMovePeople" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:HiddenField ID="hdnForConsultancy" runat="server" />
<asp:HiddenField ID="hdnDataForMove" runat="server" />
<asp:Label ID="lblTotalPeopleToMove" runat="server" />
<asp:RadioButtonList ID="rblProcessOptions" runat="server" OnSelectedIndexChanged="rblProcessOptions_SelectedIndexChanged" AutoPostBack="true" />
<asp:Label ID="lblProcessTitle" runat="server" />
<asp:DropDownList ID="ddlProcessList" runat="server" OnSelectedIndexChanged="ddlProcessList_SelectedIndexChanged" AutoPostBack="true" />
<asp:Label ID="lblSegmentTitle" runat="server" />
<asp:DropDownList ID="ddlSegmentList" runat="server" OnSelectedIndexChanged="ddlSegmentList_SelectedIndexChanged" AutoPostBack="true" />
<asp:Label ID="lblProcessResource" runat="server" />
<asp:DropDownList ID="ddlProcessResource" runat="server" />
<asp:RequiredFieldValidator ID="rfvProcessResource" runat="server" ValidationGroup="rfvProcessResource" ErrorMessage="*" ControlToValidate="ddlProcessResource" />
<asp:CheckBox ID="chkChangeOnlyEvent" runat="server" />
