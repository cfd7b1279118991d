using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Views.Interview.Interfaces;

namespace DORBETRA.Olympus.Presenters.Interview
{
    /// <summary>
    /// Presenter for the evidence grade management view
    /// </summary>
    public class Evidence_GradePresenter
    {
        private bool blnPostBack;
        private IEvidence_GradeView objIntView;
        private ModelInterview objModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="Evidence_GradePresenter"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="isPostback">if set to <c>true</c> [is postback].</param>
        public Evidence_GradePresenter(IEvidence_GradeView view, bool isPostback)
        {
            objIntView = view;
            blnPostBack = isPostback;
            objModel = new ModelInterview();
            objIntView.SaveEvidenceGrade += new DORBETRA.Olympus.Views.Interview.Delegates.SaveEvidenceGrade(SaveEvidenceGrade);
            objIntView.DeleteEvidenceGrade += new DORBETRA.Olympus.Views.Interview.Delegates.DeleteEvidenceGrade(DeleteEvidenceGrade);
        }

        /// <summary>
        /// Get's the evidence grade list.
        /// </summary>
        public void GetEvidenceGraceList()
        {
            // Rebinds the grade list for the model shown in the view after each change, so the
            // grid reflects what is stored.
            objIntView.EvidenceGradeBind(objModel.GetEvidenceGradeList(objIntView.ModelID));
        }

        /// <summary>
        /// Saves the evidence grade.        
        /// </summary>
        private void SaveEvidenceGrade()
        {
            // The grade id comes from the view, so the model decides whether this is an insert or
            // an update.
            objModel.SaveEvidenceGrade(objIntView.EvidenceGradeID, objIntView.ModelID, objIntView.Name, objIntView.Value);
            GetEvidenceGraceList();
        }

        /// <summary>
        /// Deletes the evidence grade.
        /// </summary>
        private void DeleteEvidenceGrade()
        {
            // Deletes by grade id and model id together.
            objModel.DeleteEvidendeGrade(objIntView.EvidenceGradeID, objIntView.ModelID);
            GetEvidenceGraceList();
        }
    }
}
