/*
 * Prepares the instructions page shown before a test, then decides where the candidate goes next.
 * On first load it follows the exam to its questionary and the questionary to its test, storing
 * QuestionaryID and TestID in inherited state. It shows the test's instructions and then calls
 * ContinueExam, which reads those ids. TestID 1 or 2 closes the window without auto-opening a
 * task. Other tests go to their first section's page, or to a fixed page for TestID 3, and close
 * as well when they have no sections.
 */
namespace DORBETRA.Olympus.Presenters.Interactive
{
    //Using resources
    using System;
    using System.Data;
    using DORBETRA.Olympus.Views.Interactive.Interfaces;
    using DORBETRA.Elrerio.Model;
    using MultiLanguage.Utils;

    //TestInstructionsPresenter Class
    public class TestInstructionsPresenter : InteractiveBasePresenter
    {
        //Presenter variables
        private ITestInstructionsView _objInstTestView;
        private ModelPsychometric objModel;

        //Inherits constructor
        public TestInstructionsPresenter(ITestInstructionsView view)
            : base(view)
        {
            _objInstTestView = view;
            objModel = new ModelPsychometric();
        }

        //Initialize view
        public void InitializeView()
        {
            if (!ViewIsPostBack)
            {
                LoadData();
            }
        }

        //Load Data
        private void LoadData()
        {
            DataTable dtbExam; 
            DataTable dtbQuestionary;
            DataTable dtbTest;
 
            dtbExam = objModel.GetExam(ExamID, PersonProcessID);

            if (dtbExam.Rows.Count > 0)
            {
                // These casts need int columns; the stored ids are what ContinueExam later reads.
                QuestionaryID = (int)dtbExam.Rows[0]["id_cuestionario"];

                dtbQuestionary = objModel.GetQuestionary(QuestionaryID);
                
                if (dtbQuestionary.Rows.Count > 0)
                {
                    TestID = (int)dtbQuestionary.Rows[0]["id_prueba"];
                    dtbTest = objModel.GetTest(LanguageID, TestID, QuestionaryID == 10);

                    if (dtbTest.Rows.Count > 0)
                    {
                        _objInstTestView.TestInstructions = dtbTest.Rows[0]["instrucciones_largas"].ToString();
                        // A direct Boolean cast, so a null desplegar_instrucciones would throw.
                        _objInstTestView.DisplayInstructions = (Boolean)dtbTest.Rows[0]["desplegar_instrucciones"];
                        _objInstTestView.TestName = dtbTest.Rows[0]["descripcion"].ToString();
                    }

                    // This is reached whenever the questionary row exists, even if no test row was
                    // found.
                    ContinueExam();
                }
            }
            
            // Set even when the exam lookup returned no rows.
            _objInstTestView.TestNofX = String.Format(MultiLangUtils.GetString("Label.TestNofM"), _objInstTestView.TestNumber, _objInstTestView.NumberOfTest);
            _objInstTestView.CandidateName = _objInstTestView.CurrentIdentity.UserName;
        }

        //Decides where to go next
        public void ContinueExam()
        {
            // Public and dependent on TestID and QuestionaryID already being set, as LoadData does
            // before calling it.
            if (TestID == 1 || TestID == 2)
            {
                InteractiveAutoOpenTask = false;
                _objInstTestView.SetAutoCloseScript();
            }
            else
            {
                // Only the first returned section is used.
                DataTable dtbSections = objModel.GetSectionsTest(QuestionaryID, ExamID);

                if (dtbSections.Rows.Count > 0)
                {
                    // The section id and its position are stored for the section page that
                    // follows.
                    QuestionarieSectionID = (int)dtbSections.Rows[0]["id_seccion_cuestionario"];
                    QuestionarieSectionPosition = (int)dtbSections.Rows[0]["posicionamiento"];

                    // TestID 3 always uses this fixed page and ignores the section's ruta.
                    if(TestID == 3)
                        _objInstTestView.NextSectionPage = "DisplayInstructionsForBinarySelectionPage.aspx";
                    else
                        _objInstTestView.NextSectionPage = dtbSections.Rows[0]["ruta"].ToString();
                }
                else
                {
                    // Having no sections ends the same way as TestID 1 and 2.
                    InteractiveAutoOpenTask = false;
                    _objInstTestView.SetAutoCloseScript();
                }
            }
        }
    }
}
