/*
 * A user control for scheduling psychometric tests for a candidate process. The test table is kept
 * in Session under TEST_SCHEDULE plus the session ID, so it survives postbacks, while the other
 * view values are kept in hidden fields. AssignedTestsBind filters an incoming table by language
 * and by the page's modules, stores it and binds the grid. Checkbox and radio events change single
 * rows through UpdateTest and then recount. SavePsiProgramming raises SaveProgramming, and may
 * also raise GenerateLoginAccount, for the hosting page to handle, and the two mail methods send
 * account details from HTML templates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using System.Data;
using SecurityManager.Security;
using DORBETRA.Olympus.Model;
using DORBETRA.Olympus.Application;

namespace ZalviTor.Resources.UIControls
{
    public partial class GeneralPsychometricProgramming : System.Web.UI.UserControl, IGeneralPsychometricProgrammingView
    {
        #region Atributos
        /// <summary>
        /// Prefix of the session key that holds the schedule table; Session.SessionID is appended
        /// to it, so each session reads and writes its own table.
        /// </summary>
        private const string TEST_SCHEDULE = "TEST_SCHEDULE_";
        private const string DEACTIVE_EXAM = "DEACTIVE_EXAM";
        private const string ACTIVE_EXAM = "ACTIVE_EXAM";
        /// <summary>
        /// Command name that OnCommand matches; the command argument carries the test ID whose
        /// retake is undone.
        /// </summary>
        private const string UNDO_RETAKE = "UNDO_RETAKE";
        /// <summary>
        /// Not kept between requests; Page_Load and LoadTest each create a new presenter for the
        /// current request.
        /// </summary>
        GeneralPsychometricProgrammingPresenter objPresenter;
        ICompanyConfiguration objCurrentCompany;
        int JobPosition_ID;
        /// <summary>
        /// Held only for the current request: the setter also writes hdnOrgLevel, but the getter
        /// never reads it back, so it is null until something sets it in the same request.
        /// </summary>
        int? OrganizationalLevel_ID;
        /// <summary>
        /// Backing field for PeopleProcesses. It is not persisted, so SavePsiProgramming sees null
        /// unless the array was assigned during the same request.
        /// </summary>
        int[] iPeopleProcesses;
        private bool _UseCleaverOperario;

        #endregion

        #region Propiedades

        /// <summary>
        /// Count of selected tests kept in a hidden field so it survives postbacks; an empty value
        /// reads as 0, and CountSelectedTest writes it.
        /// </summary>
        public int SelectedTests
        {
            get
            {
                return hdnSelectedTest.Value.Equals(string.Empty) ? 0 : int.Parse(hdnSelectedTest.Value);
            }
            set
            {
                hdnSelectedTest.Value = value.ToString();
            }
        }

        /// <summary>
        /// True only when the language list value is "1"; SendMailAccountTemplate uses this to
        /// choose the English template and subject.
        /// </summary>
        public bool IsBilingue
        {
            get { return rdlLanguage.SelectedValue == "1" ? true : false; }
        }

        public int CurrentPersonStatusID
        {
            get
            {
                return hdnPersonStatusID.Value.Equals(string.Empty) ? 0 : int.Parse(hdnPersonStatusID.Value);
            }
            set
            {
                hdnPersonStatusID.Value = value.ToString();
            }
        }

        /// <summary>
        /// Module dictionary of the hosting page; the cast requires the page to derive from
        /// BasePage. AssignedTestsBind keeps only tests whose abreviatura appears among its values.
        /// </summary>
        Dictionary<string, string> CurrentModules
        {
            get
            {
                return ((DORBETRA.Olympus.Application.BasePage)this.Page).CurrentModules;
            }
        }

        public int CurrentPersonProcessID
        {
            get
            {
                return hdnCurrentPP.Value.Equals(string.Empty) ? 0 : int.Parse(hdnCurrentPP.Value);
            }
            set
            {
                hdnCurrentPP.Value = value.ToString();
            }
        }

        /// <summary>
        /// Server.MapPath turns these virtual paths into physical file paths, which are passed to
        /// MailUtils.
        /// </summary>
        public string TemplateUrl
        {
            get { return Server.MapPath("~/Resources/MailTemplates/CandidateAccountMailTemplate.htm"); }
        }

        public string TemplateUrlIngles
        {
            get { return Server.MapPath("~/Resources/MailTemplates/CandidateAccountMailTemplateINGLES.htm"); }
        }

        public string LogoImageURL
        {
            get { return Server.MapPath("~/Resources/Images/logo-company-london.jpg"); }
        }

        /// <summary>
        /// An empty hidden value reads as false. DisplayHideLanguageControl reads the same hidden
        /// field directly as text.
        /// </summary>
        public bool OrgLevBilingual
        {
            get
            {
                return hdnOrgLevBilingual.Value.Equals(string.Empty) ? false : bool.Parse(hdnOrgLevBilingual.Value);
            }
            set
            {
                hdnOrgLevBilingual.Value = value.ToString();
            }
        }
        #endregion

        #region Métodos Privados

        /// <summary>
        /// Carga la lista de pruebas
        /// </summary>
        /// 
        public void LoadTest(bool iLanguage)
        {
            // Removes the stored schedule before the presenter is initialized, so
            // TestScheduleSource reads null until a new table is stored.
            Session.Remove(TEST_SCHEDULE + Session.SessionID);
            objPresenter = new GeneralPsychometricProgrammingPresenter(this);
            objPresenter.Initialize();
            // Enabled when the process state is unknown (null) or open; for example, a stored
            // "False" disables the grid.
            dtgTests.Enabled = !IsOpenProcess.HasValue || IsOpenProcess.Value ? true : false;

            if (IsOpenProcess.HasValue)
            {
                if (IsOpenProcess.Value)
                {
                    // Even in an open process, the grid is locked while the person's status is
                    // Application or InProcess.
                    if (CurrentPersonStatusID == (int)IPersonStatus.Application || CurrentPersonStatusID == (int)IPersonStatus.InProcess)
                    {
                        dtgTests.Enabled = false;
                    }
                }
            }

            udpPsiProgrammingControl.Update();
        }

        /// <summary>
        /// rowIndex is the grid row index and is used directly as an index into TestScheduleSource,
        /// so the grid must be bound to that same table in the same row order. A P10 row cannot be
        /// changed while the table also holds a selected P14 row, and the reverse. The check looks at
        /// whether the other row is selected.
        /// </summary>
        private void UpdateTest(int rowIndex, bool checkValue, bool isCaptureMode)
        {
            string abreviatura = TestScheduleSource.Rows[rowIndex]["abreviatura"].ToString();
            bool allowed = true;
            if (abreviatura == "P10" || abreviatura == "P14")
            {
                if (abreviatura == "P10" && TestScheduleSource.Select("abreviatura = 'P14' AND seleccionado = true").Length > 0)
                    allowed = false;
                else if (abreviatura == "P14" && TestScheduleSource.Select("abreviatura = 'P10' AND seleccionado = true").Length > 0)
                    allowed = false;
            }

            // When the P10/P14 rule blocks a change, the row stays as it was, but the grid is
            // still rebound below, so the clicked control shows the stored value again.
            if (allowed)
            {
                // In capture mode, checkValue is whether the first radio item is selected.
                // Choosing a mode for an unselected test also selects it; for example, picking the
                // first item on an unchecked row stores modo_captura true and seleccionado true.
                if (isCaptureMode)
                {
                    bool isSelected = bool.Parse(TestScheduleSource.Rows[rowIndex]["seleccionado"].ToString());
                    TestScheduleSource.Rows[rowIndex]["modo_captura"] = checkValue;
                    if (!isSelected)
                        TestScheduleSource.Rows[rowIndex]["seleccionado"] = true;
                }
                else
                {
                    TestScheduleSource.Rows[rowIndex]["seleccionado"] = checkValue;
                    // Unchecking a test clears its capture mode, so no mode stays attached to an
                    // unselected row.
                    if (!checkValue)
                        TestScheduleSource.Rows[rowIndex]["modo_captura"] = DBNull.Value;

                    // A direct cast, so retomado must hold a bool and not DBNull. Unchecking a
                    // retaken test also clears retomado and examen_persona, which undoes the
                    // retake.
                    bool isRetaken = (bool)TestScheduleSource.Rows[rowIndex]["retomado"];
                    if (isRetaken)
                    {
                        TestScheduleSource.Rows[rowIndex]["retomado"] = checkValue;
                        if (!checkValue)
                            TestScheduleSource.Rows[rowIndex]["examen_persona"] = DBNull.Value;
                    }
                }
            }

            // Rebinding from the session table lets the grid show the new row values together with
            // RowDataBound's status rules.
            dtgTests.DataSource = TestScheduleSource;
            dtgTests.DataBind();
        }

        /// <summary>
        /// Counts the rows whose seleccionado text parses as true and stores the total in
        /// SelectedTests. A DBNull value would make bool.Parse throw, so every row needs a bool
        /// there.
        /// </summary>
        private void CountSelectedTest()
        {
            int selectedTest = 0;
            DataTable copyTestSource = TestScheduleSource.Copy();
            foreach (DataRow row in copyTestSource.Rows)
            {
                if (bool.Parse(row["seleccionado"].ToString()))
                    selectedTest++;
            }
            SelectedTests = selectedTest;
        }
        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Returns true whenever PeopleProcesses is set, even when no test is selected; in that
        /// case neither event is raised. It returns false only when PeopleProcesses is null.
        /// </summary>
        public bool SavePsiProgramming()
        {
            if (PeopleProcesses != null)
            {
                if (SelectedTests > 0)
                {
                    SaveProgramming();

                    if (GenerateLogin)
                    {
                        // Login generation needs at least one row in interactive capture mode;
                        // otherwise the user gets an alert and no account is requested.
                        if (TestScheduleSource.Select("modo_captura = 1").Count() > 0)
                        {
                            if (GenerateLoginAccount != null)
                                GenerateLoginAccount();
                        }
                        else
                            ((BasePage)this.Page).ExecuteScriptInUpdatePanel("alert('El Acceso Interactivo no se pudo generar debido a que ninguna prueba fue registrada en Modo de Captura Interactiva.');");
                    }
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Clears the selection and capture mode on every row but leaves retomado and
        /// examen_persona as they are. It then rebinds, recounts, unlocks the grid and empties the
        /// credential boxes.
        /// </summary>
        public void ResetControl()
        {
            DataTable testSource = TestScheduleSource.Copy();
            foreach (DataRow row in testSource.Rows)
            {
                row["modo_captura"] = DBNull.Value;
                row["seleccionado"] = false;
            }

            TestScheduleSource = testSource.Copy();
            dtgTests.DataSource = TestScheduleSource;
            dtgTests.DataBind();
            CountSelectedTest();
            dtgTests.Enabled = true;
            txtUser.Text = string.Empty;
            txtPassword.Text = string.Empty;

            udpPsiProgrammingControl.Update();
            updUser.Update();

        }

        public void RetakeTest(int testID, int examID)
        {
            DataTable copyTestSource = TestScheduleSource.Copy();
            // Rejects an exact repeat, meaning the same test ID already paired with the same
            // person exam.
            if (copyTestSource.Select("id_prueba = " + testID.ToString() + " and examen_persona = " + examID.ToString()).Length > 0)
            {
                ((BasePage)this.Page).ExecuteScriptInUpdatePanel("alert('La prueba seleccionada ya existe.');");
                udpPsiProgrammingControl.Update();
                return;
            }

            // Only the first row with this test ID is marked. For example, testID 4 and examID 17
            // set that row's seleccionado and retomado to true and its examen_persona to 17. The
            // change lives only in the session table until it is saved.
            foreach (DataRow row in copyTestSource.Rows)
            {
                if ((int)row["id_prueba"] == testID)
                {
                    row["seleccionado"] = true;
                    row["retomado"] = true;
                    row["examen_persona"] = examID;
                    break;
                }
            }
            TestScheduleSource = copyTestSource.Copy();
            dtgTests.DataSource = TestScheduleSource;
            dtgTests.DataBind();

            ((BasePage)this.Page).ExecuteScriptInUpdatePanel("alert('Prueba Reutilizada, recuerde guardar los cambios para confirmar esta acción');");
            udpPsiProgrammingControl.Update();
        }

        /// <summary>
        /// Clears the retake on every row with this test ID but keeps it selected. The table then
        /// goes through AssignedTestsBind, so the language and module filters are applied again.
        /// </summary>
        private void UndoRetake(int testID)
        {
            DataTable copyTestSource = TestScheduleSource.Copy();
            for (int i = 0; i < copyTestSource.Rows.Count; i++)
            {
                if (copyTestSource.Rows[i]["id_prueba"].ToString().Equals(testID.ToString()))
                {
                    copyTestSource.Rows[i]["retomado"] = false;
                    copyTestSource.Rows[i]["examen_persona"] = DBNull.Value;
                }
            }
            AssignedTestsBind(copyTestSource);
        }


        public void DisplayHideLanguageControl()
        {
            // Compares the text case-insensitively, because bool.ToString writes "True".
            if (hdnOrgLevBilingual.Value.ToLower() == "true")
            {
                this.FindControl("lblApplication").Visible = true;
                this.FindControl("rdlLanguage").Visible = true;
            }
            else
            {
                this.FindControl("lblApplication").Visible = false;
                this.FindControl("rdlLanguage").Visible = false;
                // Hiding the language choice forces it back to "0", so IsBilingue and
                // AssignedTestsBind fall back to the non-English path.
                rdlLanguage.SelectedValue = "0";
            }
        }

        #endregion

        #region Eventos

        protected void Page_Load(object sender, System.EventArgs e)
        {
            objPresenter = new GeneralPsychometricProgrammingPresenter(this);
            // In multiple programming, login generation is switched off and hidden, so
            // GenerateLogin reads false.
            if (IsMultipleProgramming)
            {
                chkLogin.Checked = false;
                chkLogin.Visible = false;
            }

            txtUser.Attributes.Add("onblur", "return validateUser();");
            txtPassword.Attributes.Add("onblur", "return validateContra();");
            // The panel is hidden on the first load and whenever login is unchecked.
            // chkLogin_CheckedChanged shows it again in the same postback when needed.
            if (!this.Page.IsPostBack || !chkLogin.Checked)
                pnlUsuarioPass.Visible = false;
        }

        /// <summary>
        /// Sets each row's capture-mode radio list and status label from the bound values. The
        /// direct casts require cleaver_op, iniciada, completada, retomado and seleccionado to hold
        /// bools.
        /// </summary>
        protected void dtgTests_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                bool useCleaverOp = (bool)DataBinder.Eval(e.Row.DataItem, "cleaver_op");
                bool Started = (bool)DataBinder.Eval(e.Row.DataItem, "iniciada");
                bool Closed = (bool)DataBinder.Eval(e.Row.DataItem, "completada");
                bool isRetaken = (bool)DataBinder.Eval(e.Row.DataItem, "retomado");

                bool? captureMode = DataBinder.Eval(e.Row.DataItem, "modo_captura") == DBNull.Value ? (bool?)null : (bool?)DataBinder.Eval(e.Row.DataItem, "modo_captura");
                bool Checked = (bool)DataBinder.Eval(e.Row.DataItem, "seleccionado");
                RadioButtonList rblOption = (RadioButtonList)e.Row.FindControl("rblCaptureMode");
                Label lblMsg = (Label)e.Row.FindControl("lblResumeTest");
                string abreviatura = DataBinder.Eval(e.Row.DataItem, "abreviatura").ToString();

                if (rblOption != null)
                {
                    // P5 always shows the second option and is locked, so its mode cannot be
                    // changed here.
                    if (abreviatura.Equals(AbreviaturaPrueba.P5.ToString()))
                    {
                        rblOption.SelectedIndex = 1;
                        rblOption.Enabled = false;//Only Standard mode
                    }
                    else
                    {
                        if (captureMode == null)
                            rblOption.SelectedIndex = -1;
                        else
                        {
                            // The first item stands for interactive capture (modo_captura true)
                            // and the second for the other mode; with no stored mode, nothing is
                            // selected.
                            rblOption.Items[0].Selected = (bool)captureMode;
                            rblOption.Items[1].Selected = (bool)captureMode ? false : true;
                        }
                    }

                    if (isRetaken)
                    {
                        rblOption.Visible = false;
                        lblMsg.Visible = true;
                        lblMsg.Text = "Reutilizado";
                    }
                    else
                    {
                        rblOption.Visible = true;
                        lblMsg.Visible = false;
                    }

                    // These checks run after the retake branch and override it. A completed test
                    // that is not retaken, or any started test, is shown with its status and the
                    // row is disabled, so a retaken test that has started shows "Iniciada".
                    if (Closed && !isRetaken)
                    {
                        rblOption.Visible = false;
                        lblMsg.Visible = true;
                        lblMsg.Text = "Completada";
                        e.Row.Enabled = false;
                    }
                    else if (Started)
                    {
                        rblOption.Visible = false;
                        lblMsg.Visible = true;
                        lblMsg.Text = "Iniciada";
                        e.Row.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Rebinds the grid from a copy of the stored table without changing any row values, then
        /// refreshes the count.
        /// </summary>
        protected void btnSetGeneralOptions_Click(object sender, System.EventArgs e)
        {
            DataTable copyTestSource = TestScheduleSource.Copy();
            TestScheduleSource = copyTestSource.Copy();
            dtgTests.DataSource = TestScheduleSource;
            dtgTests.DataBind();
            CountSelectedTest();
        }

        protected void btnResetOptions_Click(object sender, System.EventArgs e)
        {
            ResetControl();
        }

        protected void chkCheckTest_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chkCurrent = (CheckBox)sender;
            // The control sits inside a cell, which sits inside the GridViewRow. RowIndex is then
            // used as the row index in TestScheduleSource, so the grid must stay bound to that
            // table in the same order.
            GridViewRow currentRow = (GridViewRow)chkCurrent.Parent.Parent;
            UpdateTest(currentRow.RowIndex, chkCurrent.Checked, false);
            CountSelectedTest();
        }

        protected void rblCaptureMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            RadioButtonList rblCurrent = (RadioButtonList)sender;
            GridViewRow currentRow = (GridViewRow)rblCurrent.Parent.Parent;
            // The first item being selected is passed as checkValue, so true stores interactive
            // capture mode.
            UpdateTest(currentRow.RowIndex, rblCurrent.Items[0].Selected, true);
            CountSelectedTest();
        }

        protected void OnCommand(object sender, System.Web.UI.WebControls.CommandEventArgs e)
        {

            switch (e.CommandName)
            {
                case UNDO_RETAKE:
                    //Undo retake
                    UndoRetake(int.Parse(e.CommandArgument.ToString()));
                    break;
                default:
                    break;
            }
        }

        protected void rblLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the company and organizational level before filtering. int.Parse throws if
            // the presenter returns text that is not a number.
            CurrentCompany = ((BasePage)this.Page).CurrentCompanyConfiguration;
            OrganizationalLevelID = int.Parse(objPresenter.GetOrganizationLevelbyJobPosition(JobPositionID, CurrentCompany.CompanyID));
            // English rebinds the current table, which drops the tests not offered in English. Any
            // other value reloads the list through LoadTest.
            if (rdlLanguage.SelectedValue == "1")
            {
                AssignedTestsBind(TestScheduleSource);
            }
            else
            {
                rdlLanguage.SelectedValue = "0";
                LoadTest(false);
            }
        }

        #endregion

        #region IGeneralPsychometricProgrammingView Members
        public string UserName
        {
            get
            {
                return txtUser.Text;
            }
            set
            {
                txtUser.Text = value;
            }
        }

        public string Password
        {
            get
            {
                return txtPassword.Text;
            }
            set
            {
                txtPassword.Text = value;
            }
        }

        public bool ForConsultancy
        {
            get
            {
                return hdnForConsultancy.Value.Equals(string.Empty) ? false : bool.Parse(hdnForConsultancy.Value);
            }
            set
            {
                hdnForConsultancy.Value = value.ToString();
            }
        }

        public int? PersonProcessID
        {
            get
            {
                // An empty hidden value means no person process and reads as null.
                return hdnPersonProcessID.Value.Equals(string.Empty) ? (int?)null : int.Parse(hdnPersonProcessID.Value);
            }
            set
            {
                hdnPersonProcessID.Value = value.ToString();
            }
        }

        public int JobPositionID
        {
            get
            {
                // An empty hidden value returns 0 without changing the cached field.
                string jPositionID = hdnJobPosition.Value;
                if (string.IsNullOrEmpty(jPositionID))
                    return 0;
                else
                {
                    JobPosition_ID = int.Parse(jPositionID);
                    return JobPosition_ID;
                }
            }
            set
            {
                JobPosition_ID = value;
                hdnJobPosition.Value = value.ToString();
            }
        }

        public int? OrganizationalLevelID
        {
            get
            {
                return OrganizationalLevel_ID;
            }
            set
            {
                OrganizationalLevel_ID = value;
                hdnOrgLevel.Value = value.ToString();
            }
        }

        public bool IsPagePostBack
        {
            get { return this.Page.IsPostBack; }
        }

        public bool UseCleaverOp
        {
            get
            {
                return _UseCleaverOperario;
            }
            set
            {
                _UseCleaverOperario = value;
            }
        }

        public bool? IsOpenProcess
        {
            get
            {
                // Backed by hdnIsClosedProcess; an empty value reads as null, which LoadTest
                // treats as an enabled grid.
                return hdnIsClosedProcess.Value.Equals(string.Empty) ? (bool?)null : bool.Parse(hdnIsClosedProcess.Value);
            }
            set
            {
                hdnIsClosedProcess.Value = value.ToString();
            }
        }

        public bool IsMultipleProgramming
        {
            get
            {
                return hdnIsMultipleProgramming.Value.Equals(string.Empty) ? false : bool.Parse(hdnIsMultipleProgramming.Value);
            }
            set
            {
                hdnIsMultipleProgramming.Value = value.ToString();
            }
        }

        public int[] PeopleProcesses
        {
            get
            {
                return iPeopleProcesses;
            }
            set
            {
                iPeopleProcesses = value;
            }
        }

        /// <summary>
        /// Reads and writes the per-session schedule table. It is null until a table has been
        /// stored, and the methods that read rows assume one exists.
        /// </summary>
        public DataTable TestScheduleSource
        {
            get
            {
                return (DataTable)Session[TEST_SCHEDULE + Session.SessionID];
            }
            set
            {
                Session[TEST_SCHEDULE + Session.SessionID] = value;
            }
        }

        public ICompanyConfiguration CurrentCompany
        {
            get
            {
                return objCurrentCompany;
            }
            set
            {
                objCurrentCompany = value;
            }
        }

        /// <summary>
        /// Write-only; AssignedTestsBind sets it to the number of filtered rows.
        /// </summary>
        public int ItemsNumber
        {
            set
            {
                HdnItemsNumber.Value = value.ToString();
            }
        }

        public bool GenerateLogin
        {
            get
            {
                return chkLogin.Checked;
            }
        }

        public IDorbetraIdentity CurrentUser
        {
            get { return ((BasePage)this.Page).CurrentIdentity; }
        }

        public void AssignedTestsBind(object data)
        {
            // Create data table
            DataRow currentRow;
            // Both copies keep the source table's columns and are then emptied, so filtered rows
            // can be copied in by ItemArray.
            DataTable scheduleTests = ((DataTable)data).Copy();
            DataTable availableTests = ((DataTable)data).Copy();

            scheduleTests.Rows.Clear();
            // An empty selection counts as 0, the non-English path.
            int selectedLanguage = rdlLanguage.SelectedValue == "" ? 0 : int.Parse(rdlLanguage.SelectedValue);

            // With English selected, these abbreviations are dropped. Both paths keep only tests
            // present in CurrentModules.
            string[] notInEnglish = new string[] { "P3", "P6", "P5", "P11" };

            availableTests.Rows.Clear();
            if (selectedLanguage == 1)
            {
                foreach (DataRow row in ((DataTable)data).Rows)
                {
                    if (!notInEnglish.Contains(row["abreviatura"].ToString()))
                    {
                        if (CurrentModules.ContainsValue(row["abreviatura"].ToString()))
                        {
                            currentRow = availableTests.NewRow();
                            currentRow.ItemArray = row.ItemArray;
                            availableTests.Rows.Add(currentRow);
                        }
                    }
                }
            }
            else
            {
                foreach (DataRow row in ((DataTable)data).Rows)
                {
                    if (CurrentModules.ContainsValue(row["abreviatura"].ToString()))
                    {
                        currentRow = availableTests.NewRow();
                        currentRow.ItemArray = row.ItemArray;
                        availableTests.Rows.Add(currentRow);
                    }
                }
            }

            foreach (DataRow row in availableTests.Rows)
            {
                currentRow = scheduleTests.NewRow();
                currentRow.ItemArray = row.ItemArray;
                // For consultancy, a selected test with no mode defaults to interactive. For
                // example, seleccionado true with modo_captura null becomes modo_captura true,
                // while an unselected row stays null.
                if (ForConsultancy && currentRow.Field<bool?>("seleccionado") == true && currentRow.Field<bool?>("modo_captura") == null)
                    currentRow.SetField<bool?>("modo_captura", true);
                scheduleTests.Rows.Add(currentRow);
            }

            TestScheduleSource = scheduleTests.Copy();
            CountSelectedTest();
            // When no row passes the filters, the empty table is still stored and counted, but the
            // grid is not rebound and keeps its previous rows.
            if (TestScheduleSource.Rows.Count > 0)
            {
                // The Cleaver flag is taken from the first row only.
                UseCleaverOp = bool.Parse(TestScheduleSource.Rows[0]["cleaver_op"].ToString());
                ItemsNumber = TestScheduleSource.Rows.Count;
                dtgTests.DataSource = null;
                dtgTests.DataSource = TestScheduleSource;
                dtgTests.DataBind();
                udpPsiProgrammingControl.Update();
            }

            if (ForConsultancy)
            {
                // For consultancy, the grid's third column is hidden.
                dtgTests.Columns[2].Visible = false;
            }
        }

        /// <summary>
        /// SavePsiProgramming raises SaveProgramming after at least one test is selected. It raises
        /// GenerateLoginAccount only when login is checked and a test uses interactive capture.
        /// </summary>
        public event SaveHandler SaveProgramming;

        public event SaveHandler GenerateLoginAccount;

        public void SendMailAccount(string candidate, string email, string jobPosition, string login, string password, string manager, bool isForwarding, string dias)
        {
            // Fills the Spanish template's fields by key, including the interactive access
            // location from the presenter. SendMail's empty string means success; any other text
            // is shown in an alert after JavaScript-string encoding.
            Dictionary<string, string> templateFields = new Dictionary<string, string>();
            templateFields.Add("usr", login);
            templateFields.Add("dorbetra", password);
            templateFields.Add("name", candidate);
            templateFields.Add("jobposition", jobPosition);
            templateFields.Add("manager", manager);
            templateFields.Add("liga", objPresenter.GetUbicacionInteractive());
            templateFields.Add("dias", dias);

            MailUtils mail = new MailUtils(this.TemplateUrl, email, "", "Cuenta de Acceso a Pyxoom", templateFields, this.LogoImageURL, ((BasePage)this.Page).CurrentCompanyConfiguration.CompanyID, this.KeyCode);
            string err = mail.SendMail();

            if (err == string.Empty)
            {
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('Datos enviados con éxito');", true);
            }
            else
            {
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('" + HttpUtility.JavaScriptStringEncode(err) + "');", true);
            }
        }

        public void SendMailAccountTemplate(string candidate, string email, string jobPosition, string login, string password, string manager, bool isForwarding, string dias, string mainMessage)
        {
            Dictionary<string, string> templateFields = new Dictionary<string, string>();
            // Replaces each placeholder in the message with its value; both "@nombre" and "@name"
            // become the candidate's name. The whole message then fills the template's single
            // mainMessage field.
            mainMessage = mainMessage.Replace("@nombre", candidate) ;
            mainMessage = mainMessage.Replace("@usuario", login);
            mainMessage = mainMessage.Replace("@contraseña", password);
            mainMessage = mainMessage.Replace("@name", candidate);
            mainMessage = mainMessage.Replace("@jobposition", jobPosition);
            mainMessage = mainMessage.Replace("@administrador", manager);
            mainMessage = mainMessage.Replace("@liga", objPresenter.GetUbicacionInteractive());
            mainMessage = mainMessage.Replace("@dias", dias);

            templateFields.Add("mainMessage", mainMessage );

            // The bilingual choice selects both the English template and the English subject.
            string templateURL = this.IsBilingue ? this.TemplateUrlIngles : this.TemplateUrl;
            string tituloMail = this.IsBilingue ? "Pyxoom User Account" : "Cuenta de Acceso a Pyxoom";
            

            MailUtils mail = new MailUtils(templateURL, email, "", tituloMail, templateFields, this.LogoImageURL, ((BasePage)this.Page).CurrentCompanyConfiguration.CompanyID, this.KeyCode);
            string err = mail.SendMail();

            if (err == string.Empty)
            {
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('Datos enviados con éxito');", true);
            }
            else
            {
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('" + HttpUtility.JavaScriptStringEncode(err) + "');", true);
            }
        }
        #endregion

        /// <summary>
        /// Company key from the hosting page, passed to MailUtils with the company ID.
        /// </summary>
        public string KeyCode
        {
            get
            {
                return ((BasePage)this.Page).KeyCode;
            }
        }
        protected void txtUser_TextChanged(object sender, EventArgs e)
        {

        }
        protected void chkLogin_CheckedChanged(object sender, EventArgs e)
        {
            // The user and password panel, with its required validators, appears only when login
            // is checked and the company parameter bit_generacion_estandar is false. In every
            // other case the panel is hidden and its validators are off. Both branches clear the
            // typed credentials.
            if (chkLogin.Checked && !Convert.ToBoolean(((BasePage)this.Page).CurrentCompanyConfiguration.ConfigurationParameters["bit_generacion_estandar"]))
            {
                this.txtUser.Text = "";
                this.txtPassword.Text = "";
                this.rfvUser.Enabled = true;
                this.rfvPassword.Enabled = true;
                pnlUsuarioPass.Visible = true;
                pnlUsuarioPass.Enabled = true;
            }
            else
            {
                this.txtUser.Text = "";
                this.txtPassword.Text = "";
                this.rfvUser.Enabled = false;
                this.rfvPassword.Enabled = false;
                pnlUsuarioPass.Visible = false;
                pnlUsuarioPass.Enabled = false;
            }
            this.updUser.Update(); 
        }
    }
}
