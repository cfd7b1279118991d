<%@ Control Language="C#" Inherits="DORBETRA.Olympus.Application.Resources.UIControls.RequisitionControl" %>
<asp:HiddenField ID="hdnRequisitionID" runat="server" />
<asp:DataList ID="dtlRequisitionInformation" runat="server" OnItemDataBound="dtlRequisitionInformation_ItemDataBound" >
    <ItemTemplate>
        <asp:Label ID="lblSalary" runat="server" />
    </ItemTemplate>
</asp:DataList>
<asp:Button ID="hplHideComments" runat="server" />
<asp:DataList ID="dtlComments" runat="server" >
    <ItemTemplate>

    </ItemTemplate>
</asp:DataList>
