/*
 * Fills a capture view for a candidate's questionnaire on the first page load. BindMMPICapture
 * reads the candidate's name parts and checks the exam's interactive flag to disable the view's
 * tabs. It then stores the exam's questionnaire ID on the view. Finally it loads that
 * questionnaire's questions in the view's language. Postbacks load nothing.
 */
namespace DORBETRA.Olympus.Presenters.ProcessTracking
{
    using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;

    using MultiLanguage.Utils;
    using DORBETRA.Elrerio.Model;
    using DORBETRA.Olympus.Model.Utils;
    using System;
    using System.Data;

    
	public class MMPICaptureTaskPresenter
    {
        private IMMPICaptureTaskView objMMPICaptureView;
        private ModelPsychometric objModel;

        public MMPICaptureTaskPresenter(IMMPICaptureTaskView view)
        {
            this.objMMPICaptureView = view;
            this.objModel = new ModelPsychometric();
        }

        public void InitializeView()
        {
            if (!this.objMMPICaptureView.PageIsPostBack)
            {
                BindMMPICapture();
            }
        }

        public void BindMMPICapture()
        {

            DataTable dtCandidatePerson = this.objModel.GetPersonalInformationByPersonID(this.objMMPICaptureView.CandidateID,this.objMMPICaptureView.CompanyID);
            // The four name parts are joined with single spaces, so an empty middle name leaves
            // two spaces in a row. With no row, CandidateName stays unset.
            if (dtCandidatePerson.Rows.Count > 0)
                this.objMMPICaptureView.CandidateName = dtCandidatePerson.Rows[0]["primer_nombre"].ToString() +
                    ' ' + dtCandidatePerson.Rows[0]["segundo_nombre"].ToString() +
                    ' ' + dtCandidatePerson.Rows[0]["apellido_paterno"].ToString() +
                    ' ' + dtCandidatePerson.Rows[0]["apellido_materno"].ToString();

            DataTable dtQuestionnaire = this.objModel.GetExam(this.objMMPICaptureView.ExamID, this.objMMPICaptureView.CandidateID);
            if (dtQuestionnaire.Rows.Count > 0)
            {
                // A null interactive value is handled like false: the tabs stay enabled.
                if (dtQuestionnaire.Rows[0]["interactive"] != System.DBNull.Value)
                {
                        //Disable tabs for interactive MMPI
                    if((bool)dtQuestionnaire.Rows[0]["interactive"])this.objMMPICaptureView.SetDisable();
                }
            }

            // The questionnaire ID is unboxed as int, so id_cuestionario must hold an int.
            this.objMMPICaptureView.QuestionarieID = (int)dtQuestionnaire.Rows[0]["id_cuestionario"];

            // This reads the QuestionarieID just set on the view, so it must stay after that
            // assignment.
            DataTable dtCapture = this.objModel.GetQuestionsByQuestionarieID(this.objMMPICaptureView.LanguageID, this.objMMPICaptureView.QuestionarieID);
            if (dtCapture.Rows.Count > 0)
            {
                this.objMMPICaptureView.QuestionsAnswersMMPI(dtCapture);
            }
        }


    }
}
