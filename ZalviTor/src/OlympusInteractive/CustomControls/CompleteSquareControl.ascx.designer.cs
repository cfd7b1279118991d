namespace OlympusInteractive.CustomControls
{
    public partial class CompleteSquareControl
    {
        protected global::System.Web.UI.WebControls.Literal ltlAnswersJS;
    }
}
