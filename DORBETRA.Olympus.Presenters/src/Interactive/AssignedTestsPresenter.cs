/*
 * Builds the list of pending tests for the signed-in person. Initialize first asks the business
 * component to update finished exams for the view's person process. FillTest then loads that
 * person's tests, drops repeated questionnaires and keeps only the pending rows. It also
 * normalises one text column and binds the rows to the view together with the total and finished
 * counts. Initialize finally sets the display name from the identity's three name parts, and
 * GetMessage is a separate read of welcome data by user id.
 */
using System.Data;
using DORBETRA.Olympus.Model.BusinessLogic;
using System;
using DORBETRA.Olympus.Views.Interactive.Interfaces;
using DORBETRA.Olympus.Views;
using DORBETRA.Elrerio.Model;

namespace DORBETRA.Olympus.Presenters.Interactive
{
    /// <summary>
    /// Logic layer for Assigned Tests page
    /// </summary>
    public class AssignedTestsPresenter : InteractiveBasePresenter
    {

        private bool blnIsPostBack;
        private ModelPsychometric objModel;
        private IAssignedTests objTestListView;
        private InteractiveBusinessComponent objInteractiveBSS = new InteractiveBusinessComponent();

        /// <summary>
        /// Initializes a new instance of the <see cref="AssignedTestsPresenter" /> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="isPostBack">if set to <c>true</c> [is post back].</param>
        public AssignedTestsPresenter(IAssignedTests view, bool isPostBack)
            : base(view)
        {
            blnIsPostBack = isPostBack;
            objTestListView = (IAssignedTests)view;
            objInteractiveBSS = new InteractiveBusinessComponent();
            objModel = new ModelPsychometric();
        }


        /// <summary>
        /// Initialize the page.
        /// </summary>
        public void Initialize()
        {
            // Runs before FillTest so that the test list read next already reflects any exams this
            // call updated.
            CalculateTerminatedTest();
            FillTest();
            objTestListView.Name = objTestListView.CurrentIdentity.UserName + " " + objTestListView.CurrentIdentity.Lastname + " " + objTestListView.CurrentIdentity.SecondLastName;
        }

        /// <summary>
        /// Fills the test.
        /// </summary>
        private void FillTest()
        {
            PersonProcessID = objModel.GetPersonProcessID (objTestListView.CurrentIdentity.Id_Persona, objTestListView.CurrentCompanyConfiguration.CompanyID);
            // Repeats are removed before the pending filter, so NumberOfTest below counts each
            // distinct column 4 value only once.
            DataTable ObjDT = DeleteRepeatedCuestionaries(objModel.GetTestsForInteractive(objTestListView.CurrentIdentity.Id_Persona, objTestListView.PersonProcessID));

            // A completed P1 still appears in the pending list, so it is not counted in
            // FinishedTest below.
            DataRow[] ObjDRUncompleted = ObjDT.Select("completada<>1 or (completada=1 and abreviatura ='P1')");
            DataRow[] ObjDRCompleted = ObjDT.Select("completada=1");
            // Clone copies only the schema, so ObjDTResult starts empty and receives just the
            // pending rows imported below.
            DataTable ObjDTResult = ObjDT.Clone();
            foreach (DataRow item in ObjDRUncompleted)
            {
                ObjDTResult.ImportRow(item);
            }

            objTestListView.NumberOfTest = ObjDT.Rows.Count;

            if (ObjDTResult.Rows.Count > 0)
            {
                for (int i = 0; i < ObjDTResult.Rows.Count; i++)
                {
                    // Column 5 picks three fixed replacements for column 12. Every other row has
                    // column 12 cut at its first '.', so "30.00" becomes "30" and "30" stays "30".
                    // The two values set before the MMPI check also pass through that cut
                    // unchanged.
                    if (ObjDTResult.Rows[i][5].ToString() == "Inteligencia Abstracta")
                    {
                        ObjDTResult.Rows[i][12] = "25";
                    }
                    if (ObjDTResult.Rows[i][5].ToString() == "Cuestionario de Terman")
                    {
                        ObjDTResult.Rows[i][12] = "45";
                    }

                    if (ObjDTResult.Rows[i][5].ToString() == "MMPI")
                        ObjDTResult.Rows[i][12] = "90 (1.5 hrs)";
                    else
                        ObjDTResult.Rows[i][12] = ObjDTResult.Rows[i][12].ToString().Split('.')[0];
                }
            }
            // Example: 6 distinct tests with 4 pending rows, one of them a completed P1, gives
            // FinishedTest 6 - 4 = 2.
            objTestListView.FinishedTest = objTestListView.NumberOfTest - ObjDTResult.Rows.Count;
            objTestListView.TestBind(ObjDTResult);
        }

        /// <summary>
        /// Eliminacion de cuestionario de LIFO repetidos.
        /// </summary>
        /// <param name="ObjDT">The obj DT.</param>
        /// <returns></returns>
        private DataTable DeleteRepeatedCuestionaries(DataTable ObjDT)
        {
            // Works on a copy, so the table returned by the model is left as it was.
            DataTable ObjDtNew = ObjDT.Copy();
            int RowsCount = ObjDtNew.Rows.Count;
            int FirstRow = 0;
            int NextRow = 1;

            // Keeps the first row for each column 4 value and removes later ones in their original
            // order. For example, values A, B, A, C, B become A, B, C. RowsCount shrinks with each
            // removal, and NextRow is not advanced after a removal because the following row has
            // shifted into that index.
            while (FirstRow < RowsCount)
            {
                while (NextRow < RowsCount)
                {
                    if (ObjDtNew.Rows[NextRow][4].ToString() == ObjDtNew.Rows[FirstRow][4].ToString())
                    {
                        ObjDtNew.Rows.RemoveAt(NextRow);
                        RowsCount--;
                    }
                    else
                        NextRow++;
                }

                FirstRow++;
                NextRow = FirstRow + 1;
            }

            return ObjDtNew;
        }

        /// <summary>
        /// Gets the message.
        /// </summary>
        /// <returns>The messsage</returns>
        public DataTable GetMessage()
        {
            return objModel.GetWelcomeInformation(objTestListView.CurrentIdentity.UserID);
        }

        /// <summary>
        /// Calculate the testss that are done.
        /// </summary>
        private void CalculateTerminatedTest()
        {
            objInteractiveBSS.UpdateExamWhenSecFinish(objTestListView.PersonProcessID);
        }

    }
}
