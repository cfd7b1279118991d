<%@ Control Language="C#" Inherits="DORBETRA.Olympus.Application.Resources.UIControls.LocationControl" %>
<asp:UpdatePanel ID="udpLocationControl" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:HiddenField ID="hdnLocationPathIDs" runat="server" />
<asp:HiddenField ID="hdnCurrentPersonID" runat="server" />
<asp:HiddenField ID="hdnUpdateBirthCity" runat="server" />
<asp:HiddenField ID="hdnUpdateSchoolCity" runat="server" />
<asp:HiddenField ID="hdnUpdateLocationCity" runat="server" />
<asp:HiddenField ID="hdnUseForBulkEdition" runat="server" />
<asp:Label ID="lblLocationPath" runat="server" />
<asp:Label ID="lblTitle" runat="server" />
<asp:DropDownList ID="ddlCountries" runat="server" OnSelectedIndexChanged="ddlCountries_SelectedIndexChanged" AutoPostBack="true" />
<asp:DropDownList ID="ddlStates" runat="server" OnSelectedIndexChanged="ddlStates_SelectedIndexChanged" AutoPostBack="true" />
<asp:DropDownList ID="ddlCities" runat="server" OnSelectedIndexChanged="ddlCities_SelectedIndexChanged" AutoPostBack="true" />
<asp:ImageButton ID="imgResetLists" runat="server" OnClick="imgResetLists_Click" />
