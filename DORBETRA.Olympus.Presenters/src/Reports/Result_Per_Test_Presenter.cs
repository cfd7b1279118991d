/*
 * Fills a per-candidate test result report. From all test codes of the view's person process, it
 * enables the buttons of completed tests and shows the candidate's sex, name, position and age
 * from the first row. It then loads the results for the selected test code. The code "COMP"
 * switches to a combined view built from competence and Cleaver results instead of a single test's
 * data. Initialize runs this only on the first request.
 */
using System;
using System.Linq;
using DORBETRA.Olympus.Views.Reports.Interfaces;
using DORBETRA.Olympus.Model.BusinessLogic;
using System.Data;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Model;



namespace DORBETRA.Olympus.Presenters.Reports
{
    public class Result_Per_Test_Presenter : BasePresenter
    {
        private bool blnPostBack;
        private IResult_Per_TestView _objView;
        private ModelPsychometric objModel;
        private ModelReports objModelReports;

        public Result_Per_Test_Presenter(IResult_Per_TestView view, bool isPostBack)
            : base(view)
        {
            _objView = view;
            blnPostBack = isPostBack;

            objModel = new ModelPsychometric();
            objModelReports = new ModelReports();

        }

        public void Initialize()
        {
            if (!blnPostBack)
            {
                GetTestsByCandidate();
            }
        }

        public void GetTestsByCandidate()
        {
            int currentCompanyId = _objView.CurrentCompanyConfiguration.CompanyIdCalculate;
            DataTable dtTestsByCandidate = objModel.GetAllTestCodes(_objView.PersonProcessID, "");

            #region Habilitar los botones de las pruebas respondidas y completadas
            DataTable dtTest = new DataTable();

            dtTest.Columns.Add(new DataColumn("abreviatura", typeof(System.String)));

            foreach (DataRow dr in dtTestsByCandidate.Rows)
            {
                // The completion flag is read through its string form, so any value other than
                // "True" or "False", such as DBNull's empty text, throws FormatException.
                if (Boolean.Parse(dr["completada"].ToString()))
                    dtTest.Rows.Add(new object[] { dr["abreviatura"] });
            }

            _objView.ButtonsVisibilityBind(dtTest);
            #endregion

            #region Ajustar las etiquetas y combobox de la pruebas para el Clima
            // The candidate fields come from the first row only; with no rows they are left unset.
            if (dtTestsByCandidate.Rows.Count > 0)
            {
                _objView.Sexo = dtTestsByCandidate.Rows[0]["sexo"].ToString();
                _objView.Name = dtTestsByCandidate.Rows[0]["nombre"].ToString();
                _objView.Position = dtTestsByCandidate.Rows[0]["puesto"].ToString();
                _objView.Age = dtTestsByCandidate.Rows[0]["edad"].ToString();

                if (!_objView.TestCode.Equals("COMP"))
                {
                    // Single quotes are doubled because the code is embedded in a DataTable filter
                    // expression. The first match is taken, so a code missing from the table
                    // throws.
                    string testCodeFilter = _objView.TestCode.Replace("'", "''");
                    _objView.AppliedDate = dtTestsByCandidate.Select("abreviatura='" + testCodeFilter + "'")[0]["fecha_contestado"].ToString();
                    _objView.Baremo = dtTestsByCandidate.Select("abreviatura='" + testCodeFilter + "'")[0]["baremo"].ToString();
                    _objView.TestName = dtTestsByCandidate.Select("abreviatura='" + testCodeFilter + "'")[0]["prueba"].ToString();
                }
            }
            #endregion

            #region Carga informacion Test
            DataTable dtTestResults = new DataTable();

            if (_objView.TestCode.Equals("COMP"))
            {
                _objView.TestName = objModelReports.GetTestsSubmitted(_objView.PersonProcessID);
                if (dtTestsByCandidate.Rows.Count > 0)
                    _objView.AppliedDate = dtTestsByCandidate.Select("1 = 1", "fecha_contestado desc")[0]["fecha_contestado"].ToString();

                // Only this branch uses the company id, and the true flag is passed through to the
                // competence calculation.
                dtTestResults = new ModelCompetences().CalculateCompetencesResults(_objView.PersonProcessID, currentCompanyId, true);
                _objView.CleaverBind(objModelReports.GetCleaverResults(_objView.PersonProcessID));
            }
            else
            {
                // Any code other than "COMP" gets its results directly from the report model by
                // code and person process.
                dtTestResults = objModelReports.GetData(_objView.TestCode, _objView.PersonProcessID);
            }

            _objView.TestBind(dtTestResults);
            #endregion
        }
    }
}
