/*
 * Lists the report sections of the view's company. On the first page load only, the sections come
 * from a ModelCompetences instance owned by the presenter and the view binds them; postbacks load
 * nothing.
 */
namespace DORBETRA.Olympus.Presenters.CustomControls
{
    using System.Web;

    using DORBETRA.Olympus.Views.CustomControls.Interfaces;

    using DORBETRA.Elrerio.Model;
    public class ReportSectionPresenter
    {
        private bool blnIsPostBack;
        private IReportSection objView;
        private ModelCompetences objModel;


        public ReportSectionPresenter(IReportSection view, bool isPostBack)
        {
            objView = view;
            blnIsPostBack = isPostBack;
            objModel = new ModelCompetences();
        }

        public void Initialize()
        {
            if (!blnIsPostBack)
            {
                LoadShareDocuments();
            }
        }

        private void LoadShareDocuments()
        {
            this.objView.SectionReportBind(this.objModel.GetReportSections(this.objView.CompanyID));
        }
    }
}
