<%@ Page Language="C#" Inherits="ZalviTor.ProcessTracking.CandidatesManagement.PsychometricTestSchedule" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>PsychometricTestSchedule</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="scpScriptManager" runat="server" />
        <asp:Label ID="lblPageTitle" runat="server" />
        <asp:Label ID="lblLastTestText" runat="server" />
        <asp:GridView ID="dtgPersonList" runat="server" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>

            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <asp:Label ID="lblRequiredTestText" runat="server" />
        <asp:GridView ID="dtgRequiredTest" runat="server" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>

            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <asp:Label ID="lblAdditionalTestText" runat="server" />
        <asp:GridView ID="dtgAdditionalTest" runat="server" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>

            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <asp:Label ID="lblValidityPeriodText" runat="server" />
        <asp:Label ID="lblBeginDate" runat="server" />
        <asp:TextBox ID="txtBeginDate" runat="server" />
        <asp:Image ID="imgBeginDate" runat="server" />
        <ajaxToolkit:CalendarExtender ID="calBeginDate" runat="server" TargetControlID="txtBeginDate" />
        <asp:Label ID="lblCleanBeginDate" runat="server" />
        <asp:Label ID="lblEndDateText" runat="server" />
        <asp:TextBox ID="txtEndDate" runat="server" />
        <asp:Image ID="imgEndDate" runat="server" />
        <ajaxToolkit:CalendarExtender ID="calEndDate" runat="server" TargetControlID="txtEndDate" />
        <asp:Label ID="lblEndDate" runat="server" />
    </form>
</body>
</html>
