<%@ Control Language="C#" Inherits="DORBETRA.Olympus.Application.Resources.UIControls.Search_Documents_Control" %>
<div id="SearchDocuments" runat="server"></div>
<asp:TextBox ID="TxtPersonName" runat="server" />
<asp:DropDownList ID="DdlDocumentEstatus" runat="server" />
<asp:TextBox ID="TxtDocumentName" runat="server" />
<asp:DropDownList ID="DdlDocumentType" runat="server" />
<asp:TextBox ID="TxtSearchFrom" runat="server" />
<asp:Image ID="ImgSearchFrom" runat="server" />
<ajaxToolkit:CalendarExtender ID="CalendarExtender2" runat="server" TargetControlID="CalendarExtender2Target" />
<asp:TextBox ID="TxtSearchTo" runat="server" />
<asp:Image ID="ImgSearchTo" runat="server" />
<ajaxToolkit:CalendarExtender ID="CalendarExtender3" runat="server" TargetControlID="CalendarExtender3Target" />
<asp:TextBox ID="TxtSerachByRegDate" runat="server" />
<asp:Image ID="ImgSearchByRegDate" runat="server" />
<ajaxToolkit:CalendarExtender ID="CalendarExtender1" runat="server" TargetControlID="CalendarExtender1Target" />
<asp:Button ID="btnSearchPeople" runat="server" OnClick="btnSearchPeople_OnClick" />
<asp:UpdatePanel ID="upGriedView" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:GridView ID="gvDocuments" runat="server" OnPageIndexChanging="gvDocuments_PageIndexChanged" OnRowCommand="gvDocuments_RowCommand" AutoGenerateColumns="true" >
    <Columns><asp:TemplateField><ItemTemplate>

    </ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:HiddenField ID="hdnDownload" runat="server" />
<asp:Button ID="btnHide" runat="server" OnClick="btnHide_Click" />
<asp:TextBox ID="CalendarExtender2Target" runat="server" style="display:none" />
<asp:TextBox ID="CalendarExtender3Target" runat="server" style="display:none" />
<asp:TextBox ID="CalendarExtender1Target" runat="server" style="display:none" />
