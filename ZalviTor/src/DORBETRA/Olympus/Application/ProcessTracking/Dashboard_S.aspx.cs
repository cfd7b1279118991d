/*
 * Code-behind for a dashboard page that lists personnel requisitions, shows warning grids about
 * candidates, vacancies and documents, and lets HR turn an authorized requisition into a vacancy.
 * It is the view of a view/presenter pair. Page_Load builds a Dashboard_SPresenter around this
 * page, and the public properties expose form values and hidden-field state. The Bind methods take
 * data back, and button handlers raise events such as SaveRequisition and SearchRequisitions.
 * State that must outlive a postback sits in hidden fields or session tables. The two-step vacancy
 * wizard flattens its lists into pipe-separated strings just before activation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using System.Xml.XPath;
using DORBETRA.Olympus.Application.Resources.UIControls;
using SecurityManager.Security;

namespace DORBETRA.Olympus.Application.ProcessTracking
{
    public partial class Dashboard_S : BasePage, IDashboard_SView
    {
        #region Properties

        #region [Logic Properties]

        /// <summary>
        /// Built anew in every Page_Load from this page and the IsPostBack flag. Load runs before
        /// postback event handlers, so every handler below that calls objPresenter finds it already
        /// created and initialized for the current request.
        /// </summary>
        private Dashboard_SPresenter objPresenter;

        /// <summary>
        /// Created at the very start of Page_Load, before ConfigurePage reads its ProductLite flag
        /// and before the first-load password validity check; btnSaveNewPass_Click also calls it,
        /// which works because Page_Load has already run in that postback.
        /// </summary>
        private SecurityController SecObj;

        #endregion

        #region Constants

        /// <summary>
        /// Command names written into each requisition row button by gdvRequisitions_RowDataBound
        /// and dispatched in OnCommand: BIND_REQUISITIONS opens the requisition in the form,
        /// REDIRECT_TO_VACANCY leaves for the vacancies page.
        /// </summary>
        private const string BIND_REQUISITIONS = "BIND_REQUISITIONS";
        private const string REDIRECT_TO_VACANCY = "REDIRECT_TO_VACANCY";
        /// <summary>
        /// Session key behind GetSentItems, the switch between the inbox view and the sent view of
        /// the requisition list.
        /// </summary>
        private const string GET_SENT_ITEMS = "GET_SENT_ITEMS_";

        /// <summary>
        /// Command name handled in OnCommand; its argument is the recruiter ID to drop from the
        /// session recruiter table, and that recruiter's positions return to the workplaces list.
        /// </summary>
        private const string DELETE_RECRUITER = "DELETE_RECRUITER";

        /// <summary>
        /// Command name handled in OnCommand; its argument is the interviewer ID to drop from the
        /// session interviewer table.
        /// </summary>
        private const string DELETE_INTERVIEWER = "DELETE_INTERVIEWER";

        /// <summary>
        /// Selects which session table VerifyExistingElements scans for a duplicate ID.
        /// </summary>
        enum VacancyElements { Recruiters, Interviewers }

        /// <summary>
        /// Session keys for the wizard tables. Keeping the tables in session preserves the
        /// recruiters and interviewers added so far across the postbacks of each add, delete and
        /// step change, until btnActivateProcess_Click removes them.
        /// </summary>
        private const string RECRUITERS_DATA_SOURCE = "RECRUITERS_DATA_SOURCE_";
        private const string INTERVIEWERS_DATA_SOURCE = "INTERVIEWERS_DATA_SOURCE_";
        private const string PEOPLE_TO_ESPIRE = "PEOPLE_TO_ESPIRE";

        /// <summary>
        /// Per-request buffers behind InterviewersListForSave and RecruitersListForSave. They start
        /// empty on every request and are filled only by CreateInterviewersXML and
        /// CreateRecruitersWorkplacesXML, right before UpdateActivationProcess is raised.
        /// </summary>
        private string strInterviewersForSave = string.Empty;

        private string strRecruitersWorkplacesForSave = string.Empty;

        #endregion

        #region URLs

        /// <summary>
        /// Physical path of the reminder mail template, resolved through Server.MapPath and handed
        /// to MailUtils in RecordarEvaluacion.
        /// </summary>
        private string RememberEvaluationTemplate
        {
            get
            {
                return Server.MapPath("~/Resources/MailTemplates/RememberEvaluationTemplate.htm");
            }
        }

        /// <summary>
        /// Physical path of the template used by ReactivarUsuario when mailing users whose access
        /// is being reactivated.
        /// </summary>
        private string ReactivateUserTemplate
        {
            get { return Server.MapPath("~/Resources/MailTemplates/ReactivateUserTemplate.htm"); }
        }

        #endregion

        #region UI Properties

        /// <summary>
        /// Gets the physical path of the company logo.
        /// </summary>
        /// <value>The logo path.</value>
        private string ElrerioLogoUrl
        {
            get
            {
                // Passed as the image argument to every MailUtils built in RecordarEvaluacion and
                // ReactivarUsuario.
                return Server.MapPath("~/Resources/Images/logo-company.png");
            }
        }

        /// <summary>
        /// Recruiter rows collected in wizard step 1, kept in session. The getter returns null
        /// until RecruitersSourceBind(true) or the setter stores a table. Columns are recruiter_id,
        /// recruiter_name, workplaces_counter, begin_date, end_date, total_days, and several
        /// methods read them by index in that order.
        /// </summary>
        private DataTable RecruitersDataSource
        {
            get { return (DataTable)GetSessionValue(RECRUITERS_DATA_SOURCE); }
            set { AddSessionValue(RECRUITERS_DATA_SOURCE, value); }
        }

        /// <summary>
        /// Interviewer rows for wizard step 2, with columns interviewer_id and interviewer_name;
        /// null until InterviewersSourceBind(true) or the setter has stored a table.
        /// </summary>
        private DataTable InterviewersDataSource
        {
            get { return (DataTable)GetSessionValue(INTERVIEWERS_DATA_SOURCE); }
            set { AddSessionValue(INTERVIEWERS_DATA_SOURCE, value); }
        }

        #endregion

        #region UI Fields

        private int BegginerID
        {
            get
            {
                // An empty hidden field reads as 0. The stored value is the requisition creator's
                // ID, set by BindRequisitionInformation and returned by ReceiverPersonID while the
                // status is 4, so a rejected requisition is routed back to whoever started it.
                if (hdnBegginerID.Value.Equals(string.Empty)) return 0;
                return int.Parse(hdnBegginerID.Value);
            }
            set { hdnBegginerID.Value = value.ToString(); }
        }

        private int RejectedRequisitionID
        {
            // Set in btnResetRequisition_Click from the open requisition's ID before RequisitionID
            // is cleared. The getter expects the hidden field to hold a number, which holds once
            // that assignment has run.
            get { return int.Parse(hdnRejectedRequisitionID.Value); }
            set { hdnRejectedRequisitionID.Value = value.ToString(); }
        }

        #endregion

        #endregion


        #region Loading

        /// <summary>
        /// Configures the page.
        /// </summary>
        private void ConfigurePage()
        {
            // Runs on every request from Page_Load. The server date is stored each time in
            // dd/MM/yyyy so CleanRecruitersControls and btnAddResponsible_Click compare recruiter
            // periods against today as the server sees it.
            hdnCurrentDate.Value = System.DateTime.Now.ToString("dd/MM/yyyy");

            // Client hooks: changing either step-1 date recomputes the shown duration in the
            // browser, and Enter in the person search box is routed to FindByEnterKey.
            txtStep1_BeginDate.Attributes.Add("onchange", "SetRecruiterDuration(event);");
            txtStep1_EndDate.Attributes.Add("onchange", "SetRecruiterDuration(event);");

            txtFindPerson.Attributes.Add("onkeypress", "return FindByEnterKey(event);");

            //Make field readonly.
            txtEndDate.Attributes.Add("readonly", "true");
            // The HTML readonly attribute is used instead of TextBox.ReadOnly; a TextBox ignores
            // posted text only when its own ReadOnly property is set, so values placed by
            // calendars or script still reach the server.
            txtStep1_BeginDate.Attributes.Add("readonly", "true");
            txtStep1_EndDate.Attributes.Add("readonly", "true");
            txtJobPositionName.Attributes.Add("readonly", "true");

            // The interview grid follows the same ShowInterview flag that Page_Load applies to
            // DivEntrevista.
            dtgInterviews.Visible = ShowInterview;
            personalInformationControl.SetAtribute(true);

            // Only a first, non-postback load with no open requisition gets the new-requisition
            // defaults: current user as creator, today's date, a goal date one day ahead, and no
            // cancel button since nothing exists yet to cancel.
            if (!IsPostBack)
            {
                if (!RequisitionID.HasValue)
                {
                    lblDate.Text = DateTime.Now.ToString("dd/MM/yyyy");
                    lblRequisitionTitle.Text = "Requisición iniciada por";
                    lblRequisition.Text = CurrentIdentity.UserName;
                    txtEndDate.Text = DateTime.Now.AddDays(1).ToString("dd/MM/yyyy");
                    btnCancelRequisition.Visible = false;
                }
            }

            // Role codes are compared as strings against SystemRoles names. The notification
            // settings link shows only for FA and SP; the checks below hide add-menu panels for SP
            // and most menu panels for CN.
            if (CurrentCredentials.Codigo_Rol.Equals(SystemRoles.FA.ToString()) || CurrentCredentials.Codigo_Rol.Equals(SystemRoles.SP.ToString()))
            {
                lnkConfigureNotifications.Visible = true;
            }
            else
            {
                lnkConfigureNotifications.Visible = false;
            }

            // ProductLite hides the vacancies-to-expire warning block; Page_Load hides the
            // add-vacancy menu panel for the same flag.
            if (SecObj.ProductLite)
            {
                VacantesPorVencer.Visible = false;
            }

            if (CurrentCredentials.Codigo_Rol.Equals(SystemRoles.SP.ToString()))
            {
                pnlMenuAddJobPosition.Visible = false;
                pnlMenuAddUser.Visible = false;
            }

            if (CurrentCredentials.Codigo_Rol.Equals(SystemRoles.CN.ToString()))
            {
                pnlMenuAddEvent.Visible = false;
                pnlMenuAddVacant.Visible = false;
                pnlMenuAddJobPosition.Visible = false;
                pnlMenuAddUser.Visible = false;
                pnlMenuSearchDocument.Visible = false;
            }

        }

        /// <summary>
        /// Cleans the controls.
        /// </summary>
        private void ClearControls()
        {
            // Returns the form to a blank new requisition. RequisitionID null makes the next save
            // a new one; CurrentStatusID = 0 empties its hidden field, which then reads back as
            // status 1.
            IsUpdateComments = true;
            RequisitionID = null;
            JobPositionID = 0;
            CurrentStatusID = 0;
            JobPositionName = string.Empty;
            txtResourcesNumber.Text = string.Empty;
            // EndDate is set before CleanRecruitersControls below, which copies it into the step-1
            // end date and computes the duration from it; running them the other way round would
            // give the recruiter defaults the previous goal date.
            EndDate = DateTime.Now.AddDays(1);
            // Both radio options are unselected, so GetApprovers reads false until the user picks
            // one again.
            radSelectedOptions.Items[0].Selected = false;
            radSelectedOptions.Items[1].Selected = false;
            ReceiverPersonID = 0;            
            Salary = string.Empty;
            CurrentComment = string.Empty;
            RecruitmentTypeID = null;
            Benefits = string.Empty;
            Requirements = string.Empty;
            Justification = string.Empty;
            // The receiver list is emptied and hidden; with no items ReceiverPersonID reads null
            // (unless the status is 4) and its setter does nothing.
            ddlPersonTypes.Visible = false;
            ddlPersonTypes.Items.Clear();
            gdvRequisitionFlow.DataSource = null;
            gdvRequisitionFlow.DataBind();
            dtlComments.DataSource = null;
            dtlComments.DataBind();
            lblRequisitionTitle.Text = "Requisición iniciada por";
            lblRequisition.CssClass = "";
            lblRequisition.Text = CurrentIdentity.UserName;
            lblDate.Text = DateTime.Now.ToString("dd/MM/yyyy");
            btnCancelRequisition.Visible = false;
            btnSaveRequisition.Visible = true;
            btnAuthorizeRequisition.Visible = false;
            lblReceiverPerson.Visible = false;
            pnlReceivers.Visible = true;
            lblAssignTo.Text = "Asignar a";
            txtComments.Visible = true;
            lblComments.Visible = true;
            CleanRecruitersControls();
            // Wizard panels are hidden here, but the recruiter and interviewer session tables are
            // left as they are.
            pnlVacancyWizard.Visible = false;
            pnlStep_1.Visible = false;
            pnlStep_2.Visible = false;
            lnkShowRequisitionFlow.Visible = false;
            hplHideComments.Visible = false;
            hplHideComments.Text = "Comentarios";
            hdnIsReset.Value = string.Empty;
            btnResetRequisition.Visible = false;
            // Last step re-enables the editable fields and queues the UnSetReadOnly client script.
            SetControlsEnable(true, false);
        }

        /// <summary>
        /// Sets the controls enable.
        /// </summary>
        /// <param name="isEnable">if set to <c>true</c> the controls are enabled.</param>
        /// <param name="isReadOnly">if set to <c>true</c> the form is set read only.</param>
        private void SetControlsEnable(bool isEnable, bool isReadOnly)
        {
            // Server-side enabling covers the main inputs; read-only styling of the rest is left
            // to the client functions SetReadOnly or UnSetReadOnly, queued through
            // ExecuteScriptInUpdatePanel. BindRequisitionInformation calls this with (false, true)
            // for a loaded requisition; ClearControls and the reset path use (true, false).
            txtJobPositionName.Enabled = isEnable;
            txtResourcesNumber.Enabled = isEnable;
            ddlRecruitmentTypes.Enabled = isEnable;
            txtSalary.Enabled = isEnable;
            txtSecondSalary.Enabled = isEnable;
            calEndDate.Enabled = isEnable;
            if (isReadOnly) ExecuteScriptInUpdatePanel("SetReadOnly();");
            else ExecuteScriptInUpdatePanel("UnSetReadOnly();");

            // The date label, the add-job-position image and the calendar image follow isEnable,
            // so a loaded requisition offers no way to change its job position or goal date.
            lblDate.Visible = isEnable;

            imgAddJobPosition.Visible = isEnable;
            imgEndDate.Visible = isEnable;
        }

        #endregion

        #region Control & Data Management [Private]

        /// <summary>
        /// Verifies if a given element exists in the DataSource Tab.
        /// </summary>
        /// <param name="elementID">Resource ID.</param>
        /// <returns>True or False.</returns>
        private bool VerifyExistingElements(string elementID, VacancyElements vacancyElement)
        {
            // Scans column 0, the ID column, of the chosen session table for an exact string match
            // and stops at the first hit. The table must already be in session; both callers run
            // after the wizard has created it. Example: recruiter rows with IDs '5' and '8' and
            // elementID '8' give true.
            bool elementExists = false;
            DataTable dt;
            switch (vacancyElement)
            {
                case VacancyElements.Recruiters:
                    dt = RecruitersDataSource.Copy();
                    foreach (DataRow row in dt.Rows)
                    {
                        if (row[0].ToString() == elementID)
                        {
                            elementExists = true;
                            break;
                        }
                    }
                    break;
                case VacancyElements.Interviewers:
                    dt = InterviewersDataSource.Copy();
                    foreach (DataRow row in dt.Rows)
                    {
                        if (row[0].ToString() == elementID)
                        {
                            elementExists = true;
                            break;
                        }
                    }
                    break;
            }
            
            return elementExists;
        }        


        /// <summary>
        /// Updates the workplaces after selecting some Recruiter from the dropdownlist.
        /// </summary>
        private void UpdateRecruiterWorkplaces()
        {
            // The workplaces list holds one entry per unassigned position, and the selected
            // entry's text is the count given to the recruiter. Every entry up to and including
            // the selected one is removed, then the rest are renumbered. Example: five entries and
            // the user picks '3' (index 2): three go, two remain and are relabelled '1' and '2'.
            List<ListItem> selectedItems = new List<ListItem>();
            int selectedIndex = ddlRecruiterWorkplaces.SelectedIndex;
            for (int i = 0; i <= ddlRecruiterWorkplaces.SelectedIndex; i++)
            {
                // Copies keep the same text and value; ListItem equality compares both, so
                // Items.Remove in the next loop finds the originals. Removing by index inside this
                // loop would shift the positions still to be read, hence the separate pass.
                selectedItems.Add(new ListItem(ddlRecruiterWorkplaces.Items[i].Text, ddlRecruiterWorkplaces.Items[i].Value));
            }

            foreach (ListItem item in selectedItems)
                ddlRecruiterWorkplaces.Items.Remove(item);

            SetWorkplacesSequency();
        }

        /// <summary>
        /// Sets the workplaces sequency.
        /// </summary>
        private void SetWorkplacesSequency()
        {
            // Relabels the entries 1..Count in list order while their values stay as they were;
            // only the text is read as a count elsewhere.
            for (int i = 1; i <= ddlRecruiterWorkplaces.Items.Count; i++)
                ddlRecruiterWorkplaces.Items[i - 1].Text = i.ToString();
        }
        #endregion
             

        #region Data Binding [Private]


        /// <summary>
        /// Resets the recruiters controls.
        /// </summary>
        private void CleanRecruitersControls()
        {
            // Resets the step-1 inputs: first recruiter, begin date today, end date at the vacancy
            // goal (EndDate), and the duration label as whole days between them. Example: a goal
            // ten days ahead shows '10'. EndDate must hold a dd/MM/yyyy date for ParseExact to
            // succeed.
            if (ddlRecruiters.Items.Count > 0)ddlRecruiters.SelectedIndex = 0;

            txtStep1_BeginDate.Text = DateTime.Now.ToString("dd/MM/yyyy");
            txtStep1_EndDate.Text = EndDate.ToString("dd/MM/yyyy");

            DateTime currentDate = DateTime.ParseExact(hdnCurrentDate.Value, "dd/MM/yyyy", null);
            DateTime beginDate = DateTime.ParseExact(txtStep1_BeginDate.Text, "dd/MM/yyyy", null);
            DateTime endDate = DateTime.ParseExact(txtStep1_EndDate.Text, "dd/MM/yyyy", null);
            TimeSpan duration = endDate - beginDate;
            int limit = duration.Days;
            lblRecruiterDuration.Text = limit.ToString();
            // Workplace selection goes back to the first remaining entry, which assigns a single
            // position.
            if (ddlRecruiterWorkplaces.Items.Count > 0) ddlRecruiterWorkplaces.SelectedIndex = 0;
        }

        /// <summary>
        /// Binds the recruiters.
        /// </summary>
        /// <param name="source">The source (Table, View).</param>
        private void RecruitersDetailBind(object source)
        {
            dtgRecruiters.DataSource = source;
            dtgRecruiters.DataBind();
        }

        /// <summary>
        /// Binds the interviewers for a given requisition.
        /// </summary>
        /// <param name="createTable">The create table.</param>
        private void InterviewersSourceBind(bool createTable)
        {
            // createTable true replaces any session table with an empty two-column one
            // (interviewer_id, interviewer_name); false just rebinds what session already holds.
            // btnNext_1_Click asks for a new table only when session has none, so moving between
            // steps keeps interviewers already added.
            if (createTable)
            {
                DataTable dtbInterviewers = new DataTable();
                dtbInterviewers.Columns.Add("interviewer_id");
                dtbInterviewers.Columns.Add("interviewer_name");
                InterviewersDataSource = dtbInterviewers;
                InterviewersDetailBind(InterviewersDataSource);
            }
            else InterviewersDetailBind(InterviewersDataSource);
        }



        /// <summary>
        /// Binds the interviewers.
        /// </summary>
        /// <param name="source">The source (Table, View).</param>
        private void InterviewersDetailBind(object source)
        {
            dtgInterviewers.DataSource = source;
            dtgInterviewers.DataBind();
        }

        /// <summary>
        /// Creates the interviewers XML.
        /// </summary>
        private void CreateInterviewersXML()
        {
            // Produces a pipe-separated list of interviewer IDs from column 0: rows with IDs 3, 7
            // and 12 give '3|7|12' once the trailing pipe is cut. With no session table, or with
            // an empty one, the result is an empty string.
            if (InterviewersDataSource != null)
            {
                DataTable interviewers = InterviewersDataSource.Copy();
                InterviewersListForSave = string.Empty;

                foreach (DataRow row in interviewers.Rows)
                    InterviewersListForSave += row[0] + "|";
                if (InterviewersListForSave.Length > 0)
                    InterviewersListForSave = InterviewersListForSave.Substring(0, InterviewersListForSave.Length - 1);
            }
            else InterviewersListForSave = string.Empty;
        }

        /// <summary>
        /// Creates the recruiters-workplaces XML.
        /// </summary>
        private void CreateRecruitersWorkplacesXML()
        {
            // Flattens each recruiter row into 'id,workplaces,begin,end' and joins the rows with
            // '|', for example '5,2,<begin>,<end>|8,1,<begin>,<end>'; the name and total_days
            // columns are not included. The final Substring drops the trailing pipe and needs at
            // least one row, which step 1 requires before the wizard can reach activation.
            DataTable recruiters = RecruitersDataSource.Copy();
            RecruitersListForSave = string.Empty;

            foreach (DataRow row in recruiters.Rows)
            {
                RecruitersListForSave += row[0] + "," + row[2] + "," + row[3] + "," + row[4] + "|";
            }

            RecruitersListForSave = RecruitersListForSave.Substring(0, RecruitersListForSave.Length - 1);
        }

        /// <summary>
        /// Binds the recruiters of a given vacant.
        /// </summary>
        /// <param name="createTable">The create table.</param>
        private void RecruitersSourceBind(bool createTable)
        {
            // Same pattern as InterviewersSourceBind. The column order set here is what
            // VerifyExistingElements, OnCommand and CreateRecruitersWorkplacesXML read by index (0
            // ID, 2 workplaces count, 3 begin, 4 end); btnAuthorizeRequisition_Click creates the
            // table only when session holds none.
            if (createTable)
            {
                DataTable dtbRecruiters = new DataTable();
                dtbRecruiters.Columns.Add("recruiter_id");
                dtbRecruiters.Columns.Add("recruiter_name");
                dtbRecruiters.Columns.Add("workplaces_counter");
                dtbRecruiters.Columns.Add("begin_date");
                dtbRecruiters.Columns.Add("end_date");
                dtbRecruiters.Columns.Add("total_days");
                RecruitersDataSource = dtbRecruiters;
                RecruitersDetailBind(RecruitersDataSource);
            }
            else RecruitersDetailBind(RecruitersDataSource);
        }

        /// <summary>
        /// Sets the selected workplaces.
        /// </summary>
        private void SetSelectedWorkplaces()
        {
            // Fills the workplaces list with '1' up to NumberOfResources, one entry per position
            // to fill; 3 resources give '1', '2', '3'. The loop counts index upward while i stays
            // fixed at the total. NumberOfResources parses the resources text box, which must hold
            // an integer.
            ddlRecruiterWorkplaces.Items.Clear();
            for (int i = NumberOfResources, index = 1; i >= index; index++)
            {
                ddlRecruiterWorkplaces.Items.Add(index.ToString());                
            }
            ddlRecruiterWorkplaces.SelectedIndex = 0;
        }
        #endregion



        #region Pending Jobs - DocumentsAvisos

        /// <summary>
        /// Generates the XML.
        /// </summary>
        /// <param name="ObjectIDs">The object ID's.</param>
        /// <returns></returns>
        private XDocument GenerateXML(string ObjectIDs)
        {
            // Turns a pipe-separated ID list into a document with one Object element per ID under
            // ROOT, each ID in an IdElement attribute; '4|9' yields two Object children with
            // IdElement '4' and '9'. An empty string still yields one Object with an empty
            // attribute, since Split returns one empty element.
            string[] ids = ObjectIDs.Split('|');
            XDocument document = new XDocument();
            XElement element = new XElement("ROOT", ids.Cast<string>().Select(y => new XElement("Object", new XAttribute("IdElement", y.ToString()))));
            document.Add(element);
            return document;
        }
        //EVENTOS PARA EL POP-UP                                      
        public void RecordarEvaluacion(string PersonProcessID)
        {
            // PersonProcessID is one ID from a row command or several joined by '|' from a hidden
            // selection field, and the presenter gets the split array. For each returned row that
            // has both an email and a login, a reminder is built from RememberEvaluationTemplate
            // and sent, then SetRecordado runs. Its tags are name, application URL, login and
            // password. Rows lacking either value are skipped.
            DataTable dt;
            string login, password, personName, message, recipient, position;

            string AppUrl = objPresenter.GetUbicacionInt();
            dt = objPresenter.GetAccesByPersonProcess(PersonProcessID.Split('|'));
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    login = row["login"].ToString();
                    password = row["password"].ToString();
                    personName = row["nombre_persona"].ToString();
                    position = (row["puesto"] == DBNull.Value ? null : row["puesto"].ToString());
                    if (row["correo_electronico"] != DBNull.Value && row["login"] != DBNull.Value)
                    {
                        recipient = row["correo_electronico"].ToString();
                        Dictionary<String, String> tags = new Dictionary<string, string>();
                        tags.Add("name", personName);
                        tags.Add("application_path", AppUrl);
                        tags.Add("usr", login);
                        tags.Add("dorbetra", password);
                        MailUtils obj_Messages = new MailUtils(RememberEvaluationTemplate, recipient, "", "Recordatorio", tags, ElrerioLogoUrl, CurrentCompanyConfiguration.CompanyID, KeyCode);
                        obj_Messages.SendMail();
                        objPresenter.SetRecordado(PersonProcessID.Split('|'));
                    }
                }
            }
        }

        /// <summary>
        /// Passes the split ID list straight to the presenter; OnCommandAvisos reloads the warnings
        /// afterwards.
        /// </summary>
        public void DescartarProceso(string PersonProcessID)
        {
            objPresenter.DescartarProceso(PersonProcessID.Split('|'));
        }

        /// <summary>
        /// Same flow as DescartarProceso, calling the presenter's MandarABolsa with the split IDs.
        /// </summary>
        public void MandarABolsa(string PersonProcessID)
        {
            objPresenter.MandarABolsa(PersonProcessID.Split('|'));
        }

        /// <summary>
        /// Same mail loop as RecordarEvaluacion but with ReactivateUserTemplate, a null second
        /// address argument and 'Reactivación' in place of 'Recordatorio'. After each mail is sent
        /// the presenter's ReactivarUsuario runs with the full ID list and the current company ID.
        /// </summary>
        public void ReactivarUsuario(string PersonProcessID)
        {
            DataTable dt = objPresenter.GetAccesByPersonProcess(PersonProcessID.Split('|'));
            string login, password, personName, message, recipient, position, AppUrl;
            AppUrl = objPresenter.GetUbicacionInt();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    login = row["login"].ToString();
                    password = row["password"].ToString();
                    personName = row["nombre_persona"].ToString();
                    position = (row["puesto"] == DBNull.Value ? null : row["puesto"].ToString());
                    if (row["correo_electronico"] != DBNull.Value && row["login"] != DBNull.Value)
                    {
                        recipient = row["correo_electronico"].ToString();
                        Dictionary<String, String> tags = new Dictionary<string, string>();
                        tags.Add("name", personName);
                        tags.Add("application_path", AppUrl);
                        tags.Add("usr", login);
                        tags.Add("dorbetra", password);
                        MailUtils obj_Messages = new MailUtils(ReactivateUserTemplate, recipient, null, "Reactivación", tags, ElrerioLogoUrl, CurrentCompanyConfiguration.CompanyID, KeyCode);
                        obj_Messages.SendMail();
                        objPresenter.ReactivarUsuario(PersonProcessID.Split('|'), CurrentCompanyConfiguration.CompanyID);
                    }
                }
            }
        }

        /// <summary>
        /// Vacancy actions: the IDs come from a single row or from the hidden vacancies selection,
        /// split on '|' for the presenter.
        /// </summary>
        public void ConcluirVacante(string VacanteID)
        {
            objPresenter.ConcluirVacante(VacanteID.Split('|'));
        }

        public void CancelarVacante(string VacanteID)
        {
            objPresenter.CancelarVacante(VacanteID.Split('|'));
        }
        #endregion

        #region Entrevistas

        /// <summary>
        /// Interview actions take one parsed ID; for hiding, OnCommandAvisos first asks
        /// SePuedeEsconder and calls EsconderEntrevista only on true.
        /// </summary>
        public void AnularEntrevista(int EntrevistaID)
        {
            objPresenter.AnularEntrevista(EntrevistaID);
        }

        public void EsconderEntrevista(int EntrevistaID)
        {
            objPresenter.EsconderEntrevista(EntrevistaID);
        }

        #endregion

        #region Documentos para visualizar

        public void DesactivarDocumento(string DocumentID)
        {
            // Document IDs arrive pipe-joined like the other warning actions.
            objPresenter.DesactivarDocumento(DocumentID.Split('|'));
        }

        public void UpdateNotificationDocuments()
        {
            // Called by lnkVerDocumentos_Click just before redirecting to the shared documents
            // page.
            objPresenter.UpdateNotificationDocuments();
        }
        #endregion

        #region Accessors

        #region Fields

        /// <summary>
        /// Properties in this region implement IDashboard_SView, through which the presenter reads
        /// and writes the form. Most are backed by hidden fields or session so their values survive
        /// postbacks.
        /// </summary>
        public int PersonId { get { return CurrentIdentity.Id_Persona; } }

        public int? RequisitionID
        {
            // An empty hidden field means no requisition is open and the form is a new one.
            // OnCommand sets it from the clicked row; ClearControls and the reset path clear it.
            get { return (hdnRequisitionID.Value.Equals(string.Empty) ? null : (int?)int.Parse(hdnRequisitionID.Value)); }
            set { hdnRequisitionID.Value = (value == null ? string.Empty : value.Value.ToString()); }
        }

        public int JobPositionID
        {
            // 0 and empty are interchangeable: storing 0 empties the field and an empty field
            // reads back as 0.
            get { return (hdnJobPositionID.Value.Equals(string.Empty) ? 0 : int.Parse(hdnJobPositionID.Value)); }
            set { hdnJobPositionID.Value = (value == 0 ? string.Empty : value.ToString()); }
        }

        public int NumberOfResources
        {
            // Parsed straight from the resources text box; ClearControls empties that box, so a
            // read needs the user or BindRequisitionInformation to have filled in a number first.
            get { return int.Parse(txtResourcesNumber.Text); }
            set { txtResourcesNumber.Text = value.ToString(); }
        }

        public int? ReceiverPersonID
        {
            get
            {
                // For status 4 the receiver is the creator (BegginerID), whatever the list shows.
                // Otherwise it is the selected list value, or null when the list has no items,
                // which btnAuthorizeRequisition_Click treats as nobody assigned.
                if(CurrentStatusID==4)    
                    return BegginerID;
                else
                    return (ddlPersonTypes.Items.Count > 0 ? (int?)int.Parse(ddlPersonTypes.SelectedValue) : null);
            }
            set
            {
                // Ignored while the list is empty. 0 selects the first entry; any other value,
                // including null, goes to SelectedValue through ToString, and a null int? gives an
                // empty string there.
                if (ddlPersonTypes.Items.Count > 0)
                {
                    if (value == 0 && value != null) ddlPersonTypes.SelectedIndex = 0;
                    else ddlPersonTypes.SelectedValue = value.ToString();
                }
            }
        }

        public int? RecruitmentTypeID
        {
            // Index 0 of the recruitment-type list stands for no choice and reads as null; setting
            // null selects that entry again.
            get { return (ddlRecruitmentTypes.SelectedIndex != 0 ? (int?)int.Parse(ddlRecruitmentTypes.SelectedValue) : null); }
            set { if (value == null) ddlRecruitmentTypes.SelectedIndex = 0; else ddlRecruitmentTypes.SelectedValue = value.ToString(); }
        }

        public int CurrentStatusID
        {
            // An empty field reads as status 1, so a new requisition counts as 1; setting 0
            // empties the field. The code sets 2 on authorize, 3 on activation, 4 on cancel and 1
            // after a reset; gdvRequisitions_RowDataBound labels them Pendiente, Autorizada,
            // Creada and Rechazada.
            get { return (hdnStatusID.Value.Equals(string.Empty) ? 1 : int.Parse(hdnStatusID.Value)); }
            set
            {
                if (value == 0) hdnStatusID.Value = string.Empty;
                else hdnStatusID.Value = value.ToString();
            }
        }

        public bool IsAuthorized
        {
            // Empty reads as false; otherwise bool.Parse reads the 'True' or 'False' text written
            // by the setter.
            get { return (hdnIsAuthorized.Value.Equals(string.Empty) ? false : bool.Parse(hdnIsAuthorized.Value)); }
            set { hdnIsAuthorized.Value = value.ToString(); }
        }

        public bool IsRead
        {
            // Same pattern as IsAuthorized. The action handlers set it to false before each save,
            // and btnSaveRequisition_Click does so only for a requisition that has no ID yet.
            get { return (hdnIsRead.Value.Equals(string.Empty) ? false : bool.Parse(hdnIsRead.Value)); }
            set { hdnIsRead.Value = value.ToString(); }
        }

        public bool GetSentItems
        {
            // Read from session and parsed from its string form; lnkInbox_Click and lnkSent_Click
            // set it, and it drives column headers, inbox icons and the read-only layout in
            // BindRequisitionInformation.
            get { return bool.Parse(GetSessionValue(GET_SENT_ITEMS).ToString()); }
            set { AddSessionValue(GET_SENT_ITEMS, value); }
        }

        /// <summary>
        /// True when the first radio option is selected; ClearControls and the reset path unselect
        /// both options.
        /// </summary>
        public bool GetApprovers { get { return radSelectedOptions.Items[0].Selected; } }

        public bool IsUpdateComments
        {
            // False when unset. Set true before each UpdateComments raise and false when a
            // requisition is opened from the list.
            get { return (hdnIsUpdateComments.Value.Equals(string.Empty) ? false : bool.Parse(hdnIsUpdateComments.Value)); }
            set { hdnIsUpdateComments.Value = value.ToString(); }
        }

        public bool IsRH
        {
            // No empty fallback: the hidden field must already hold 'True' or 'False' when
            // BindRequisitionInformation or btnAuthorizeRequisition_Click reads it.
            get { return bool.Parse(hdnIsRH.Value); }
            set { hdnIsRH.Value = value.ToString(); }
        }

        public bool IsApprover
        {
            // Same strict parse as IsRH; the field must hold a boolean string by the time it is
            // read.
            get { return bool.Parse(hdnIsApprover.Value); }
            set { hdnIsApprover.Value = value.ToString(); }
        }

        public bool AllRequisitions { get { return chkFullFilter.Checked; } }

        public bool IsResetRequisition
        {
            // True only around the save in btnResetRequisition_Click; ClearControls empties the
            // field and it then reads false.
            get { if (hdnIsReset.Value.Equals(string.Empty)) return false; else return bool.Parse(hdnIsReset.Value); }
            set { hdnIsReset.Value = value.ToString(); }
        }

        /// <summary>
        /// Status filters: each checkbox yields its status code or null. The pending box turns on
        /// both 1 and 2, unapproved gives 4, approved gives 3, matching the labels in
        /// gdvRequisitions_RowDataBound.
        /// </summary>
        public int? RequisitionActives { get { return (chkPendingFilter.Checked == false ? (int?)null : 1); } }

        public int? RequisitionAuthorized { get { return (chkPendingFilter.Checked == false ? (int?)null : 2); } }

        public int? RequisitionRejected { get { return (chkUnapprovedFilter.Checked == false ? (int?)null : 4); } }

        public int? RequisitionCreated { get { return (chkApprovedFilter.Checked == false ? (int?)null : 3); } }
        
        public string Benefits
        {
            get { return txtBenefits.Text; }
            set { txtBenefits.Text = value; }
        }

        public string Salary
        {
            // The two salary boxes travel as one string 'first|second', e.g. '1000|1500'. The
            // setter clears both on an empty string and otherwise expects that two-part form.
            get { return (txtSalary.Text + '|' + txtSecondSalary.Text); }
            set
            {
                if (value.Equals(string.Empty))
                {
                    txtSalary.Text = string.Empty;
                    txtSecondSalary.Text = string.Empty;
                }
                else
                {
                    txtSalary.Text = value.Split('|')[0];
                    txtSecondSalary.Text = value.Split('|')[1];
                }
            }
        }

        public string Requirements
        {
            get { return txtRequirements.Text; }
            set { txtRequirements.Text = value; }
        }

        public string Justification
        {
            get { return txtJustification.Text; }
            set { txtJustification.Text = value; }
        }

        public string CurrentComment
        {
            get { return txtComments.Text; }
            set { txtComments.Text = value; }
        }

        public string JobPositionName
        {
            get { return txtJobPositionName.Text; }
            set { txtJobPositionName.Text = value; }
        }

        public DateTime EndDate
        {
            // Parsed with the exact dd/MM/yyyy pattern that every writer in this class uses; other
            // text in the box fails to parse.
            get { return DateTime.ParseExact(txtEndDate.Text, "dd/MM/yyyy", null); }
            set { txtEndDate.Text = value.ToString("dd/MM/yyyy"); }
        }

        public int VacancyHeadID
        {
            // Set to the creator ID in BindRequisitionInformation; the getter needs the hidden
            // field to hold a number.
            get { return int.Parse(hdnHeadVacancyID.Value); }
            set { hdnHeadVacancyID.Value = value.ToString(); }
        }

        public bool AllRecruiters { get { return chkGetAllRecruiters.Checked; } }

        public bool AllInterviewers { get { return chkAllInterviewers.Checked; } }

        public string InterviewersListForSave
        {
            // Filled only just before UpdateActivationProcess is raised; empty at any other point
            // in a request.
            get { return strInterviewersForSave; }
            set { strInterviewersForSave = value; }
        }

        public string RecruitersListForSave
        {
            get { return strRecruitersWorkplacesForSave; }
            set { strRecruitersWorkplacesForSave = value; }
        }

        /// <summary>
        /// Exposes the page's KeyCode, the same value passed to MailUtils.
        /// </summary>
        public string EncryptionKey { get { return this.KeyCode; } }

        #endregion

        #region Data Binding

        /// <summary>
        /// Binds the comments.
        /// </summary>
        /// <param name="data">The data.</param>
        public void BindComments(DataTable data)
        {
            // Stores the row count in a hidden field and appends it to the comments link, so three
            // rows turn 'Comentarios' into 'Comentarios (3)'. The append relies on
            // BindRequisitionInformation or ClearControls having reset that text earlier in the
            // request. With no rows the link is hidden.
            dtlComments.DataSource = data;
            dtlComments.DataBind();
            hdnCommentsCounter.Value = data.Rows.Count.ToString();

            if (data.Rows.Count > 0)
            {
                hplHideComments.Text += " (" + data.Rows.Count.ToString() + ")";
            }
            else hplHideComments.Visible = false;
        }

        /// <summary>
        /// Binds the requisitions.
        /// </summary>
        /// <param name="data">The data.</param>
        public void BindRequisitions(DataTable data)
        {
            // Column 2 names the other party: 'Remitente' in sent mode, 'Destinatario' in inbox
            // mode.
            gdvRequisitions.DataSource = data;
            gdvRequisitions.DataBind();

            if (GetSentItems) gdvRequisitions.Columns[2].HeaderText = "Remitente";
            else gdvRequisitions.Columns[2].HeaderText = "Destinatario";
        }

        /// <summary>
        /// Binds the requisition flow.
        /// </summary>
        /// <param name="data">The data.</param>
        public void BindRequisitionFlow(DataTable data)
        {
            gdvRequisitionFlow.DataSource = data;
            gdvRequisitionFlow.DataBind();
        }

        /// <summary>
        /// Binds the requisition information.
        /// </summary>
        /// <param name="data">The data.</param>
        public void BindRequisitionInformation(DataTable data)
        {
            // Loads the first row into the form and decides which actions the current user gets;
            // an empty table changes nothing. The ID, job position, creator and count columns are
            // cast straight to int, so they must arrive as int values. id_persona_crea fills both
            // VacancyHeadID and BegginerID.
            if (data.Rows.Count > 0)
            {
                bool isRead = bool.Parse(data.Rows[0]["bit_leido"].ToString());
                int receiverID = int.Parse(data.Rows[0]["id_persona_destinatario"].ToString());
                lblRequisitionTitle.Text = "Requisición ";
                lblRequisition.Text = data.Rows[0]["id_requisicion"].ToString();
                RequisitionID = (int)data.Rows[0]["id_requisicion"];
                JobPositionID = (int)data.Rows[0]["id_puesto"];
                JobPositionName = data.Rows[0]["puesto"].ToString();
                VacancyHeadID = (int)data.Rows[0]["id_persona_crea"];
                EndDate = System.DateTime.Parse(data.Rows[0]["fecha_meta"].ToString());
                NumberOfResources = (int)data.Rows[0]["no_recursos"];
                RecruitmentTypeID = (data.Rows[0]["id_tipo_contratacion"] == DBNull.Value ? 0 : (int)data.Rows[0]["id_tipo_contratacion"]);
                Salary = data.Rows[0]["sueldo"].ToString();
                Justification = data.Rows[0]["justificacion"].ToString();
                Requirements = data.Rows[0]["requerimientos"].ToString();
                Benefits = data.Rows[0]["prestaciones"].ToString();
                CurrentStatusID = (int)data.Rows[0]["id_estatus"];
                BegginerID = (int)data.Rows[0]["id_persona_crea"];
                hplHideComments.Visible = true;
                hplHideComments.Text = "Comentarios";

                // Sent view: the sender can only look, so saving, authorizing, cancelling,
                // choosing a receiver and new comments are hidden and the receiver label shows
                // instead.
                if (GetSentItems)
                {
                    btnSaveRequisition.Visible = false;
                    btnAuthorizeRequisition.Visible = false;
                    pnlReceivers.Visible = false;
                    lblReceiverPerson.Visible = true;
                    btnCancelRequisition.Visible = false;
                    txtComments.Visible = false;
                    lblComments.Visible = false;
                }
                else
                {
                    rfvSelectedOptions.Enabled=true;
                    // Status 1 or 2: the user may act when the requisition is unread or they are
                    // its receiver. HR users (IsRH) pick no receiver, since their authorize button
                    // opens the vacancy wizard instead. The required-option validator is switched
                    // off for these actions.
                    if (CurrentStatusID == 1 || CurrentStatusID == 2)
                    {
                        if (!isRead || CurrentIdentity.Id_Persona == receiverID)
                        {
                            btnAuthorizeRequisition.Visible = true;
                            btnSaveRequisition.Visible = false;
                            btnCancelRequisition.Visible = true;
                            txtComments.Visible = true;
                            lblComments.Visible = true;
                            lblAssignTo.Visible = true;
                            if (IsRH)
                            {
                                pnlReceivers.Visible = false;
                                lblAssignTo.Visible = false;
                            }
                            else
                            {
                                pnlReceivers.Visible = true;
                                lblAssignTo.Visible = true;
                            }
                            rfvSelectedOptions.Enabled = false;
                        }
                        else
                        {
                            // Read and addressed to someone else: every action and both receiver
                            // labels are hidden.
                            btnSaveRequisition.Visible = false;
                            btnAuthorizeRequisition.Visible = false;
                            pnlReceivers.Visible = false;
                            lblReceiverPerson.Visible = true;
                            btnCancelRequisition.Visible = false;
                            txtComments.Visible = false;
                            lblComments.Visible = false;
                            lblAssignTo.Visible = false;
                            lblReceiverPerson.Visible = false;
                        }
                    }           
                    else if(CurrentStatusID ==4)
                    {
                        // Status 4 keeps the form closed; an unread requisition, or one whose
                        // receiver is the current user, gets only the restart button, which turns
                        // the data into a new requisition.
                        btnSaveRequisition.Visible = false;
                        btnAuthorizeRequisition.Visible = false;
                        pnlReceivers.Visible = false;
                        lblReceiverPerson.Visible = true;
                        btnCancelRequisition.Visible = false;
                        txtComments.Visible = false;
                        lblComments.Visible = false;
                        lblAssignTo.Visible = false;
                        lblReceiverPerson.Visible = false;
                        //Recommissioning Requisition
                        if (!isRead || CurrentIdentity.Id_Persona == receiverID)
                        {
                            btnResetRequisition.Visible = true;                            
                            rfvSelectedOptions.Enabled = false;
                        }                        
                    }


                }

                // Any loaded requisition shows the flow link and makes the form read-only.
                lnkShowRequisitionFlow.Visible = true;
                SetControlsEnable(false, true);
            }
        }

        /// <summary>
        /// Binds the person types.
        /// </summary>
        /// <param name="data">The data.</param>
        public void BindPersonTypes(Dictionary<string, string> data)
        {
            // Fills and shows the receiver list; from then on ReceiverPersonID can return a value
            // instead of null.
            SetDictionaryInList(ddlPersonTypes, data, SelectionOptions.Seleccione);
            ddlPersonTypes.Visible = true;
        }

        /// <summary>
        /// Binds the recruitment types.
        /// </summary>
        /// <param name="data">The data.</param>
        public void BindRecruitmentTypes(Dictionary<string, string> data)
        {
            SetDictionaryInList(ddlRecruitmentTypes, data, SelectionOptions.Seleccione);
        }

        /// <summary>
        /// Binds the recruiters.
        /// </summary>
        /// <param name="data">The data.</param>
        public void BindRecruiters(Dictionary<string, string> data)
        {
            // Recruiter and interviewer lists feed the wizard's add buttons, whose selected value
            // and text become rows of the session tables.
            SetDictionaryInList(ddlRecruiters, data, SelectionOptions.Seleccione);
        }

        /// <summary>
        /// Binds the interviewers.
        /// </summary>
        /// <param name="data">The data.</param>
        public void BindInterviewers(Dictionary<string, string> data)
        {
            SetDictionaryInList(ddlInterviewers, data, SelectionOptions.Seleccione);
        }

        /// <summary>
        /// Binds the interviews.
        /// </summary>
        /// <param name="data">The data.</param>
        public void LoadInterviews(object data)
        {
            // Called again from the paging and refresh handlers through the presenter's
            // LoadInterviews.
            dtgInterviews.DataSource = data;
            dtgInterviews.DataBind();
        }

        #region Warnings For People
        /// <summary>
        /// Binds the candidatos por vencer.
        /// </summary>
        /// <param name="data">The data.</param>
        public void BindCandidatosPorVencer(DataTable data)
        {
            DataTable dt = data;
            // Adds a 'seleccionado' boolean column defaulting to false to the passed table itself,
            // since dt refers to the same object, so every row starts unselected.
            DataColumn dc = new DataColumn("seleccionado", typeof(bool));
            dc.DefaultValue = false;
            data.Columns.Add(dc);

            gvCandidatosPorVencer.DataSource = data;
            gvCandidatosPorVencer.DataBind();
            // Each warning binder shows its row count in a label and reveals its block with
            // display:block; btnSaveNotifications_Click hides all of these blocks again before
            // reloading.
            lblToOverCome.Text = data.Rows.Count.ToString();
            CandidatosPorVencer.Attributes.Add("style", "display:block; margin-bottom: 5px");
        }

        /// <summary>
        /// Binds the candidatos vencidos.
        /// </summary>
        /// <param name="data">The data.</param>
        public void BindCandidatosVencidos(DataTable data)
        {
            // Same pattern as BindCandidatosPorVencer, without the extra selection column.
            gvCandidatosVencidos.DataSource = data;
            gvCandidatosVencidos.DataBind();
            lblDefeatedCounter.Text = data.Rows.Count.ToString();
            CandidatosVencidos.Attributes.Add("style", "display:block; margin-bottom: 5px");
        }

        /// <summary>
        /// Binds the candidatos en proceso.
        /// </summary>
        /// <param name="data">The data.</param>
        public void BindCandidatosEnProceso(DataTable data)
        {
            gvCandidatosEnProceso.DataSource = data;
            gvCandidatosEnProceso.DataBind();
            lblInProcess.Text = data.Rows.Count.ToString();
            CandidatosEnProceso.Attributes.Add("style", "display:block; margin-bottom: 5px");
        }

        /// <summary>
        /// Binds the vacantes por vencer.
        /// </summary>
        /// <param name="data">The data.</param>
        public void BindVacantesPorVencer(DataTable data)
        {
            // The vacancies block shown here is the same one ConfigurePage hides through Visible
            // when ProductLite is set.
            gvVacantesPorVencer.DataSource = data;
            gvVacantesPorVencer.DataBind();
            lblVacanciesToOver.Text = data.Rows.Count.ToString();
            VacantesPorVencer.Attributes.Add("style", "display:block; margin-bottom: 5px");
        }

        /// <summary>
        /// Binds the documentos por vencer.
        /// </summary>
        /// <param name="data">The data.</param>
        public void BindDocumentosPorVencer(DataTable data)
        {
            gvDocumentos.DataSource = data;
            gvDocumentos.DataBind();
            lblDocuments.Text = data.Rows.Count.ToString();
            DocumentosPorVencer.Attributes.Add("style", "display:block; margin-bottom: 5px");
        }

        /// <summary>
        /// Binds the contrataciones recientes.
        /// </summary>
        /// <param name="data">The data.</param>
        public void BindContratacionesRecientes(DataTable data)
        {
            gvConratacionesRecientes.DataSource = data;
            gvConratacionesRecientes.DataBind();
            lblHiredCount.Text = data.Rows.Count.ToString();
            ContratacionesRecientes.Attributes.Add("style", "display:block; margin-bottom: 5px");
        }


        #endregion

        /// <summary>
        /// Binds the recommended courses.
        /// </summary>
        /// <param name="data">The data.</param>
        public void BindRecommendedCourses(DataTable data)
        {
            gdvCourses.DataSource = data;
            gdvCourses.DataBind();
            lblCourses.Text = data.Rows.Count.ToString();
            CursosRecomendados.Attributes.Add("style", "display:block; margin-bottom: 5px");
        }

        /// <summary>
        /// Binds the shared documents.
        /// </summary>
        /// <param name="data">The data.</param>
        public void BindSharedDocuments(int data)
        {
            // The shared-documents block is revealed only when the passed number is 0; any other
            // value leaves its style untouched.
            if (data == 0) divSharedDocuments.Attributes.Add("style", "display:block; margin-bottom: 5px");
        }

        #endregion

        #region Visibility

        /// <summary>
        /// Binds the menu options.
        /// </summary>
        /// <param name="data">The data.</param>
        public void BindMenuOptions(Dictionary<string, string> data)
        {
            // Each key names a control inside pnlMenuContainer, and each value is a boolean string
            // such as 'True' that sets that control's visibility.
            foreach (var option in data)
                pnlMenuContainer.FindControl(option.Key).Visible = bool.Parse(option.Value);
        }


        /// <summary>
        /// Hides the warnings title.
        /// </summary>
        public void HideWarningsTitle()
        {
            // Hides the warnings column in the browser through a startup script. The key is the
            // page's UniqueID, so ScriptManager ignores a second registration of the same key and
            // type in one request.
            string Script = "document.getElementById('" + DashboardColumn_Avisos.ClientID + "').setAttribute('style', 'display:none');";

            ScriptManager.RegisterStartupScript(this, typeof(Page), this.UniqueID, Script, true);
        }

        #endregion

        #endregion

        #region Events

        #region Delegate declaration

        /// <summary>
        /// When a User click on Save Requisition button.
        /// </summary>
        public event SaveHandler SaveRequisition;
        /// <summary>
        /// Raised with no arguments, so handlers read the current values through this view's
        /// properties; every raise depends on the properties being set first, as the handlers below
        /// do.
        /// </summary>
        public event SaveHandler UpdateComments;

        /// <summary>
        /// SearchRequisitionByID is raised in OnCommand right after RequisitionID is stored, so the
        /// ID is available to the handler.
        /// </summary>
        public event SearchHandler SearchRequisitions;
        public event SearchHandler SearchReceivers;
        public event SearchHandler SearchRequisitionByID;

        /// <summary>
        /// Raised by btnActivateProcess_Click only after both save lists are built.
        /// </summary>
        public event VacancySaveHandler UpdateActivationProcess;

        /// <summary>
        /// Raised when the wizard needs its recruiter or interviewer list and again when the
        /// corresponding all-checkbox changes.
        /// </summary>
        public event InterviewersSearchHandler SearchInterviewers;
        public event RecruitersSearchHandler SearchRecruiters;

        #endregion

        #region Common Events
        protected void Page_Load(object sender, EventArgs e)
        {
            // The order matters: SecObj first, then user-control context, then the presenter, then
            // ConfigurePage, whose role settings are applied last in the Load phase.
            SecObj = new SecurityController();

            if (!IsPostBack)
            {
                // First load only: show all requisitions, label column 2 'Remitente' and load the
                // notification settings.
                chkFullFilter.Checked = true;
                gdvRequisitions.Columns[2].HeaderText = "Remitente";
                ctrlNotifications.LoadNotifications();
            }

            DivEntrevista.Visible = ShowInterview;
            DivRequisiciones.Visible = ShowRequisition;

            // User controls get company and user context on every request before the presenter is
            // built; personalInformationControl takes its vacancy ID from EventsControl.
            jobPositionSearch.CurrentCompany = CurrentCompanyConfiguration;
            jobPositionSearch.CurrentUser = CurrentIdentity;

            EventsControl.CurrentCompany = CurrentCompanyConfiguration;
            EventsControl.CurrentUser = CurrentIdentity;

            personalInformationControl.VacancyID = EventsControl.VacancyID;

            // The presenter receives IsPostBack so it can tell first loads from postbacks.
            objPresenter = new Dashboard_SPresenter((IDashboard_SView)this, IsPostBack);
            objPresenter.Initialize();
            if (SecObj.ProductLite) pnlMenuAddVacant.Visible = false;
            ConfigurePage();

            if (!IsPostBack)
            {
                // On first load the password validity check returns a pair: element 0 a boolean
                // string, element 1 a message. A false result opens the change-password modal
                // showing that message.
                string[] resultado = SecObj.ValidateVigencyPassword(CurrentCompanyConfiguration.CompanyID, CurrentCredentials.UserID);

                if (!System.Convert.ToBoolean(resultado[0]) && resultado[0] != string.Empty)
                {
                    lblValidateLogin.Text = resultado[1];
                    modalChangePass.Show();
                }
            }
        }
        
        protected void btnSaveNewPass_Click(object sender, EventArgs e)
        {
            // Saves the typed password for the current user with false as the third argument,
            // closes the modal and confirms with an alert.
            SecObj.SaveNewPassword(CurrentCredentials.UserID, txtNewPass.Text, false);
            modalChangePass.Hide();
            ScriptManager.RegisterStartupScript(this, this.GetType(), "scr", "alert('La contraseña ha sido actualizada exitosamente.');", true);
        }

        /// <summary>
        /// Handles the Click event of the lnkAddCandidate control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void lnkAddCandidate_Click(object sender, EventArgs e)
        {
            // ActionType 0 opens the person control for a new entry from the dashboard;
            // btnFindPerson_Click uses 1 after a name search, and ShowAddPersonControl is the
            // non-dashboard variant.
            personalInformationControl.ActionType = 0;
            personalInformationControl.LoadInterview();
            personalInformationControl.SetAtribute(true);
            personalInformationControl.FromDashboard = true;
            mpeAddPerson.Show();
        }

        /// <summary>
        /// Handles the Click event of the btnFindPerson control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnFindPerson_Click(object sender, EventArgs e)
        {
            personalInformationControl.NameToSearch = txtFindPerson.Text;
            personalInformationControl.SearchPersonByName();
            personalInformationControl.ActionType = 1;
            mpeAddPerson.Show();
        }

        protected void OnCommandAvisos(object sender, CommandEventArgs e)
        {
            // Single-row commands take the ID from CommandArgument. The ...SELECCIONADOS commands
            // take pipe-joined IDs from a hidden field, then clear it and its SelectAll companion
            // so the next postback starts with no selection. After any command, unknown ones
            // included, the warnings are reloaded.
            switch (e.CommandName)
            {
                case "RECORDAR":
                    RecordarEvaluacion(e.CommandArgument.ToString());
                    break;
                case "RECORDARSELECCIONADOS":
                    // Only the candidates-to-expire grid has a bulk reminder, read from its own
                    // hidden selection field.
                    RecordarEvaluacion(hdnCandidatosPorVencerSelect.Value);
                    hdnCandidatosPorVencerSelect.Value = "";
                    hdnCandidatosPorVencerSelectAll.Value = "";
                    break;
                case "DESCARTAR":
                    DescartarProceso(e.CommandArgument.ToString());
                    break;
                case "DESCARTARSELECCIONADOS":
                    // The expired and in-process grids share the discard and pool actions but keep
                    // separate hidden selection fields.
                    DescartarProceso(hdnCandidatosVencidosSelect.Value);
                    hdnCandidatosVencidosSelect.Value = "";
                    hdnCandidatosVencidosSelectAll.Value = "";
                    break;
                case "DESCARTARPROCSELECCIONADOS":
                    DescartarProceso(hdnCandidatosEnProcesoSelect.Value);
                    hdnCandidatosEnProcesoSelect.Value = "";
                    hdnCandidatosEnProcesoSelectAll.Value = "";
                    break;
                case "ENBOLSA":
                    MandarABolsa(e.CommandArgument.ToString());
                    break;
                case "ENBOLSASELECCIONADOS":
                    MandarABolsa(hdnCandidatosVencidosSelect.Value);
                    hdnCandidatosVencidosSelect.Value = "";
                    hdnCandidatosVencidosSelectAll.Value = "";
                    break;
                case "ENBOLSAPROCSELECCIONADOS":
                    MandarABolsa(hdnCandidatosEnProcesoSelect.Value);
                    hdnCandidatosEnProcesoSelect.Value = "";
                    hdnCandidatosEnProcesoSelectAll.Value = "";
                    break;
                case "REACTIVAR":
                    ReactivarUsuario(e.CommandArgument.ToString());
                    break;
                case "REACTIVARSELECCIONADOS":
                    ReactivarUsuario(hdnCandidatosVencidosSelect.Value);
                    hdnCandidatosVencidosSelect.Value = "";
                    hdnCandidatosVencidosSelectAll.Value = "";
                    break;
                case "CONCLUIR":
                    ConcluirVacante(e.CommandArgument.ToString());
                    break;
                case "CONCLUIRSELECCIONADOS":
                    ConcluirVacante(hdnVacantesPorVencerSelect.Value);
                    hdnVacantesPorVencerSelect.Value = "";
                    hdnVacantesPorVencerSelectAll.Value = "";
                    break;
                case "CANCELAR":
                    CancelarVacante(e.CommandArgument.ToString());
                    break;
                case "CANCELARSELECCIONADOS":
                    CancelarVacante(hdnVacantesPorVencerSelect.Value);
                    hdnVacantesPorVencerSelect.Value = "";
                    hdnVacantesPorVencerSelectAll.Value = "";
                    break;
                case "DESACTIVAR":
                    DesactivarDocumento(e.CommandArgument.ToString());
                    break;
                case "DESACTIVARSELECCIONADOS":
                    DesactivarDocumento(hdnDocumentosSelect.Value);
                    hdnDocumentosSelect.Value = "";
                    hdnDocumentosSelectAll.Value = "";
                    break;
                case "VER":
                    // The argument is 'personID|personProcessID'; the two parts go into the query
                    // string in reverse order of names.
                    String[] split = e.CommandArgument.ToString().Split('|');
                    Response.Redirect("../CandidatesManagement/Candidate_Personal_Information.aspx?PersonProcessID=" + split[1] + "&PersonID=" + split[0]);
                    break;
                case "ANULAR":
                    AnularEntrevista(int.Parse(e.CommandArgument.ToString()));
                    break;
                case "ESCONDER":
                    // Hiding is refused with an alert when SePuedeEsconder returns false; the ID
                    // is parsed again for each call.
                    Boolean canHide = objPresenter.SePuedeEsconder(int.Parse(e.CommandArgument.ToString()));
                    if (canHide)
                    {
                        EsconderEntrevista(int.Parse(e.CommandArgument.ToString()));
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "scr", "alert('La entrevista no se puede esconder. La entrevista esta en proceso.');", true);
                    }
                    break;
                default:
                    break;
            }
            
            //show warnings...
            objPresenter.LoadWarnings();
        }

        #region dtgLists

        /// <summary>
        /// Handles the PageIndexChanging event of the dtgInterviews control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewPageEventArgs"/> instance containing the event data.</param>
        protected void dtgInterviews_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // A GridView bound in code needs the new page index set and its data bound again; the
            // presenter reloads the interviews for the new page.
            dtgInterviews.PageIndex = e.NewPageIndex;
            objPresenter.LoadInterviews();
        }

        #region Warnings For People

        /// <summary>
        /// Handles the PageIndexChanging event of the gvCandidatosPorVencer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewPageEventArgs"/> instance containing the event data.</param>
        protected void gvCandidatosPorVencer_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Same paging pattern; the presenter's loadPersonasPorVencer fetches the list again
            // for the new page.
            gvCandidatosPorVencer.PageIndex = e.NewPageIndex;
            objPresenter.loadPersonasPorVencer();
        }

        /// <summary>
        /// Handles the PageIndexChanging event of the gvCandidatosVencidos control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewPageEventArgs"/> instance containing the event data.</param>
        protected void gvCandidatosVencidos_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Same paging pattern for expired candidates.
            gvCandidatosVencidos.PageIndex = e.NewPageIndex;
            objPresenter.loadPersonasVencidas();
        }

        /// <summary>
        /// Handles the PageIndexChanging event of the gvConratacionesRecientes control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewPageEventArgs"/> instance containing the event data.</param>
        protected void gvConratacionesRecientes_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Same paging pattern for recent hires.
            gvConratacionesRecientes.PageIndex = e.NewPageIndex;
            objPresenter.loadContratacionesRecientes();
        }

        /// <summary>
        /// Handles the PageIndexChanging event of the gvCandidatosEnProceso control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewPageEventArgs"/> instance containing the event data.</param>
        protected void gvCandidatosEnProceso_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Same paging pattern for candidates in process.
            gvCandidatosEnProceso.PageIndex = e.NewPageIndex;
            objPresenter.loadPersonasEnProceso();
        }
        /// <summary>
        /// Handles the PageIndexChanging event of the gvVacantesPorVencer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewPageEventArgs"/> instance containing the event data.</param>
        protected void gvVacantesPorVencer_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Same paging pattern for vacancies about to expire.
            gvVacantesPorVencer.PageIndex = e.NewPageIndex;
            objPresenter.loadVacantesPorVencer();
        }



        #endregion

        /// <summary>
        /// Handles the PageIndexChanging event of the gdvCourses control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewPageEventArgs"/> instance containing the event data.</param>
        protected void gdvCourses_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Same paging pattern for recommended courses.
            gdvCourses.PageIndex = e.NewPageIndex;
            objPresenter.LoadRecommendedCourses();
        }
        #endregion

        #region Request Events

        /// <summary>
        /// Handles the Click event of the btnShowAddPersonControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnShowAddPersonControl_Click(object sender, EventArgs e)
        {
            ShowAddPersonControl();
        }

        /// <summary>
        /// Shows the add person control.
        /// </summary>
        private void ShowAddPersonControl()
        {
            // Add-person path used by btnShowAddPersonControl_Click: like lnkAddCandidate_Click,
            // but with FromDashboard false and SetRblProcess instead of SetAtribute.
            personalInformationControl.ActionType = 0;
            personalInformationControl.LoadInterview();
            personalInformationControl.SetRblProcess();            
            personalInformationControl.FromDashboard = false;            
            mpeAddPerson.Show();
        }

        /// <summary>
        /// Handles the Click event of the btnSaveNotifications control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnSaveNotifications_Click(object sender, EventArgs e)
        {
            // Saves the notification settings, hides every warning block, then reloads the
            // warnings; each Bind method called during that reload sets its own block back to
            // display:block.
            ctrlNotifications.SaveNotifications();
            CandidatosPorVencer.Attributes.Add("style", "display: none");
            CandidatosVencidos.Attributes.Add("style", "display: none");
            CandidatosEnProceso.Attributes.Add("style", "display: none");
            VacantesPorVencer.Attributes.Add("style", "display: none");
            DocumentosPorVencer.Attributes.Add("style", "display: none");
            divSharedDocuments.Attributes.Add("style", "display: none");
            ContratacionesRecientes.Attributes.Add("style", "display: none");
            objPresenter.LoadWarnings();
        }

        /// <summary>
        /// Handles the RowDataBound event of the dtgVacants control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewRowEventArgs"/> instance containing the event data.</param>
        protected void dtgVacants_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // The job link target depends on the user's role on the vacancy, checked in this
            // order: general responsible ('OK') goes to the vacancy details, vacancy head to the
            // own-vacancies page, recruiter to the candidates page with vacancy and recruiter IDs.
            // With no 'OK' flag the link gets no target.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                string id_vacante = DataBinder.Eval(e.Row.DataItem, "id_vacante").ToString();
                string general = DataBinder.Eval(e.Row.DataItem, "responsable_general").ToString();
                string jefe_vacante = DataBinder.Eval(e.Row.DataItem, "jefe_vacante").ToString();
                string reclutador = DataBinder.Eval(e.Row.DataItem, "reclutador").ToString();
                string recruiterId = DataBinder.Eval(e.Row.DataItem, "id_reclutador").ToString();

                HyperLink puesto = (HyperLink)e.Row.FindControl("hplJobPositionName");
                if (puesto != null)
                {
                    puesto.CssClass = "regular-gridview-labellink cursor-pointer";

                    if (general.Equals("OK"))
                        puesto.NavigateUrl = "~/ProcessTracking/TrackingManagement/VacancyInformation.aspx?VacancyID=" + id_vacante;
                    else if (jefe_vacante.Equals("OK"))
                        puesto.NavigateUrl = "~/ProcessTracking/TrackingManagement/MyVacancies.aspx";
                    else if (reclutador.Equals("OK"))
                        puesto.NavigateUrl = "~/ProcessTracking/CandidatesManagement/Candidates.aspx?VacantID=" + id_vacante + "&RecruiterID=" + recruiterId;
                }
            }
        }

        /// <summary>
        /// Shows the menu node.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns></returns>
        protected bool ShowMenuNode(SiteMapNode node)
        {
            // The 'Tracking' node is always shown. Any other node is checked against security by
            // the last segment of its key without a '#' part, so a key 'a/b/Page.aspx#x' checks
            // 'Page.aspx'.
            if (node.Title != "Tracking")
            {
                string[] keyParts = node.Key.Split('/');
                string objectKey;
                if (keyParts[keyParts.Length - 1].Contains("#"))
                {
                    objectKey = keyParts[keyParts.Length - 1].Split('#')[0];
                }
                else
                {
                    objectKey = keyParts[keyParts.Length - 1];
                }
                SecurityWebControl securityControl = new SecurityManager.Security.SecurityWebControl();
                return securityControl.ValidateSecurityActions(objectKey, this.Page);
            }
            else return true;
        }

        /// <summary>
        /// Handles the Click event of the btnRefreshInterviews control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnRefreshInterviews_Click(object sender, EventArgs e)
        {
            // Reloads the interview grid on demand through the presenter.
            objPresenter.LoadInterviews();
        }

        #region View Documents

        /// <summary>
        /// Handles the Click event of the lnkVerDocumentos control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void lnkVerDocumentos_Click(object sender, EventArgs e)
        {
            // Marks shared documents through the presenter before leaving; Response.Redirect then
            // ends the request.
            UpdateNotificationDocuments();
            Response.Redirect("../TrackingManagement/SharedDocumentsView.aspx");
        }
        #endregion

        #endregion

        #region Requisition Events

        #region Change events

        protected void btnNewRequisition_Click(object sender, EventArgs e)
        {
            // Starts a blank, editable requisition form.
            ClearControls();
            SetControlsEnable(true, false);
        }        

        protected void imgAddJobPosition_Click(object sender, ImageClickEventArgs e)
        {
            // UseForEmployees is switched off and the positions are reloaded before the modal
            // opens and its elements load.
            jobPositionSearch.UseForEmployees = false;
            jobPositionSearch.ReloadJobPositions();
            modJobPosition.Show();
            jobPositionSearch.LoadElements();
        }

        #endregion

        #region "Resources Tab" events

        protected void btnCancelJobPosition_Click(object sender, EventArgs e)
        {
            // Copies the job position chosen in the search control into JobPositionID and
            // JobPositionName; with no selection the form keeps its current values.
            if (!jobPositionSearch.SelectedJobPositionID.Equals(string.Empty))
            {
                JobPositionID = int.Parse(jobPositionSearch.SelectedJobPositionID);
                JobPositionName = jobPositionSearch.SelectedJobPositionName;
            }
        }

        #endregion

        #region Requisition DataBinds

        protected void gdvRequisitions_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Per data row: the button shows the job name, the inbox icon reflects the read
                // flag in inbox mode only, and the status label text comes from id_estatus.
                Label lblStatus = (Label)e.Row.FindControl("lblStatus");               
                Image inbox = (Image)e.Row.FindControl("imgInbox");
                Button button = (Button)e.Row.FindControl("btnJobPositionName");

                string jobName = DataBinder.Eval(e.Row.DataItem, "puesto").ToString();
                int requisitionStatus = int.Parse(DataBinder.Eval(e.Row.DataItem, "id_estatus").ToString());
                int requisitionID = int.Parse(DataBinder.Eval(e.Row.DataItem, "id_requisicion").ToString());
                bool isRead = bool.Parse(DataBinder.Eval(e.Row.DataItem, "bit_leido").ToString());
                DateTime goalDate =DateTime.Parse(DataBinder.Eval(e.Row.DataItem, "fecha_meta").ToString());

                if (button != null)
                    button.Text = jobName;

                if (inbox != null)
                {
                    if (GetSentItems) inbox.Visible = false;
                    else
                    {
                        inbox.ImageUrl = (isRead ? "~/Resources/Images/read-mail.jpg" : "~/Resources/Images/new-mail.jpg");
                        inbox.Visible = true;
                    }
                }

                if (lblStatus != null)
                {
                    lblStatus.Visible = true;

                    switch (requisitionStatus)
                    {
                        case (1):
                            lblStatus.Text = "Pendiente";
                            break;
                        case (2):
                            // Status 2 shows 'Pendiente' when the read flag is set and
                            // 'Autorizada' otherwise.
                            if (isRead) lblStatus.Text = "Pendiente";
                            else lblStatus.Text = "Autorizada";
                            break;
                        case (3):
                            lblStatus.Text = "Creada";
                            break;
                        case (4):
                            lblStatus.Text = "Rechazada";
                            break;
                        default:
                            break;
                    }
                    if (requisitionStatus != 3)
                    {
                        // Everything but status 3 opens in the form with 'id/name' as argument,
                        // e.g. '42/<name>', and gets ' (VENCIDA)' appended once its goal date has
                        // passed. Status 3 has become a vacancy, so its button redirects instead.
                        button.CommandName = BIND_REQUISITIONS;
                        button.CommandArgument = requisitionID.ToString() + "/" + DataBinder.Eval(e.Row.DataItem, "nombre_persona").ToString();

                        if (goalDate < DateTime.Now)
                        {
                            lblStatus.Text += " (VENCIDA)";
                        }
                    }
                    else
                    {
                        button.CommandName = REDIRECT_TO_VACANCY;
                        button.CommandArgument = requisitionID.ToString();
                    }

                    
                }

            }
        }

        #endregion

        #region Filters

        protected void lnkInbox_Click(object sender, EventArgs e)
        {
            // The session switch changes before the search so BindRequisitions and the row binding
            // see the new mode.
            GetSentItems = false;            
            if (SearchRequisitions != null) SearchRequisitions();
        }

        protected void lnkSent_Click(object sender, EventArgs e)
        {
            GetSentItems = true;
            if (SearchRequisitions != null) SearchRequisitions();
        }

        protected void radSelectedOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the receiver-type radio asks for a fresh receiver list.
            if (SearchReceivers != null) SearchReceivers();
        }


        #endregion

        #region Action Events

        #region Common Action Events

        protected void btnSaveRequisition_Click(object sender, EventArgs e)
        {
            // Acts only when a save handler is attached. A requisition with no ID yet is saved
            // unread; typed comments are sent afterwards through UpdateComments. Then the form is
            // cleared, the list reloaded and both update panels refreshed so the partial postback
            // redraws them.
            if (SaveRequisition != null)
            {
                if (!RequisitionID.HasValue) IsRead = false;

                SaveRequisition();

                if (!CurrentComment.Equals(string.Empty))
                {
                    IsUpdateComments = true;
                    UpdateComments();
                }
                ExecuteScriptInUpdatePanel("alert('La requisición ha sido registrada.'); HideForm();");
                ClearControls();
                SearchRequisitions();
                udpRequisitions.Update();
                udpUpdatePanel.Update();
            }
        }

        protected void btnAuthorizeRequisition_Click(object sender, EventArgs e)
        {
            // Non-HR users forward the requisition: a receiver must be chosen, then it is saved
            // with status 2, authorized and unread for that receiver.
            if (!IsRH)
            {
                if (!ReceiverPersonID.HasValue)    
                     ExecuteScriptInUpdatePanel("ShowMessage('Debe asignar a una persona la requisición actual.')");
                else
                {
                    if (SaveRequisition != null)
                    {
                        CurrentStatusID = 2;
                        IsAuthorized = true;
                        IsRead = false;
                        SaveRequisition();

                        if (!CurrentComment.Equals(string.Empty))
                        {
                            IsUpdateComments = true;
                            UpdateComments();
                        }

                        SearchRequisitions();
                        divRequisitionForm.Visible = false;
                        ExecuteScriptInUpdatePanel("ShowMessage('La requisición ha sido actualizada.'); HideForm();");
                        udpUpdatePanel.Update();
                        udpRequisitions.Update();
                    }
                }
            }
            else
            {
                // HR users start the vacancy wizard at step 1 instead. The recruiter table is
                // created if session has none, the recruiter list is loaded, one workplaces entry
                // is made per resource, and the recruiter inputs are reset.
                btnAuthorizeRequisition.Visible = false;
                btnCancelRequisition.Visible = false;
                pnlAdditionalInformation.Visible = false;
                pnlVacancyWizard.Visible = true;
                pnlStep_1.Visible = true;
                btnAuthorizeRequisition.Visible = false;

                DataTable dtbRecruiters = new DataTable();
                if (GetSessionValue(RECRUITERS_DATA_SOURCE) == null)
                    RecruitersSourceBind(true);

                if (SearchRecruiters != null)
                    SearchRecruiters();

                SetSelectedWorkplaces();
                CleanRecruitersControls();
            }
        }

        protected void btnCancelRequisition_Click(object sender, EventArgs e)
        {
            if (SaveRequisition != null)
            {
                // Rejecting saves status 4, not authorized and unread. With status 4 set first,
                // ReceiverPersonID returns the creator, so a save handler reading it routes the
                // requisition back to them.
                CurrentStatusID = 4;
                IsAuthorized = false;
                IsRead = false;
                SaveRequisition();

                if (!CurrentComment.Equals(string.Empty))
                {
                    IsUpdateComments = true;
                    UpdateComments();
                }

                divRequisitionForm.Visible = false;
                SearchRequisitions();
                ExecuteScriptInUpdatePanel("ShowMessage('La requisición ha sido actualizada.'); HideForm();");
                udpRequisitions.Update();
                udpUpdatePanel.Update();
            }
        }

        #endregion

        protected void btnResetRequisition_Click(object sender, EventArgs e)
        {
            // The current ID is stored as the rejected one before RequisitionID is cleared below,
            // and IsResetRequisition is true only around this save. The form then becomes an
            // editable new requisition that keeps the old data, with status 1, no comments and
            // today's date.
            RejectedRequisitionID = RequisitionID.Value;
           
            if (SaveRequisition != null)
            {
                IsResetRequisition = true;
                SaveRequisition();
                IsResetRequisition = false;
            }

            RequisitionID = null;
            lnkShowRequisitionFlow.Visible = false;
            lblDate.Text = DateTime.Now.ToString("dd/MM/yyyy");
            dtlComments.DataSource = null;
            dtlComments.DataBind();
            SetControlsEnable(true, false);
            btnResetRequisition.Visible = false;
            btnSaveRequisition.Visible = true;
            lblRequisitionTitle.Text = "Requisición iniciada por";
            lblRequisition.Text = CurrentIdentity.UserName;
            lblRequisition.Font.Bold = false;
            pnlReceivers.Visible = true;
            radSelectedOptions.Items[0].Selected = false;
            radSelectedOptions.Items[1].Selected = false;
            rfvSelectedOptions.Enabled = true;
            lblComments.Visible = true;
            txtComments.Visible = true;
            hplHideComments.Visible = false;
            CurrentStatusID = 1;
        }


        protected void OnCommand(object sender, CommandEventArgs e)
        {
            switch (e.CommandName)
            {
                case (BIND_REQUISITIONS):
                    // The argument is 'id/name'. IsUpdateComments is turned off before
                    // SearchRequisitionByID, whose results come back through the Bind methods; in
                    // sent mode the text after the first '/' is shown as the recipient.
                    RequisitionID = int.Parse(e.CommandArgument.ToString().Split('/')[0]);
                    IsUpdateComments = false;
                    SearchRequisitionByID();
                    if (GetSentItems)
                    {
                        lblAssignTo.Text = "Enviado a";
                        lblReceiverPerson.Text = e.CommandArgument.ToString().Split('/')[1];
                    }
                    divRequisitionForm.Visible = true;
                    udpUpdatePanel.Update();
                    break;
                case (REDIRECT_TO_VACANCY):
                    Response.Redirect("~/ProcessTracking/TrackingManagement/MyVacancies.aspx");
                    break;
                case (DELETE_RECRUITER):

                    // Removes the recruiter row and returns its positions to the workplaces list:
                    // workplaces_counter new entries are added and all are renumbered. Deleting a
                    // recruiter with 2 positions while 3 remain gives 5 entries, '1' to '5'. The
                    // break leaves the loop right after the removal so enumeration never continues
                    // over the changed rows.
                    List<ListItem> removedPositions = new List<ListItem>();
                    DataTable dt = RecruitersDataSource.Copy();
                    string recruiterID = e.CommandArgument.ToString();
                    foreach (DataRow row in dt.Rows)
                    {
                        if (row[0].ToString() == recruiterID)
                        {
                            int counter = int.Parse(row[2].ToString());
                            for (int i = 0; i < counter; i++)
                                removedPositions.Add(new ListItem("", i.ToString()));
                            dt.Rows.Remove(row);
                            break;
                        }
                    }
                    RecruitersDataSource = dt.Copy();
                    foreach (ListItem item in removedPositions) ddlRecruiterWorkplaces.Items.Add(item);
                    SetWorkplacesSequency();
                    RecruitersDetailBind(RecruitersDataSource);
                    break;
                case (DELETE_INTERVIEWER):
                    // Same removal for an interviewer; there is no position list to restore.
                    dt = InterviewersDataSource.Copy();
                    foreach (DataRow row in dt.Rows)
                    {
                        if (row[0].ToString() == e.CommandArgument.ToString())
                        {
                            dt.Rows.Remove(row);
                            break;
                        }
                    }
                    InterviewersDataSource = dt.Copy();
                    InterviewersDetailBind(InterviewersDataSource);
                    break;
                default:
                    break;
            }
        }

        protected void chkGetAllRecruiters_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling the all-recruiters box raises SearchRecruiters again so the list can reload
            // with the new AllRecruiters value.
            if (SearchRecruiters != null) SearchRecruiters();
        }

        #region Step_1

        protected void btnAddResponsible_Click(object sender, EventArgs e)
        {
            // The recruiter period must lie inside the vacancy period. Begin cannot be before
            // today, end must fall after begin, and end cannot pass the goal date (EndDate).
            // Example: with the goal ten days out, begin today and end on the goal pass with
            // duration 10; an end one day past the goal fails.
            DateTime currentDate = DateTime.ParseExact(hdnCurrentDate.Value, "dd/MM/yyyy", null);
            DateTime beginDate = DateTime.ParseExact(txtStep1_BeginDate.Text, "dd/MM/yyyy", null);
            DateTime endDate = DateTime.ParseExact(txtStep1_EndDate.Text, "dd/MM/yyyy", null);
            TimeSpan duration = endDate - beginDate;
            int limit = duration.Days;
            if (beginDate >= currentDate && beginDate < EndDate && beginDate < endDate && endDate <= EndDate && endDate > currentDate && endDate > beginDate)
            {
                // An empty workplaces list means every position already has a recruiter.
                if (ddlRecruiterWorkplaces.Items.Count > 0)
                {
                    DataTable dt = new DataTable();
                    string workplace = string.Empty;
                    string recruiterID = ddlRecruiters.SelectedValue;
                    string name = ddlRecruiters.SelectedItem.Text;
                    string begin = txtStep1_BeginDate.Text.Trim();
                    string end = txtStep1_EndDate.Text.Trim();
                    string durationDays = limit.ToString();


                    if (!VerifyExistingElements(recruiterID, VacancyElements.Recruiters))
                    {
                        dt = RecruitersDataSource.Copy();
                        // The workplace count is read before UpdateRecruiterWorkplaces removes and
                        // relabels the entries; read afterwards it would be a different entry's
                        // label.
                        workplace = ddlRecruiterWorkplaces.SelectedItem.Text;
                        UpdateRecruiterWorkplaces();
                        // Row values follow the column order from RecruitersSourceBind; the copy
                        // is stored in session again so the added row persists.
                        dt.Rows.Add(recruiterID, name, workplace, begin, end, durationDays);
                        RecruitersDataSource = dt.Copy();
                        RecruitersDetailBind(RecruitersDataSource);
                        CleanRecruitersControls();
                    }
                    else ExecuteScriptInUpdatePanel("ShowMessage('El reclutador seleccionado ya existe');");
                }
                else ExecuteScriptInUpdatePanel("ShowMessage('No existen más plazas por asignar');");
            }
            else ExecuteScriptInUpdatePanel("ShowMessage('Periodo de Reclutador no válido, las fechas de inicio y meta de un reclutador deben estar dentro del periodo global de la vacante.');");
        }

        protected void btnNext_1_Click(object sender, EventArgs e)
        {
            // The grid's row count reflects the bound session recruiter table.
            if (dtgRecruiters.Rows.Count > 0)
            {
                pnlStep_1.Visible = false;
                pnlStep_2.Visible = true;
                if (SearchInterviewers != null) SearchInterviewers();

                if (GetSessionValue(INTERVIEWERS_DATA_SOURCE) == null) InterviewersSourceBind(true);
            }
            else ExecuteScriptInUpdatePanel("ShowMessage('Para continuar con la configuración de la Vacante, es necesario agregar por lo menos 1 reclutador.');");
        }

        #endregion

        #region Step_2
        protected void chkAllInterviewers_CheckedChanged(object sender, EventArgs e)
        {
            if (SearchInterviewers != null) SearchInterviewers();
        }

        protected void btnAddInterviewer_Click(object sender, EventArgs e)
        {
            // A duplicate interviewer ID is refused with a message.
            if (!VerifyExistingElements(ddlInterviewers.SelectedValue, VacancyElements.Interviewers))
            {
                DataTable dt = InterviewersDataSource.Copy();
                dt.Rows.Add(ddlInterviewers.SelectedValue, ddlInterviewers.SelectedItem.Text);
                InterviewersDataSource = dt.Copy();
                InterviewersDetailBind(InterviewersDataSource);
            }
            else ExecuteScriptInUpdatePanel("ShowMessage('El entrevistador seleccionado ya existe');");
        }

        protected void btnBack_1_Click(object sender, EventArgs e)
        {
            // Going back keeps both session tables; only the recruiter inputs are reset.
            pnlStep_1.Visible = true;
            pnlStep_2.Visible = false;
            CleanRecruitersControls();
        }

        protected void btnActivateProcess_Click(object sender, EventArgs e)
        {
            // The lists are built first because they read the session tables removed two steps
            // later; UpdateActivationProcess then finds them in InterviewersListForSave and
            // RecruitersListForSave.
            CreateInterviewersXML();
            CreateRecruitersWorkplacesXML();

            if (UpdateActivationProcess != null) UpdateActivationProcess();

            RemoveSessionValue(RECRUITERS_DATA_SOURCE);
            RemoveSessionValue(INTERVIEWERS_DATA_SOURCE);

            if (SaveRequisition != null)
            {
                // The requisition itself is then saved as status 3 with no receiver, authorized
                // and unread; from then on its row in the list redirects to the vacancies page.
                CurrentStatusID = 3;
                ReceiverPersonID = null;
                IsAuthorized = true;
                IsRead = false;                
                SaveRequisition();

                if (!CurrentComment.Equals(string.Empty))
                {
                    IsUpdateComments = true;
                    UpdateComments();
                }

                SearchRequisitions();
                divRequisitionForm.Visible = false;
                
                ExecuteScriptInUpdatePanel("ShowMessage('La requisición ha sido actualizada.'); ShowMessage('Se ha creado una nueva vacante.')");
                udpUpdatePanel.Update();
                udpRequisitions.Update();
            }
        }

        #endregion

        protected void chkFullFilter_CheckedChanged(object sender, EventArgs e)
        {
            // Checking 'all' clears the other filters so every status property returns null;
            // unchecking just searches again with whichever filters remain.
            if (chkFullFilter.Checked)
            {
                chkPendingFilter.Checked = false;
                chkApprovedFilter.Checked = false;
                chkUnapprovedFilter.Checked = false;
                if (SaveRequisition != null) SearchRequisitions();
            }
            else
            {
                chkFullFilter.Checked = false;
                if (SaveRequisition != null) SearchRequisitions();
            }
        }

        #endregion

        #endregion

        #endregion

        #endregion
    }
}
