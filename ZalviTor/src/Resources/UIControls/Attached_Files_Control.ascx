<%@ Control Language="C#" Inherits="DORBETRA.Olympus.Application.Resources.UIControls.Attached_Documents_Control" %>
<asp:UpdatePanel ID="upGriedView" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:UpdatePanel ID="updAttach" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Label ID="lblPersonName" runat="server" />
<asp:DropDownList ID="ddlDocumentType" runat="server" OnSelectedIndexChanged="ddlDocumentType_SelectedIndexChanged" AutoPostBack="true" />
<asp:CustomValidator ID="cvDocument" runat="server" ValidationGroup="cvDocument" ErrorMessage="*" />
<ajaxToolkit:AsyncFileUpload ID="afuDocument" runat="server" OnUploadedComplete="afuDocument_UploadedComplete" />
<asp:Image ID="imgLoading" runat="server" />
<asp:CustomValidator ID="cvTypeFile" runat="server" ValidationGroup="cvTypeFile" ErrorMessage="*" />
<asp:Label ID="lblVigencia" runat="server" />
<asp:TextBox ID="txtDate" runat="server" />
<asp:CustomValidator ID="cvBeginDate" runat="server" ValidationGroup="cvBeginDate" ErrorMessage="*" />
<asp:Image ID="imgLicenseBeginDate" runat="server" />
<ajaxToolkit:CalendarExtender ID="calLicenseBeginDate" runat="server" TargetControlID="calLicenseBeginDateTarget" />
<asp:RangeValidator ID="DateRangeValidator" runat="server" ValidationGroup="DateRangeValidator" ErrorMessage="*" ControlToValidate="DateRangeValidatorTarget" MinimumValue="0" MaximumValue="999999999" Type="Integer" />
<asp:CustomValidator ID="cvDate" runat="server" ValidationGroup="cvDate" ErrorMessage="*" />
<asp:Label ID="lblWarning" runat="server" />
<asp:Button ID="btnClear" runat="server" OnClick="btnClear_Click" />
<asp:Button ID="btnAttach" runat="server" OnClick="btnAttach_Click" />
<asp:GridView ID="gvDocuments" runat="server" OnRowCommand="gvDocuments_RowCommand" OnPageIndexChanging="gvDocuments_PageIndexChanging" AutoGenerateColumns="true" >
    <Columns><asp:TemplateField><ItemTemplate>

    </ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:HiddenField ID="hdnDownload" runat="server" />
<asp:Button ID="btnHide" runat="server" OnClick="btnHide_Click" />
<asp:HiddenField ID="HdnPersonID" runat="server" />
<asp:HiddenField ID="hdnFlag" runat="server" />
<asp:HiddenField ID="HdnSearch" runat="server" />
<asp:TextBox ID="calLicenseBeginDateTarget" runat="server" style="display:none" />
<asp:TextBox ID="DateRangeValidatorTarget" runat="server" style="display:none" />
