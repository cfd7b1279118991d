namespace DORBETRA.Olympus.Application.Resources.UIControls
{
    public partial class UserColumnsDocumentsControl
    {
        protected global::System.Web.UI.UpdatePanel upPersonColumns;

        protected global::System.Web.UI.WebControls.CheckBoxList cblPersonasEvaluadas;

        protected global::System.Web.UI.WebControls.Button btnGuardarColumnas;
    }
}
