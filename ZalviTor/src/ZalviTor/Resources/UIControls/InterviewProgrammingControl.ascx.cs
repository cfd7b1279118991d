/*
 * Drives interview scheduling for a person's process: a grid of competences with one radio column
 * per interviewer, plus buttons for notes, capture, reports and a professional interview. The
 * control implements IInformation_Interview for Information_Interview_Presenter. It exposes
 * setters such as SetCompetences, SetInterviewers and SetInterviewersCombo, and raises events for
 * saving. Ids and flags persist across postbacks in hidden fields, and the interviewer list is
 * kept in session under "dtInterviewers". The grid's columns are rebuilt in code, with
 * SetFirstColumn clearing and reseeding them before SetInterviewers appends one per interviewer.
 * Saving reads a pipe-delimited competence/interviewer string from a hidden field, groups it by
 * interviewer, raises events for each group, then redraws through LoadInterviewControl.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
using DORBETRA.Olympus.Presenters.EnterpriseDesign;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using DORBETRA.Olympus.Application.Utils;
using DORBETRA.Olympus.Application;

namespace ZalviTor.Resources.UIControls
{
    public class InterviewProgrammingControl : UserControl, IInformation_Interview
    {
        #region Controls
        protected UpdatePanel udpIntHidden;
        protected HiddenField hdn_Set_Competences;
        protected HiddenField hdn_Model_ID;
        protected HiddenField hdn_Vacant_ID;
        protected HiddenField hdn_IsPublic;
        protected HiddenField hdn_IsEvent;
        protected HiddenField hdn_ProgrammedInterviews;
        protected HiddenField hdn_OrganizationalLevel_ID;
        protected HiddenField hdn_Company_ID;
        protected HiddenField hdn_PersonProcess_ID;
        protected HiddenField hdnPersonStatusID;
        protected HiddenField hdn_JobPosition_ID;
        protected HiddenField hdn_IsOpenedProcess;
        protected Panel pnlReqJobPositionMsg;
        protected Panel pnlNoInterviewerMsg;
        protected Panel pnlNoInterviews;
        protected Panel pnlInterviewButtons2;
        protected ImageButton Save_Interview;
        protected ImageButton hlkReporteComp;
        protected ImageButton imgNotas;
        protected ImageButton imgCapturarEntrevista;
        protected HiddenField hdnIdEntrevista;
        protected AjaxControlToolkit.PopupControlExtender popFileFormats;
        protected Panel pnlFileFormats;
        protected Label lblFileFormatText;
        protected ImageButton lnkMMPIPdfReport;
        protected LinkButton lnkPDF;
        protected ImageButton lnkMMPIWordReport;
        protected LinkButton lnkWord;
        protected UpdatePanel updInterviewer;
        protected Panel pnlInterviewProgramming;
        protected Panel pnlInterviewProgress;
        protected Panel pnlInterviewers;
        protected Label lblInterviewInstruction;
        protected DropDownList ddlInterviewers;
        protected ImageButton btnAddInterviewer;
        protected GridView dtgCompetences;
        protected Panel pnlProfessionalInterview;
        protected Panel pnlProfessionalButton;
        protected ImageButton btnProfessionalInterview;
        protected GridView gvProfInterviewReports;
        #endregion

        #region Variables
        /// <summary>
        /// Created in Page_Load and again inside LoadInterviewControl whenever a job position or
        /// person process is present, so later handlers use whichever instance was built last.
        /// </summary>
        private Information_Interview_Presenter objPresenter;
        /// <summary>
        /// Working copy of the session table "dtInterviewers", with columns id_entrevistador and
        /// entrevistador; it is reloaded from session before each use.
        /// </summary>
        private System.Data.DataTable dtInterviewers;
        public event SetScheduleInterview SearchInterviewers;
        /// <summary>
        /// Holds ObjInterviewSave groups built by SaveInterview, one per interviewer, each with a
        /// comma-terminated competence list such as "12,15,".
        /// </summary>
        private ArrayList ValuesToSave = new ArrayList();
        /// <summary>
        /// Not backed by a hidden field, so it starts false on each request until SetInterviewers
        /// sets it from the interviewer row count.
        /// </summary>
        private bool blnHasInterviewers;
        private bool blnHasResults = false;
        public int IdEntrevista
        {
            get
            {
                // An empty hidden field reads as 0, which LoadInterviewControl takes to mean no
                // interview exists and hides the capture, report and notes buttons.
                return int.Parse(hdnIdEntrevista.Value == "" ? "0" : hdnIdEntrevista.Value);
            }
            set
            {
                hdnIdEntrevista.Value = value.ToString();
            }
        }
        public string RutaReportProf = string.Empty;
        public bool HasResults
        {
            get { return blnHasResults; }
            set { blnHasResults = value; }
        }

        public bool ShowOptions = true;

        public int? PersonProcessID
        {
            get
            {
                // The getter always returns a value, never null: an empty field gives 0. Assigning
                // null stores "" because Nullable<int>.ToString() returns an empty string, and
                // that reads back as 0.
                return new int?(string.IsNullOrEmpty(hdn_PersonProcess_ID.Value) ? 0 : int.Parse(hdn_PersonProcess_ID.Value));
            }
            set
            {
                hdn_PersonProcess_ID.Value = value.ToString();
            }
        }

        public int? VacantID
        {
            get
            {
                return new int?(string.IsNullOrEmpty(hdn_Vacant_ID.Value) ? 0 : int.Parse(hdn_Vacant_ID.Value));
            }
            set
            {
                hdn_Vacant_ID.Value = value.ToString();
            }
        }

        public int CompanyID
        {
            get
            {
                return string.IsNullOrEmpty(hdn_Company_ID.Value) ? 0 : int.Parse(hdn_Company_ID.Value);
            }
            set
            {
                hdn_Company_ID.Value = value.ToString();
            }
        }

        public int JobPositionID
        {
            get
            {
                return UIUtils.ParseInt(hdn_JobPosition_ID.Value, 0);
            }
            set
            {
                hdn_JobPosition_ID.Value = value.ToString();
            }
        }

        /// <summary>
        /// Casts the hosting page to BasePage, so the control only works on pages derived from it.
        /// </summary>
        public int IdPersona => ((BasePage)Page).CurrentIdentity.Id_Persona;

        /// <summary>
        /// True when there is no person process (empty field or 0); passed to the presenter's
        /// GetCompetences when the grid is rebuilt after adding an interviewer.
        /// </summary>
        private bool IsNewRegister => PersonProcessID == 0;

        public bool IsPublic
        {
            get
            {
                // Empty reads as false; a non-empty value must parse as a boolean, such as "True"
                // written by the setter.
                return !string.IsNullOrEmpty(hdn_IsPublic.Value) && bool.Parse(hdn_IsPublic.Value);
            }
            set
            {
                hdn_IsPublic.Value = value.ToString();
            }
        }

        public bool IsEvent
        {
            get
            {
                return !string.IsNullOrEmpty(hdn_IsEvent.Value) && bool.Parse(hdn_IsEvent.Value);
            }
            set
            {
                hdn_IsEvent.Value = value.ToString();
            }
        }

        public bool HasProgrammedInterviews
        {
            get
            {
                return !string.IsNullOrEmpty(hdn_ProgrammedInterviews.Value) && bool.Parse(hdn_ProgrammedInterviews.Value);
            }
            set
            {
                hdn_ProgrammedInterviews.Value = value.ToString();
            }
        }
        #endregion

        #region IInformation_Interview Members

        public int CurrentPersonStatusID
        {
            get
            {
                // An empty field reads as 0. LoadInterviewControl compares this against the status
                // IDs 4 and 5.
                return hdnPersonStatusID.Value.Equals(String.Empty) ? 0 : int.Parse(hdnPersonStatusID.Value);
            }
            set
            {
                hdnPersonStatusID.Value = value.ToString();
             
            }
        }
        public bool ShowSaveButton
        {
            set
            {
                Save_Interview.Visible = value;
            }
        }

        public bool IsOpenedProcess
        {
            get
            {
                // Unlike the other flags, an empty field defaults to true, so a process counts as
                // open until the field is set to "False".
                return bool.Parse(hdn_IsOpenedProcess.Value == string.Empty ? "true" : hdn_IsOpenedProcess.Value);
            }
            set
            {
                hdn_IsOpenedProcess.Value = value.ToString();
            }
        }

        /// <summary>
        /// Rebuilds the whole control state on every load and after saving. It first hides the
        /// message and programming panels and unbinds the grid. It then either shows the
        /// job-position message, or rebuilds the grid columns and initializes a new presenter.
        /// Finally it sets button visibility from the interview id, the interviewer role and the
        /// open state. Passing true clears the session interviewer table before the presenter runs.
        /// </summary>
        public void LoadInterviewControl(bool BorraTblSesion = false)
        {
            pnlNoInterviews.Visible = false;
            pnlNoInterviewerMsg.Visible = false;
            pnlReqJobPositionMsg.Visible = false;
            pnlInterviewProgramming.Visible = false;
            pnlInterviewProgress.Visible = false;
            pnlInterviewProgramming.Enabled = true;            

            //Siempre se muestra el boton de la entrevista profesional si se se visualiza la pantalla
            pnlProfessionalInterview.Visible = true;
            pnlProfessionalButton.Visible = true;

            // Unbinding here empties the grid, so the row count checked later reflects only what
            // is bound after Initialize.
            dtgCompetences.DataSource = null;
            dtgCompetences.DataBind();                                

            //Valida que la programacíon de la entrevista este ligada a un puesto de trabajo.
            if(JobPositionID == 0 && (!PersonProcessID.HasValue || PersonProcessID == 0))
            {                
                pnlReqJobPositionMsg.Visible = true;
                pnlProfessionalInterview.Visible = false;
            }
            else
            {
                // Must run before the presenter initializes so that any interviewer columns are
                // appended after the hidden first column.
                SetFirstColumn();
                if (BorraTblSesion)
                {
                    ((BasePage)Page).AddSessionValue("dtInterviewers", null);
                }
                objPresenter = new Information_Interview_Presenter(this, IsPostBack);
                objPresenter.Initialize();

                pnlInterviewProgramming.Visible = true;

                if (PersonProcessID != 0 && PersonProcessID != null)
                {
                    // For a closed process EnableDisableControl disables programming. For an open
                    // process with status 4 or 5 the call receives true and changes nothing.
                    if (!IsOpenedProcess || CurrentPersonStatusID == 4 || CurrentPersonStatusID == 5)
                    {
                        EnableDisableControl(IsOpenedProcess);
                    }
                }
                else
                    pnlProfessionalInterview.Visible = false;

                // The missing-interviewer message replaces the programming panel only when there
                // are no interviewers, the record is not an event, and no interviews are already
                // programmed.
                if (!HasInterviewers && !IsEvent && !HasProgrammedInterviews)
                {
                    pnlNoInterviewerMsg.Visible = true;
                    pnlInterviewProgramming.Visible = false;
                }
                else
                {
                    pnlInterviewers.Visible = true;

                    if (dtgCompetences.Rows.Count > 0)
                    {


                        // The interviewer picker and add button are shown only for public events;
                        // in every other case the grid stays read-only with regard to adding
                        // interviewers.
                        if (IsEvent && IsEvent && IsPublic)
                        {
                            ddlInterviewers.Visible = true;
                            btnAddInterviewer.Visible = true;
                            lblInterviewInstruction.Visible = true;
                        }
                        else
                        {
                            ddlInterviewers.Visible = false;
                            btnAddInterviewer.Visible = false;
                            lblInterviewInstruction.Visible = false;
                        }

                    }
                    else
                    {
                        if (PersonProcessID != 0 && PersonProcessID != null)
                        {
                            // With an empty grid, a closed process or status 4 or 5 shows the "no
                            // interviews" panel instead of the empty programming panel.
                            if (!IsOpenedProcess || CurrentPersonStatusID == 4 || CurrentPersonStatusID == 5)
                            {
                                pnlNoInterviews.Visible = true;
                                pnlInterviewProgramming.Visible = false;
                            }
                        }
                        pnlInterviewers.Visible = false;

                    }                  
                }                             
            }

            
            // The presenter instance used here comes from the else branch above or from Page_Load
            // when the job-position check failed.
            objPresenter.GetIdEntrevista();

            // The three blocks below run in order and later ones override earlier ones. The last
            // block hides capture and save for a closed process even when the current user is the
            // interviewer.
            if (IdEntrevista == 0)
            {
                imgCapturarEntrevista.Visible = false;
                imgCapturarEntrevista.Enabled = false;
                hlkReporteComp.Visible = false;
                hlkReporteComp.Enabled = false;
                imgNotas.Enabled = false;
                imgNotas.Visible = false;

            }
            else
            {
                if (objPresenter.IsInterviewer())
                {
                    if (ShowOptions)
                    {
                        imgCapturarEntrevista.Visible = true;
                        imgCapturarEntrevista.Enabled = true;
                        hlkReporteComp.Visible = true;
                        hlkReporteComp.Enabled = true;
                        imgNotas.Enabled = true;
                        imgNotas.Visible = true;
                    }
                }
                else
                {
                    imgCapturarEntrevista.Visible = false;
                    imgCapturarEntrevista.Enabled = false;
                }
            }




            if (!IsEvent)
            {
                // Outside events, a general responsible who is also the interviewer gets the
                // report and notes buttons even if the earlier branch hid them.
                if (objPresenter.IsResponsableGeneral())
                {
                    if (ShowOptions)
                    {
                        if (objPresenter.IsInterviewer())
                        {
                            hlkReporteComp.Visible = true;
                            hlkReporteComp.Enabled = true;
                            imgNotas.Enabled = true;
                            imgNotas.Visible = true;
                        }
                    }
                }
            }

            if (!IsOpenedProcess)
            {
                imgCapturarEntrevista.Visible = false;
                Save_Interview.Visible = false;
            }



            // Forces the hidden-field update panel to refresh so values written during this load
            // reach the browser on partial postbacks.
            udpIntHidden.Update();
        }

        /// <summary>
        /// Returns 1 when the hidden competence string is non-empty and 0 otherwise; it is a flag,
        /// not a count.
        /// </summary>
        public int ProgramedInterviews()
        {
            if (string.IsNullOrEmpty(hdn_Set_Competences.Value)) return 0;
            return 1;
        }

        /// <summary>
        /// Parses hdn_Set_Competences, formatted as entries "competence-XXinterviewer" separated by
        /// '|'. The first two characters after the dash are dropped before parsing the interviewer
        /// id. Entries are grouped per interviewer into ValuesToSave. For each group, interviewerID
        /// and competenceID are set and SetScheduleInterview is raised so subscribers read them.
        /// Afterwards all competence ids go into competenciasSeleccionadas,
        /// BorrarCompetenciasDeEntrevistas is raised, and the control reloads.
        /// </summary>
        public void SaveInterview()
        {
            List<int> selectedCompetences = new List<int>();
            // Because && binds tighter than ||, this reads as a job position set, or a non-zero
            // person process. Otherwise parsing is skipped, but the clearing event and reload
            // still run with an empty list.
            if (JobPositionID != 0 || PersonProcessID != null && PersonProcessID != 0)
            {
                string values = hdn_Set_Competences.Value;
                string[] separationFirst = values.Split('|');
                int interviewer = 0;
                int lastInterviewer = 0;
                bool bNoInterviewer = true;

                //Comienza a extraer las competencias/entrevistadores separados por el pipe
                if (values != "")
                {
                    for (int j = 0; j < separationFirst.Length; j++)
                    {
                        // Empty segments, such as the one after a trailing pipe, are skipped.
                        if (separationFirst[j].ToString() != "")
                        {
                            //Este split separa la competencia y el entrevistador en un mismo registro
                            string[] separationSecond = separationFirst[j].ToString().Split('-');
                            interviewer = int.Parse(separationSecond[1].Substring(2));

                            // Grouping trace for "12-xx7|15-xx7|20-xx9": 12 creates group 7 with
                            // last=7; 15 matches group 7, giving "12,15,", and clears
                            // bNoInterviewer; 20 matches nothing, and since bNoInterviewer is
                            // false the lastInterviewer check (7≠9) creates group 9. Each entry
                            // therefore lands in exactly one group.
                            if (ValuesToSave.Count > 0)
                            {
                                foreach (ObjInterviewSave objValue in ValuesToSave)
                                {
                                    if (interviewer == objValue.Interviewer)
                                    {
                                        //Existe diferentes competencias para cada falso entrevistador, para ser guardados a la hora de la entrevista
                                        objValue.Competences += separationSecond[0] + ",";
                                        lastInterviewer = interviewer;
                                        bNoInterviewer = false;
                                    }
                                }

                                if (bNoInterviewer)
                                {
                                    ObjInterviewSave objSelectCompetences = new ObjInterviewSave();
                                    objSelectCompetences.Competences += separationSecond[0] + ",";
                                    objSelectCompetences.Interviewer = int.Parse(separationSecond[1].Substring(2));
                                    lastInterviewer = interviewer;
                                    ValuesToSave.Add(objSelectCompetences);
                                    // After a new group is added, lastInterviewer equals
                                    // interviewer, so the check below does not add it a second
                                    // time.
                                    bNoInterviewer = true;
                                }

                                if (lastInterviewer != interviewer)
                                {
                                    ObjInterviewSave objSelectCompetences = new ObjInterviewSave();
                                    objSelectCompetences.Competences += separationSecond[0] + ",";
                                    objSelectCompetences.Interviewer = int.Parse(separationSecond[1].Substring(2));
                                    ValuesToSave.Add(objSelectCompetences);
                                    bNoInterviewer = true;
                                }
                            }
                            else
                            {
                                ObjInterviewSave objSelectCompetences = new ObjInterviewSave();
                                objSelectCompetences.Competences += separationSecond[0] + ",";
                                objSelectCompetences.Interviewer = int.Parse(separationSecond[1].Substring(2));
                                lastInterviewer = objSelectCompetences.Interviewer;
                                ValuesToSave.Add(objSelectCompetences);
                            }
                        }
                    }

                    // Each group is raised separately, so subscribers see one interviewer with its
                    // comma-terminated list, such as 7 with "12,15,", per event.
                    for (int i = 0; i < ValuesToSave.Count; i++)
                    {
                        interviewerID = ((ObjInterviewSave)ValuesToSave[i]).Interviewer;
                        competenceID = ((ObjInterviewSave)ValuesToSave[i]).Competences;
                        SetScheduleInterview.Invoke();
                        // The trailing comma leaves an empty last element, which the check below
                        // skips.
                        string[] competenceIds = competenceID.Split(',');
                        foreach (string competencia in competenceIds)
                        {
                            if (competencia != "")
                            {
                                selectedCompetences.Add(Int32.Parse(competencia));
                            }
                        }
                    }
                }

                // Clearing the field after parsing means a repeated save without new selections
                // schedules nothing.
                hdn_Set_Competences.Value = "";
            }
            competenciasSeleccionadas = selectedCompetences;
            BorrarCompetenciasDeEntrevistas.Invoke();
            LoadInterviewControl(false);
        }

        /// <summary>
        /// Acts only when the process is closed: it disables saving and the programming panel,
        /// hides the professional-interview button, and keeps the competence report enabled. A true
        /// argument leaves everything unchanged.
        /// </summary>
        public void EnableDisableControl(bool bIsOpenProccess)
        {
            if (!bIsOpenProccess)
            {
                Save_Interview.Enabled = false;
                hlkReporteComp.Enabled = true;
                pnlInterviewProgramming.Enabled = false;
                pnlProfessionalButton.Visible = false;                
            }


        }
        #endregion

        #region Metodos
        /// <summary>
        /// Removes every grid column, including interviewer columns from earlier requests, and adds
        /// the hidden template column at index 0. SetInterviewers then appends interviewer columns
        /// after it, and the RowDataBound loop skips this column by stopping at index 1.
        /// </summary>
        private void SetFirstColumn()
        {
            dtgCompetences.Columns.Clear();
            TemplateField tfColumn = new TemplateField();
            tfColumn.HeaderTemplate = new GridViewHiddenTemplate(ListItemType.Header);
            tfColumn.ItemTemplate = new GridViewHiddenTemplate(ListItemType.Item);
            tfColumn.ItemStyle.HorizontalAlign = HorizontalAlign.Left;
            dtgCompetences.Columns.Add(tfColumn);
        }
        #endregion
        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {
            // The presenter is created before the load logic because LoadInterviewControl may use
            // it even when it skips creating its own.
            objPresenter = new Information_Interview_Presenter(this, IsPostBack);

            var browser = HttpContext.Current.Request.Browser;
            // For Firefox the add-interviewer button gets a full postback trigger instead of an
            // asynchronous update-panel postback.
            if (browser.Browser == "Firefox")
            {
                PostBackTrigger trigger = new PostBackTrigger();
                trigger.ControlID = btnAddInterviewer.ID;
                updInterviewer.Triggers.Add(trigger);
            }

            if (PersonProcessID == 0 || PersonProcessID == null)
                MuestraMensaje = true;
            else
               MuestraMensaje = false;
                            

          
                // On the first request the session interviewer table is removed and also cleared
                // again by LoadInterviewControl(true), so a new visit never reuses interviewers
                // from an earlier one.
                if (!IsPostBack)
                {                   
                    ((BasePage)Page).RemoveSessionValue("dtInterviewers");
                    LoadInterviewControl(true);
                }
                else
                {
                    LoadInterviewControl(false);
                }
            
        } 


        protected void imgNotas_click(object sender, EventArgs e)
        {
            var browser = HttpContext.Current.Request.Browser;
            // Opens the notes handler for the current person process through the page's OpenReport
            // script, then reloads so the grid and its dynamic columns are rebuilt for the
            // response.
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "JScript", "OpenReport('../../Reportes/ghApuntes.ashx?ppId=" + PersonProcessID + "')", true);
            LoadInterviewControl(false);
        }

        protected void imgCapturarEntrevista_click(object sender, EventArgs e)
        {
            // Response.Redirect ends the response, so nothing runs after navigating to the capture
            // page.
            Response.Redirect("~/Interview/Management/Interview_Trainning_Process.aspx?id_interview=" + IdEntrevista);
        }

        /// <summary>
        /// Fills each data row's hidden boxes from the columns id_var_competencia, nombre, evaluada
        /// and id_persona, and checks the radio named "rb" followed by the person id. When evaluada
        /// is "1", it scans interviewer columns from the last down to index 1: a checked radio
        /// turns its cell text to "COMPLETADO", and every radio is hidden. Any value other than "1"
        /// leaves the row editable.
        /// </summary>
        protected void dtgCompetences_RowDataBound(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                TextBox tbIDCompetencia = (TextBox)e.Row.FindControl("hdfCompetenceID");
                Label lblCompetencia = (Label)e.Row.FindControl("lblName");
                TextBox tbEvaluacion = (TextBox)e.Row.FindControl("hdfEvaluada");
                TextBox tbPersona = (TextBox)e.Row.FindControl("hdfPersona");

                if (tbIDCompetencia != null) tbIDCompetencia.Text = DataBinder.Eval(e.Row.DataItem, "id_var_competencia").ToString();
                if (lblCompetencia != null) lblCompetencia.Text = DataBinder.Eval(e.Row.DataItem, "nombre").ToString();
                if (tbEvaluacion != null) tbEvaluacion.Text = DataBinder.Eval(e.Row.DataItem, "evaluada").ToString();
                if (tbPersona != null) tbPersona.Text = DataBinder.Eval(e.Row.DataItem, "id_persona").ToString();
                int j = 0;
                if (tbEvaluacion != null)
                {

                    RadioButton rbResultado = (RadioButton)e.Row.FindControl("rb" + tbPersona.Text.ToString());
                    if (rbResultado != null) rbResultado.Checked = true;

                    switch (tbEvaluacion.Text.ToString())
                    {
                        default:
                        case "0": break;
                        case "1":
                            {
                                j = dtgCompetences.Columns.Count;
                                for (int k = j - 1; k >= 1; k--)
                                {
                                    foreach (Control c in e.Row.Cells[k].Controls)
                                    {
                                        if (c.GetType() == typeof(RadioButton))
                                        {
                                            if (((RadioButton)c).Checked) e.Row.Cells[k].Text = "COMPLETADO";
                                            c.Visible = false;
                                        }
                                    }
                                }
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Adds the selected interviewer to the session table, creating the two-column table on
        /// first use. A repeated id raises an alert instead of adding. In both cases the grid is
        /// rebuilt by clearing the columns, reloading competences and appending the interviewer
        /// columns.
        /// </summary>
        protected void btnAddInterviewer_Click(object sender, EventArgs e)
        {
            if (ddlInterviewers.SelectedIndex >= 0)
            {
                dtInterviewers = (System.Data.DataTable)((BasePage)Page).GetSessionValue("dtInterviewers");

                if (dtInterviewers == null)
                {
                    dtInterviewers = new System.Data.DataTable();
                    dtInterviewers.Columns.Add("id_entrevistador", typeof(int));
                    dtInterviewers.Columns.Add("entrevistador", typeof(string));
                }
                // DataTable.Select filters on the id column; any match means the interviewer is
                // already listed.
                if (dtInterviewers.Select("id_entrevistador = " + ddlInterviewers.SelectedValue).Count() > 0)
                {
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Repetido", "alert('Entrevistador repetido');", true);
                    SetFirstColumn();
                    objPresenter.GetCompetences(IsNewRegister);
                    SetInterviewers(dtInterviewers);
                }
                else
                {
                    System.Data.DataRow drRegister = dtInterviewers.NewRow();

                    drRegister["id_entrevistador"] = ddlInterviewers.SelectedValue;
                    drRegister["entrevistador"] = ddlInterviewers.SelectedItem;
                    dtInterviewers.Rows.Add(drRegister);
                    SetFirstColumn();
                    objPresenter.GetCompetences(IsNewRegister);
                    // SetInterviewers prefers the table found in session over the one passed in,
                    // then writes its result back to session.
                    SetInterviewers(dtInterviewers);
                }
            }
        }

        public void InterviewersBind(object data)
        {
            ddlInterviewers.DataSource = data;
            ddlInterviewers.DataBind();
        }

        protected void Save_Interview_Click(object sender, EventArgs e)
        {
            SaveInterview();
        }

        protected void btnSaveApuntes_click(object sender, EventArgs e)
        {
            // Raised only when a handler is attached; the success alert is shown either way.
            if (UpdateApuntes != null)
                UpdateApuntes();
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "scr1", "alert('Apuntes actualizados con exito.');", true);
        }
      
        protected void gvReports_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // When the row's id_persona compares equal to the current credentials' Id_Persona,
                // the professional-interview button is swapped to its disabled image.
                if(DataBinder.Eval(e.Row.DataItem, "id_persona").ToString().Equals(((BasePage)Page).CurrentCredentials.Id_Persona))
                    btnProfessionalInterview.ImageUrl = "~/Resources/CSS/images/btn_Entrevista_Profesional_disable.png";
            }
        }

        protected void btnProfessionalInterview_Click(object sender, EventArgs e)
        {            
            // Request[...] searches the query string, form, cookies and server variables. Without
            // a PersonID, the click does nothing.
            if (Request["PersonID"] != null)
                Response.Redirect(string.Format("~\\Interview\\Management\\Professional_Interview_Format.aspx?ModelID={0}&PersonProcessID={1}&VacantID={2}&PersonID={3}", ModelID, PersonProcessID, VacantID, int.Parse(Request["PersonID"].ToString())));
        }
        protected void Command_Entrevistadores(object sender, CommandEventArgs e)
        {
            int nEntrevistador = Convert.ToInt32(e.CommandArgument);
        }

        /// <summary>
        /// "ENTPROF" opens the professional-interview report, using RutaReportProf or the default
        /// handler path, with the command argument URL-encoded and JavaScript-encoded as personID.
        /// Otherwise "pdf" opens the competence report in script and any other format redirects to
        /// it. The grid is then rebuilt, but that code is not reached after the redirect because
        /// Response.Redirect ends the response.
        /// </summary>
        protected void Report_RowCommand(object sender, CommandEventArgs e)
        {
            string format = string.Empty;
            var browser = HttpContext.Current.Request.Browser;
            if (e.CommandName.Equals("ENTPROF"))
            {
                format = e.CommandArgument.ToString();

                // Whichever base path is used must end ready for the PersonProcessID to be
                // appended directly.
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "JScript", "OpenReport('" +
                    (RutaReportProf.Equals(string.Empty) ? "../Reportes/ghEntrevistaProfesional.ashx?personProcesID=" : RutaReportProf) +
                    PersonProcessID + "&personID=" + HttpUtility.JavaScriptStringEncode(Uri.EscapeDataString(format)) + "')", true);
            }
            else
            {
                if (e.CommandArgument.ToString().Equals("pdf"))
                {
                    ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "JScript", "OpenReport('../../Reportes/ghReportes.ashx?TR=" +
                        ReportsType.ENTC.ToString() + "&PP=" +
                        PersonProcessID.ToString() + "&formato=" +
                        e.CommandArgument + "')", true);
                }
                else
                {
                    Response.Redirect("~/Reportes/ghReportes.ashx?TR=" +
                        ReportsType.ENTC.ToString() + "&PP=" +
                        PersonProcessID.ToString() + "&formato=" +
                        e.CommandArgument);

                }
            }

            SetFirstColumn();
            objPresenter.GetCompetences(false);
            objPresenter.Initialize();
        }
        #endregion

        #region IInformation_Interview Members


        /// <summary>
        /// Written by SaveInterview just before raising SetScheduleInterview; handlers read it
        /// during the event.
        /// </summary>
        public int interviewerID
        {
            set
            {
                interviewerid = value;
            }
            get
            {
                return interviewerid;
            }
        }

        public bool HasInterviewers
        {
            get
            {
                return blnHasInterviewers;
            }
            set
            {
                blnHasInterviewers = value;
            }
        }
        private string competenceid;        
        /// <summary>
        /// Holds the current group's comma-terminated competence list, such as "12,15,", while
        /// SetScheduleInterview is raised.
        /// </summary>
        public string competenceID
        {
            set
            {
                competenceid = value;
            }
            get
            {
                return competenceid;
            }
        }
        
        private int interviewerid;
        

        public event SetScheduleInterview SetScheduleInterview;

        public event SetScheduleInterview ValidateInterview;

        public event SetScheduleInterview UpdateApuntes;

        public event SetScheduleInterview BorrarCompetenciasDeEntrevistas;

        public string KeyCode
        {
            get
            {
                // Reads the session value "KEYCODE" directly; it must be present in session when
                // this property is read.
                return Session["KEYCODE"].ToString();
            }
        }
        #endregion

        public int ModelID
        {
            set
            {
                hdn_Model_ID.Value = value.ToString();
            }
            get
            {
                // Unlike the other id properties, it parses the hidden field with no empty-value
                // default.
                return int.Parse(hdn_Model_ID.Value);
            }
        }

        private bool MuestraMensaje { get; set; }

        #region IInformation_Interview Members


        /// <summary>
        /// Switches to the progress view by hiding the grid, the interviewer panel, the save button
        /// and the missing-interviewer message, and showing the progress panel.
        /// </summary>
        public void HideInterviewers()
        {
            dtgCompetences.Visible = false;
            pnlInterviewers.Visible = false;
            pnlInterviewProgress.Visible = true;
            Save_Interview.Visible = false;
            pnlNoInterviewerMsg.Visible = false;
        }

        #endregion
        public bool AllInterviewers
        {
            get
            {
                return false;
            }
        }

        #region IInformation_Interview Members


        /// <summary>
        /// Filled by SaveInterview with every competence id scheduled in the save, and read by
        /// handlers of BorrarCompetenciasDeEntrevistas.
        /// </summary>
        public List<int> competenciasSeleccionadas { get; set; }
        #endregion
              

        /// <summary>
        /// Callers must pass a DataTable, since the row count is read through a cast; an empty
        /// table hides the interviewer panel.
        /// </summary>
        public void SetCompetences(object data)
        {
            dtgCompetences.DataSource = data;
            dtgCompetences.DataBind();

            if (((System.Data.DataTable)data).Rows.Count == 0)
            {
                pnlInterviewers.Visible = false;
            }
        }

        /// <summary>
        /// Appends one centered column per interviewer: the header template gets the name and the
        /// item template gets the id. It then rebinds the grid, sets HasInterviewers from the row
        /// count and drops any id_vacante column before storing the table in session. A table
        /// already in session replaces the argument.
        /// </summary>
        public void SetInterviewers(System.Data.DataTable data)
        {
            dtInterviewers = (System.Data.DataTable)((BasePage)Page).GetSessionValue("dtInterviewers");

            if (dtInterviewers != null)
                data = dtInterviewers;

            for (int i = 0; i < data.Rows.Count; i++)
            {
                TemplateField tfColumn = new TemplateField();
                tfColumn.HeaderTemplate = new GridViewTemplate(ListItemType.Header, data.Rows[i]["entrevistador"].ToString());
                tfColumn.ItemTemplate = new GridViewTemplate(ListItemType.Item, data.Rows[i]["id_entrevistador"].ToString());
                tfColumn.ItemStyle.HorizontalAlign = HorizontalAlign.Center;
                dtgCompetences.Columns.Add(tfColumn);
            }

            // Rebinding after adding columns makes the new templates render for the competence
            // rows already set as the data source.
            dtgCompetences.DataBind();

            HasInterviewers = data.Rows.Count > 0 ? true : false;

            if (data.Columns.Contains("id_vacante"))
            {
                System.Data.DataColumn dcMyColumn = data.Columns["id_vacante"];
                data.Columns.Remove(dcMyColumn);
            }
            ((BasePage)Page).AddSessionValue("dtInterviewers", data);
        }

        public void SetInterviewersCombo(System.Data.DataTable data)
        {
            if (data.Rows.Count > 0)
            {
                // The selected index is saved before rebinding and restored afterwards, so an
                // active selection survives the refresh; an empty table leaves the list and panel
                // untouched.
                int index = ddlInterviewers.SelectedIndex;
                ddlInterviewers.DataSource = data;
                ddlInterviewers.DataTextField = "nombre_completo";
                ddlInterviewers.DataValueField = "id_persona";
                ddlInterviewers.DataBind();
                ddlInterviewers.SelectedIndex = index;
                pnlInterviewers.Visible = true;
            }
        }

        /// <summary>
        /// Unbinds both grids and clears the session interviewer table, so the next SetInterviewers
        /// starts from its argument.
        /// </summary>
        private void cleanGridColumns()
        {
            dtgCompetences.DataSource = null;
            dtgCompetences.DataBind();
            gvProfInterviewReports.DataSource = null;
            gvProfInterviewReports.DataBind();            
            ((BasePage)Page).AddSessionValue("dtInterviewers", null);
        }

        /// <summary>
        /// Binds the professional-interview report rows; gvReports_RowDataBound then runs for each
        /// row.
        /// </summary>
        public void SetProfInterviews(object data)
        {
            gvProfInterviewReports.DataSource = data;
            gvProfInterviewReports.DataBind();
        }

        #region IGetReports Members

        public void ViewReport(bool bViewReport)
        {
        }

        #endregion
    }
}
