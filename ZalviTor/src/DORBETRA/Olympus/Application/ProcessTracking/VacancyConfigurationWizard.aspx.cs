/*
 * Runs a multi-step page that configures a vacancy and activates its process. Step 1 holds the
 * general data, step 2 divides the workplaces among recruiters, and step 3 lists the interviewers.
 * The recruiter and interviewer lists are DataTables kept in session between postbacks, and every
 * change copies the table, edits the copy, stores it back and rebinds the grid. The fast tracking
 * and default responsible checkboxes, together with ShowInterview, decide which steps are skipped
 * and which tab is highlighted. At activation both tables are flattened into pipe-delimited
 * strings and then UpdateActivationProcess is raised.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using System.Data;

namespace DORBETRA.Olympus.Application.ProcessTracking
{
    public partial class VacancyConfigurationWizard : BasePage, IVacancyConfigurationWizardView
    {
        #region - Control Variables -
            #region - Constants -
            /// <summary>
            /// Command names that OnCommand switches on. The buttons and grid rows that raise
            /// commands must use these exact strings.
            /// </summary>
            private const string RESET_WIZARD = "RESET_WIZARD";
            private const string DELETE_RECRUITER = "DELETE_RECRUITER";
            private const string DELETE_INTERVIEWER = "DELETE_INTERVIEWER";

            /// <summary>
            /// Session keys for the two working tables. They are read and written only through the
            /// RecruitersDataSource and InterviewersDataSource properties and through
            /// RemoveSessionValue.
            /// </summary>
            private const string RECRUITERS_DATA_SOURCE = "RECRUITERS_DATA_SOURCE_";
            private const string INTERVIEWERS_DATA_SOURCE = "INTERVIEWERS_DATA_SOURCE_";
            #endregion

            #region - Private objects -
            /// <summary>
            /// Created again on every load in Page_Load with this page as its view. It is never
            /// kept across requests.
            /// </summary>
            private VacancyConfigurationWizardPresenter objPresenter;
            #endregion

            #region - Private variables -
            /// <summary>
            /// Backing fields for the view string properties. They start empty on every request, so
            /// CreateInterviewersXML and CreateRecruitersWorkplacesXML must fill them in the same
            /// request that raises UpdateActivationProcess.
            /// </summary>
            private string strWorkplacesSet = string.Empty;
            private string strWorkplacesForSave = string.Empty;
            private string strInterviewersForSave = string.Empty;
            private string strRecruitersWorkplacesForSave = string.Empty;
            /// <summary>
            /// True when the general responsible also acts as the single recruiter and interviewer.
            /// In that case steps 2 and 3 are skipped.
            /// </summary>
            private bool UseDefaultResponsible { get { return chkDefaultResponsible.Checked; } }

            /// <summary>
            /// Table of assigned recruiters with columns recruiter_id, recruiter_name,
            /// workplaces_counter, begin_date, end_date and total_days, kept in session. It is null
            /// until RecruitersSourceBind(true) creates it. Callers that index it or Copy it depend
            /// on that having happened.
            /// </summary>
            private DataTable RecruitersDataSource
            {
                get { return (DataTable)GetSessionValue(RECRUITERS_DATA_SOURCE); }
                set { AddSessionValue(RECRUITERS_DATA_SOURCE, value); }
            }

            /// <summary>
            /// Table of chosen interviewers with columns interviewer_id and interviewer_name, kept
            /// in session. It is null until InterviewersSourceBind(true) creates it.
            /// </summary>
            private DataTable InterviewersDataSource
            {
                get { return (DataTable)GetSessionValue(INTERVIEWERS_DATA_SOURCE); }
                set { AddSessionValue(INTERVIEWERS_DATA_SOURCE, value); }
            }
            #endregion
        #endregion

        #region - Private UI Methods -

        /// <summary>
        /// Metodo encargado de declarar configuraciones iniciales de controles.
        /// </summary>
        private void ConfigurePage()
        {
            // Passes the current user and company to the job position search control before it is
            // used in the modal.
            this.jobPositionSearch.CurrentUser = this.CurrentIdentity;
            this.jobPositionSearch.CurrentCompany = this.CurrentCompanyConfiguration;
            // The readonly attribute blocks typing in the browser, so these fields are changed
            // only by client script. The server still parses their text with the dd/MM/yyyy
            // format.
            this.txtJobPosition.Attributes.Add("readonly", "true");
            this.txtGlobalBeginDate.Attributes.Add("readonly", "true");
            this.txtGlobalEndDate.Attributes.Add("readonly", "true");
            this.txtStep2_BeginDate.Attributes.Add("readonly", "true");
            this.txtStep2_EndDate.Attributes.Add("readonly", "true");
            // The confirm dialogs run in the browser, and the postback happens only if the user
            // accepts.
            this.btnStep2_ResetWizard.Attributes.Add("onclick", "return confirm('¿Está seguro de reiniciar el asistente de activación?');");
            this.btnStep3_ResetWizard.Attributes.Add("onclick", "return confirm('¿Está seguro de reiniciar el asistente de activación?');");
            this.btnBack_2.Attributes.Add("onclick", "return confirm('Si regresa al paso anterior la configuración realizada en el paso actual se perderá. \\r\\n ¿Está seguro de regresar al paso anterior?');");
            this.btnBack_3.Attributes.Add("onclick", "return confirm('Si regresa al paso anterior la configuración realizada en el paso actual se perderá. \\r\\n ¿Está seguro de regresar al paso anterior?');");
            // The client functions run on every change of the global or recruiter dates and
            // compute the duration shown next to them.
            this.txtGlobalBeginDate.Attributes.Add("onchange", "SetProcessDuration(event);");
            this.txtGlobalEndDate.Attributes.Add("onchange", "SetProcessDuration(event);");
            this.txtStep2_BeginDate.Attributes.Add("onchange", "SetRecruiterDuration(event);");
            this.txtStep2_EndDate.Attributes.Add("onchange", "SetRecruiterDuration(event);");

            // Labels changed in the browser do not post back, but hidden fields do. Copying the
            // hidden values on each request keeps the durations shown by client script.
            this.lblGlobalDuration.Text = this.hdfGlobalDuration.Value;
            this.lblRecruiterDuration.Text = this.hdfRecruiterDuration.Value;
            // Default dates are set only on the first request, so a postback never overwrites
            // dates the user has chosen.
            if (!this.IsPostBack)
                this.SetInitialDates();
        }

        /// <summary>
        /// Metodo encagado de activar el panel correspondiente al paso seleccionado y desactivar los demás.
        /// </summary>
        /// <param name="newSelectedStep">Número de paso nuevo seleccionado.</param>
        private void DisplayWizarStep(int newSelectedStep)
        {
            // Maps a step number (1 to 4) to the tab to highlight, because skipped steps also hide
            // their tabs. Fast tracking lowers the tab by 1 when interviews are shown and by 2
            // when they are not. Default responsible lowers steps above 2 by 2. For example, fast
            // tracking with interviews turns step 3 into tab 2, and default responsible turns step
            // 4 into tab 2.
            int tabNumber = 1;
            for (int i = 1; i < 5; i++)
            {
                // tabNumber is never larger than i, so the tab marked active was already set to
                // the regular class by an earlier iteration. The later active assignment therefore
                // wins.
                tabNumber = i;                
                if (i == newSelectedStep)
                {
                    if (this.UseFastTracking && i > 1)
                    {
                        if (this.ShowInterview)
                            tabNumber = tabNumber - 1;
                        else
                            tabNumber = tabNumber - 2;
                    }

                    if (this.UseDefaultResponsible && i > 2)
                        tabNumber = tabNumber - 2;

                    // Panels and tabs are found by the names pnlStep_N and pnlStepTitle_N, so the
                    // markup must have all four of each.
                    pnlWizardSteps.FindControl("pnlStep_" + i.ToString()).Visible = true;
                    ((Panel)pnlWizardTabs.FindControl("pnlStepTitle_" + tabNumber.ToString())).CssClass = "regular-wizard-tab-active";
                }
                else
                {
                    pnlWizardSteps.FindControl("pnlStep_" + i.ToString()).Visible = false;
                    ((Panel)pnlWizardTabs.FindControl("pnlStepTitle_" + i.ToString())).CssClass = "regular-wizard-tab";
                }
            }
        }

        /// <summary>
        /// Metodo encargado de asignar la lista para las plazas totales de la vacante.
        /// </summary>
        private void SetSelectedWorkplaces()
        {
            // Fills the workplace drop-down with "1" up to the workplace total, using the same
            // text and value for each item. A total of 5 gives the items 1, 2, 3, 4 and 5.
            // Underscore prompt characters are trimmed first. A blank or non-numeric total makes
            // int.Parse throw.
            ddlRecruiterWorkplaces.Items.Clear();
            for (int i = int.Parse(this.txtGeneralWorkplaces.Text.Trim(new char[] { '_' })), counter = 1; counter <= i; counter++)
            {
                ddlRecruiterWorkplaces.Items.Add(counter.ToString());
            }
            // Selects the first item. This also needs a total of at least 1, or there is no item
            // at index 0.
            ddlRecruiterWorkplaces.SelectedIndex = 0;
        }

        /// <summary>
        /// Metodo encargado de asignar datos al datasource correspondiente a lo configurado en el paso actual.
        /// </summary>
        /// <param name="createTable">Indica si se debe crear una tabla nueva.</param>
        private void RecruitersSourceBind(bool createTable)
        {
            // With createTable true the table is rebuilt empty with the six recruiter columns and
            // stored in session. Otherwise the stored table is just rebound. The column order
            // matters, because later code reads rows by position: 0 is the id, 2 the workplaces, 3
            // and 4 the dates.
            if (createTable)
            {
                DataTable dtbTable = new DataTable();
                dtbTable.Columns.Add("recruiter_id");
                dtbTable.Columns.Add("recruiter_name");
                dtbTable.Columns.Add("workplaces_counter");
                dtbTable.Columns.Add("begin_date");
                dtbTable.Columns.Add("end_date");
                dtbTable.Columns.Add("total_days");
                this.RecruitersDataSource = dtbTable;
                this.RecruitersDetailBind(this.RecruitersDataSource);
            }
            else
                this.RecruitersDetailBind(this.RecruitersDataSource);
        }

        /// <summary>
        /// Metodo encargado de asignar el listado de recruiters a la lista previamente configurada.
        /// </summary>
        /// <param name="source">Lista de objetos digitales con los recruiters.</param>
        private void RecruitersDetailBind(object source)
        {
            // Passing null clears the grid. ClearControls, btnBack_2_Click and RESET_WIZARD use
            // this.
            this.dtgRecruiters.DataSource = source;
            this.dtgRecruiters.DataBind();
        }

        /// <summary>
        /// Metodo encargado de eliminar de la lista de workplaces un elemento, de acuerdo a la cantidad de elementos adquiridos por el reclutador.
        /// </summary>
        private void UpdateRecruiterWorkplaces()
        {
            // The selected index means "take this many workplaces": selecting the item at index k
            // removes the first k+1 items. For example, from items 1 to 5, selecting "2" removes
            // two items and leaves three, which are then renumbered 1, 2 and 3.
            List<ListItem> elementsToDelete = new List<ListItem>();
            for (int i = 0; i <= ddlRecruiterWorkplaces.SelectedIndex; i++)
            {
                // New ListItems are built because ListItem equality compares text and value.
                // Removing these copies therefore removes the matching originals without changing
                // the collection while it is being looped over.
                elementsToDelete.Add(
                    new ListItem(
                        ddlRecruiterWorkplaces.Items[i].Text,
                        ddlRecruiterWorkplaces.Items[i].Value
                    )
                );
            }

            foreach(var element in elementsToDelete)
                ddlRecruiterWorkplaces.Items.Remove(element);

            // Only the text is renumbered. Values keep their first numbers, which is why removal
            // matches on both text and value.
            this.SetWorkplacesSequency();
        }

        /// <summary>
        /// Metodo encargado de asignar datos al datasource correspondiente a lo configurado en el paso actual.
        /// </summary>
        /// <param name="createTable">Indica si se debe crear una tabla nueva.</param>
        private void InterviewersSourceBind(bool createTable)
        {
            // Same pattern as RecruitersSourceBind, with interviewer_id and interviewer_name in
            // that order.
            if (createTable)
            {
                DataTable dtbTable = new DataTable();
                dtbTable.Columns.Add("interviewer_id");
                dtbTable.Columns.Add("interviewer_name");
                this.InterviewersDataSource = dtbTable;
                this.InterviewersDetailBind(this.InterviewersDataSource);
            }
            else
                this.InterviewersDetailBind(this.InterviewersDataSource);
        }

        /// <summary>
        /// Metodo encargado de asignar el listado de entrevistadores a la lista previamente configurada.
        /// </summary>
        /// <param name="source">Lista de objetos digitales con los entrevistadores.</param>
        private void InterviewersDetailBind(object source)
        {
            this.dtgInterviewers.DataSource = source;
            this.dtgInterviewers.DataBind();
        }

        /// <summary>
        /// Metodo encargado de asignarle al objeto de salida los entrevistadores seleccionados por el usuario.
        /// </summary>
        private void CreateInterviewersXML()
        {
            // Builds the interviewer ids joined by "|", for example "12|15|20". The trailing pipe
            // is cut off. With no table, or with an empty one, the result is an empty string.
            if (this.InterviewersDataSource != null)
            {
                DataTable table = this.InterviewersDataSource.Copy();
                this.InterviewersListForSave = string.Empty;
                foreach (DataRow row in table.Rows)
                    this.InterviewersListForSave += row[0].ToString() + "|";

                if (this.InterviewersListForSave.Length > 0 &&  this.InterviewersListForSave.Contains("|"))
                    this.InterviewersListForSave = this.InterviewersListForSave.Substring(0, this.InterviewersListForSave.Length - 1);
            }
            else
                this.InterviewersListForSave = string.Empty;
        }

        /// <summary>
        /// Metodo encargado de asignarle al objeto de salida los reclutadores seleccionados por el usuario.
        /// </summary>
        private void CreateRecruitersWorkplacesXML()
        {
            // Builds one "id,workplaces,begin,end" entry per recruiter row, joined by "|", and
            // drops the trailing pipe. The day count in column 5 is not included. A fast tracking
            // row has an empty workplace field, so its entry reads "id,,begin,end". The table must
            // exist and hold at least one row before this runs.
            DataTable table = this.RecruitersDataSource.Copy();
            this.WorkplacesRecruitersForSave = string.Empty;
            foreach (DataRow row in table.Rows)
                this.WorkplacesRecruitersForSave += row[0].ToString() + "," + row[2].ToString() + "," + row[3].ToString() + "," + row[4].ToString() + "|";

            this.WorkplacesRecruitersForSave = this.WorkplacesRecruitersForSave.Substring(0, this.WorkplacesRecruitersForSave.Length - 1);
        }

        /// <summary>
        /// Metodo encargado de buscar elementos previos configurados por el usuario en caso de qu existan, con el fin de evitar duplicidad de roles.
        /// </summary>
        /// <param name="elementID">Identificador del elemento a buscar.</param>
        /// <param name="vacancyElement">Tipo de elemento de la vacante a buscar.</param>
        /// <returns>Indicador que determina si el elemento buscado ya existe o no.</returns>
        private bool VerifyExistingElements(string elementID, VacancyElements vacancyElement)
        {
            // Checks whether the id is already in the chosen session table by comparing column 0
            // as text. The search stops at the first match. The chosen table must already exist,
            // because Copy is called on it directly.
            bool elementExists = false;
            DataTable dtbTable;
            DataRow row;

            switch (vacancyElement)
            {
                case VacancyElements.Recruiters:
                    dtbTable = this.RecruitersDataSource.Copy();
                    foreach (var element in dtbTable.Rows)
                    {
                        row = ((DataRow)element);
                        if (row[0].ToString() == elementID)
                        {
                            elementExists = true;
                            break;
                        }
                    }
                    break;
                case VacancyElements.Interviewers:
                    dtbTable = this.InterviewersDataSource.Copy();
                    foreach (var element in dtbTable.Rows)
                    {
                        row = ((DataRow)element);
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
        /// Metodo encargado del reacomodo de los elementos de la lista de workplaces 
        /// </summary>
        private void SetWorkplacesSequency()
        {
            // Renumbers the remaining items from 1 so the list always reads 1 to n after items are
            // removed or added back.
            for (int counter = 1; counter <= ddlRecruiterWorkplaces.Items.Count; counter++)
            {
                ddlRecruiterWorkplaces.Items[counter - 1].Text = counter.ToString();
            }
        }

        /// <summary>
        /// Metodo encargado de la limpieza de controles de configuración de reclutadores.
        /// </summary>
        private void CleanRecruitersControls()
        {
            // Resets the recruiter entry controls for the next addition: first recruiter, the
            // global dates and the global duration. The workplace list is reset only when it still
            // has items, because setting index 0 on an empty list would fail.
            this.ddlRecruiters.SelectedIndex = 0;
            this.txtStep2_BeginDate.Text = this.txtGlobalBeginDate.Text;
            this.txtStep2_EndDate.Text = this.txtGlobalEndDate.Text;
            this.lblRecruiterDuration.Text = this.lblGlobalDuration.Text;
            if (ddlRecruiterWorkplaces.Items.Count > 0)
                this.ddlRecruiterWorkplaces.SelectedIndex = 0;
        }

        /// <summary>
        /// Metodo encargado de asignar las fechas iniciales a los controles correspondientes.
        /// </summary>
        private void SetInitialDates()
        {
            // Uses today and tomorrow in dd/MM/yyyy, the same format every date parse in this page
            // expects. The duration of 1 matches that one-day gap.
            string currentDate, currentDatePlusOneDay;

            currentDate = DateTime.Now.ToString("dd/MM/yyyy");
            currentDatePlusOneDay = DateTime.Now.AddDays(1).ToString("dd/MM/yyyy");

            this.lblGlobalDuration.Text = "1";
            this.lblRecruiterDuration.Text = "1";
            this.hdfToday.Value = currentDate;
            this.txtGlobalBeginDate.Text = currentDate;
            this.txtGlobalEndDate.Text = currentDatePlusOneDay;
            this.txtStep2_BeginDate.Text = txtGlobalBeginDate.Text;
            this.txtStep2_EndDate.Text = txtGlobalEndDate.Text;
        }

        /// <summary>
        /// Returns to step 1 with the general settings editable again.
        /// </summary>
        private void ReturnToGeneralConfiguration()
        {
            // Unlocks the step 1 controls that btnNext_1_Click disabled. The update panel is
            // refreshed so the change shows in a partial postback.
            this.DisplayWizarStep(1);
            this.pnlGeneralConfiguration.Enabled = true;
            this.imgAddJobPosition.Enabled = true;
            this.imgBeginDate.Enabled = true;
            this.imgEndDate.Enabled = true;
            this.udpGeneralConfiguration.Update();
        }

        /// <summary>
        /// Metodo encargado de limpiar todos los controles de la pagina y reiniciar todo el asistente de configuración.
        /// </summary>
        private void ClearControls()
        {
            // Resets every step to its start: step 1 fields, the dates, all drop-downs, checkboxes
            // and grids. It also removes both session tables so the next btnNext_1_Click creates
            // them fresh.
            this.txtAlias.Text = string.Empty;
            this.txtJobPosition.Text = string.Empty;
            this.hdfJobPositionID.Text = string.Empty;
            this.chkUseFastTracking.Checked = false;
            this.SetInitialDates();
            this.ddlGeneralResponsible.Items.Clear();
            this.chkAllPersonalForResponsible.Checked = false;
            this.ddlVacancyHead.Items.Clear();
            this.chkDefaultResponsible.Checked = false;
            this.ddlRecruiters.Items.Clear();
            this.chkGetAllRecruiters.Checked = false;
            this.RecruitersDetailBind(null);
            this.ddlInterviewers.Items.Clear();
            this.chkAllInterviewers.Checked = false;
            this.InterviewersDetailBind(null);
            this.RemoveSessionValue(RECRUITERS_DATA_SOURCE);
            this.RemoveSessionValue(INTERVIEWERS_DATA_SOURCE);

            this.pnlGeneralConfiguration.Enabled = true;          
            this.imgAddJobPosition.Enabled = true;
            this.imgBeginDate.Enabled = true;
            this.imgEndDate.Enabled = true;

            DisplayWizarStep(1);
        }
        #endregion

        #region - Events -
        /// <summary>
        /// Fast tracking drops the workplace total, the vacancy head and the default responsible
        /// option. It hides the last tab, which is 4 when interviews are shown and 3 when they are
        /// not, because DisplayWizarStep shifts the later tabs down. The workplace validator is
        /// turned off so the hidden total does not block the form.
        /// </summary>
        protected void chkUseFastTracking_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkUseFastTracking.Checked)
            {
                this.txtGeneralWorkplaces.Visible = false;
                this.ddlVacancyHead.Items.Clear();
                this.pnlVacancyHead.Visible = false;
                this.chkDefaultResponsible.Checked = false;
                this.chkDefaultResponsible.Visible = false;
                if (this.ShowInterview)
                    this.pnlStepTitle_4.Visible = false;
                else
                    this.pnlStepTitle_3.Visible = false;
                this.rfvWorkplaces.Enabled = false;
            }
            else
            {
                this.rfvWorkplaces.Enabled = true;
                this.txtGeneralWorkplaces.Visible = true;
                this.pnlVacancyHead.Visible = true;
                // Vacancy heads are reloaded only when a job position is already chosen and a
                // handler is attached. HeadsVacancyBind then enables the list.
                if (!this.hdfJobPositionID.Text.Equals(string.Empty))
                {
                    if (SearchHeadsVacancy != null)
                    {
                        this.SearchHeadsVacancy();
                        this.ddlVacancyHead.Enabled = true;
                    }
                }
                this.chkDefaultResponsible.Visible = true;
                if (this.ShowInterview)
                    this.pnlStepTitle_4.Visible = true;
                else
                    this.pnlStepTitle_3.Visible = true;
            }
        }

        protected void btnCancelJobPosition_Click(object sender, EventArgs e)
        {
            // Copies the position chosen in the search control into the hidden id and the visible
            // name. An empty selection leaves the previous position in place.
            if (!jobPositionSearch.SelectedJobPositionID.Equals(string.Empty))
            {
                this.hdfJobPositionID.Text = jobPositionSearch.SelectedJobPositionID;
                this.txtJobPosition.Text = jobPositionSearch.SelectedJobPositionName;
                // Outside fast tracking the vacancy heads for the new position are requested. With
                // fast tracking the head list is only emptied.
                if (!this.UseFastTracking)
                {
                    if (SearchHeadsVacancy != null)
                        this.SearchHeadsVacancy();
                }
                else
                {
                    this.ddlVacancyHead.Items.Clear();
                    this.ddlVacancyHead.Enabled = true;
                }
            }
        }

        protected void chkAllPersonalForResponsible_CheckedChanged(object sender, EventArgs e)
        {
            // Reloads the general responsible list. The handler can read AllGeneralResponsibles to
            // choose between the full staff and a filtered list.
            if (SearchResponsibles != null)
                this.SearchResponsibles();
        }

        protected void chkDefaultResponsible_CheckedChanged(object sender, EventArgs e)
        {
            // Default responsible skips the recruiter and interviewer steps, so their tabs are
            // hidden: tab 3 only, or tabs 3 and 4 when interviews are shown.
            if (this.chkDefaultResponsible.Checked)
            {
                if (this.ShowInterview)
                {
                    this.pnlStepTitle_3.Visible = false;
                    this.pnlStepTitle_4.Visible = false;
                }
                else
                    this.pnlStepTitle_3.Visible = false;
            }
            else
            {
                if (this.ShowInterview)
                {
                    this.pnlStepTitle_3.Visible = true;
                    this.pnlStepTitle_4.Visible = true;
                }
                else
                    this.pnlStepTitle_3.Visible = true;
            }
        }

        protected void btnNext_1_Click(object sender, EventArgs e)
        {
            DataTable dtbTable = new DataTable();
            // Creates the recruiter table on the first advance. Later advances keep what is
            // already in session.
            if (this.GetSessionValue(RECRUITERS_DATA_SOURCE) == null)
                this.RecruitersSourceBind(true);

            if (!this.UseFastTracking)
            {
                // Normal flow: the recruiter step loads recruiters and fills the workplace list
                // from the total. Default responsible goes straight to step 4, but first creates
                // the interviewer table so later code can copy it.
                if (!this.UseDefaultResponsible)
                {
                    this.DisplayWizarStep(2);
                    if (SearchRecruiters != null)
                        this.SearchRecruiters();

                    this.SetSelectedWorkplaces();
                    this.CleanRecruitersControls();
                }
                else
                {
                    if (this.GetSessionValue(INTERVIEWERS_DATA_SOURCE) == null)
                        this.InterviewersSourceBind(true);

                    this.DisplayWizarStep(4);
                }
            }
            else
            {
                // Fast tracking with interviews replaces the interviewer table with one row for
                // the general responsible, then opens step 3 so more interviewers can be added.
                // Without interviews it goes directly to step 4.
                if (this.ShowInterview)
                {
                    if (this.GetSessionValue(INTERVIEWERS_DATA_SOURCE) == null)
                        this.InterviewersSourceBind(true);

                    dtbTable = this.InterviewersDataSource.Copy();
                    dtbTable.Rows.Clear();
                    dtbTable.Rows.Add(new object[]
                    {
                        this.GeneralResponsibleID.ToString(),
                        this.ddlGeneralResponsible.SelectedItem.Text
                    });
                    this.InterviewersDataSource = dtbTable.Copy();
                    this.InterviewersDetailBind(this.InterviewersDataSource);

                    if (SearchInterviewers != null)
                        this.SearchInterviewers();

                    this.DisplayWizarStep(3);

                }
                else
                    this.DisplayWizarStep(4);
            }

            // Step 1 is locked once the user advances, so the global dates and total that later
            // steps check against cannot change. The back buttons and ReturnToGeneralConfiguration
            // unlock it again.
            this.pnlGeneralConfiguration.Enabled = false;
            this.imgAddJobPosition.Enabled = false;
            this.imgBeginDate.Enabled = false;
            this.imgEndDate.Enabled = false;

            this.udpGeneralConfiguration.Update();
        }

        protected void chkGetAllRecruiters_CheckedChanged(object sender, EventArgs e)
        {
            if (SearchRecruiters != null)
                this.SearchRecruiters();
        }

        protected void btnAddResponsible_Click(object sender, EventArgs e)
        {
            // Both dates must be in dd/MM/yyyy format, or ParseExact throws.
            DateTime beginDate = DateTime.ParseExact(this.txtStep2_BeginDate.Text, "dd/MM/yyyy", null), endDate = DateTime.ParseExact(this.txtStep2_EndDate.Text, "dd/MM/yyyy", null);

            // The recruiter period must lie inside the global period and have begin before end.
            // For a global period from day 1 to day 10, days 3 to 8 pass, while days 5 to 12 or
            // days 4 to 4 fail.
            if (beginDate >= this.GlobalBeginDate && beginDate < this.GlobalEndDate && beginDate < endDate && endDate <= this.GlobalEndDate && endDate > this.GlobalBeginDate && endDate > beginDate)
            {
                // An empty workplace list means every workplace is already assigned.
                if (this.ddlRecruiterWorkplaces.Items.Count > 0)
                {
                    // The stored total_days is the whole-day difference. Days 3 to 8 give 5.
                    TimeSpan span = endDate - beginDate;
                    DataTable dtbRecruitersSource;
                    string workplace = string.Empty, currentRecruiterID = this.ddlRecruiters.SelectedValue,
                        currentRecruiterName = this.ddlRecruiters.SelectedItem.Text, currentBeginDate = this.txtStep2_BeginDate.Text.Trim(),
                        currentEndDate = this.txtStep2_EndDate.Text.Trim(), currentDuration = this.lblRecruiterDuration.Text.Trim();

                    if (!VerifyExistingElements(currentRecruiterID, VacancyElements.Recruiters))
                    {
                        dtbRecruitersSource = RecruitersDataSource.Copy();
                        // The selected text is read before UpdateRecruiterWorkplaces removes items
                        // and renumbers the list, because that changes what is selected.
                        workplace = this.ddlRecruiterWorkplaces.SelectedItem.Text;
                        this.UpdateRecruiterWorkplaces();
                        dtbRecruitersSource.Rows.Add(new object[] 
                        { 
                            currentRecruiterID, 
                            currentRecruiterName, 
                            workplace,
                            currentBeginDate, 
                            currentEndDate, 
                            span.Days.ToString()
                        });
                      
                        this.RecruitersDataSource = dtbRecruitersSource.Copy();
                        this.RecruitersDetailBind(this.RecruitersDataSource);
                        this.CleanRecruitersControls();
                    }
                    else
                        this.ExecuteScriptInUpdatePanel("ShowMessage('El reclutador seleccionado ya existe');");
                }
                else
                    this.ExecuteScriptInUpdatePanel("ShowMessage('No existen más plazas por asignar');");
            }
            else
                this.ExecuteScriptInUpdatePanel("ShowMessage('Periodo de Reclutador no válido, las fechas de inicio y meta de un reclutador deben estar dentro del periodo global de la vacante.');");

        }

        protected void btnBack_2_Click(object sender, EventArgs e)
        {
            // Going back discards the whole recruiter step: the session table is removed and the
            // grid is emptied. btnNext_1_Click then builds a new empty table.
            this.DisplayWizarStep(1);
            this.pnlGeneralConfiguration.Enabled = true;
            this.imgAddJobPosition.Enabled = true;
            this.imgBeginDate.Enabled = true;
            this.imgEndDate.Enabled = true;
            this.CleanRecruitersControls();
            this.RemoveSessionValue(RECRUITERS_DATA_SOURCE);
            this.RecruitersDetailBind(null);
        }

        protected void btnNext_2_Click(object sender, EventArgs e)
        {
            // Advancing needs at least one recruiter and every workplace assigned, which means the
            // workplace drop-down is empty.
            if (this.dtgRecruiters.Rows.Count > 0)
            {
                if (this.ddlRecruiterWorkplaces.Items.Count > 0)
                {
                    this.ExecuteScriptInUpdatePanel("ShowMessage('Faltan recursos por asignar');");
                }
                else
                {
                    if (this.ShowInterview)
                    {
                        this.DisplayWizarStep(3);
                    if (SearchInterviewers != null)
                        this.SearchInterviewers();

                    // The interviewer table is created only if missing, so interviewers added
                    // earlier survive going back and forth.
                    if (this.GetSessionValue(INTERVIEWERS_DATA_SOURCE) == null)
                        this.InterviewersSourceBind(true);
                    }
                    else
                        this.DisplayWizarStep(4);
                
                }
            }
            else
                this.ExecuteScriptInUpdatePanel("ShowMessage('Para continuar con la configuración de la Vacante, es necesario agregar por lo menos 1 reclutador.');");
        }

        protected void chkAllInterviewers_CheckedChanged(object sender, EventArgs e)
        {
            if (SearchInterviewers != null)
                this.SearchInterviewers();
        }

        protected void btnAddInterviewer_Click(object sender, EventArgs e)
        {
            DataTable dtbTable;

            // Adds the selected interviewer unless the same id is already in the table. The table
            // must exist, which btnNext_1_Click or btnNext_2_Click ensure.
            if (!VerifyExistingElements(ddlInterviewers.SelectedValue, VacancyElements.Interviewers))
            {
                dtbTable = this.InterviewersDataSource.Copy();
                dtbTable.Rows.Add(new object[] { ddlInterviewers.SelectedValue, ddlInterviewers.SelectedItem.Text });

                this.InterviewersDataSource = dtbTable.Copy();
                this.InterviewersDetailBind(this.InterviewersDataSource);
            }
            else
                this.ExecuteScriptInUpdatePanel("ShowMessage('El entrevistador seleccionado ya existe');");
        }

        protected void btnBack_3_Click(object sender, EventArgs e)
        {
            // Normal flow returns to the recruiter step and keeps its table. Fast tracking has no
            // recruiter step, so it returns to step 1 and drops the interviewer table that
            // btnNext_1_Click seeded.
            if (!this.UseFastTracking)
            {
                this.DisplayWizarStep(2);
                this.CleanRecruitersControls();
            }
            else
            {
                DisplayWizarStep(1);
                this.pnlGeneralConfiguration.Enabled = true;
                this.imgAddJobPosition.Enabled = true;
                this.imgBeginDate.Enabled = true;
                this.imgEndDate.Enabled = true;
                this.RemoveSessionValue(INTERVIEWERS_DATA_SOURCE);
                this.InterviewersDetailBind(null);
            }
        }

        protected void btnNext_3_Click(object sender, EventArgs e)
        {
            this.DisplayWizarStep(4);
        }

        protected void btnBack_4_Click(object sender, EventArgs e)
        {
            // Goes back to the last step the current mode actually showed. That is step 3 when
            // interviews are shown, otherwise step 2, or step 1 when fast tracking or default
            // responsible skipped the middle steps.
            if (!this.UseDefaultResponsible)
            {
                if (!this.UseFastTracking)
                {
                    if (this.ShowInterview)
                    {
                        this.DisplayWizarStep(3);
                        this.ddlInterviewers.SelectedIndex = 0;
                    }
                    else
                        this.DisplayWizarStep(2);
                }
                else
                {
                    if (this.ShowInterview)
                        this.DisplayWizarStep(3);
                    else
                        this.ReturnToGeneralConfiguration();
                }
            }
            else
                this.ReturnToGeneralConfiguration();
        }

        /// <summary>
        /// Outside fast tracking, an opening total of 0 blocks activation. A blank or non-numeric
        /// total makes int.Parse throw.
        /// </summary>
        protected void btnActivateProcess_Click(object sender, EventArgs e)
        {
            if (!this.UseFastTracking && this.WorkplacesTotal.ToString().Equals("0"))
            {
                this.ExecuteScriptInUpdatePanel("ShowMessage('Es necesario indicar por lo menos 1 Recurso');");
            }
            else
            {
                DataTable dtbTable, dtbInterviewerTable;
                // Fast tracking and default responsible skip the recruiter step, so the recruiter
                // table is replaced with one row for the general responsible over the global
                // period. Its day count is left empty.
                if (this.UseFastTracking || this.UseDefaultResponsible)
                {
                    dtbTable = this.RecruitersDataSource.Copy();
                    dtbTable.Rows.Clear();
                    if (this.UseFastTracking)
                    {
                        dtbTable.Rows.Add(new object[] 
                        { 
                            this.GeneralResponsibleID.ToString(), 
                            this.ddlGeneralResponsible.SelectedItem.Text, 
                            string.Empty, 
                            this.txtGlobalBeginDate.Text, 
                            this.txtGlobalEndDate.Text, 
                            string.Empty
                        });
                    }
                    else if (this.UseDefaultResponsible)
                    {
                        // This branch runs only when fast tracking is off, so the workplace field
                        // always gets WorkplacesTotal and the responsible takes every workplace.
                        dtbTable.Rows.Add(new object[] 
                        { 
                            this.GeneralResponsibleID.ToString(), 
                            this.ddlGeneralResponsible.SelectedItem.Text, 
                            this.UseFastTracking ? string.Empty : this.WorkplacesTotal.ToString(), 
                            this.txtGlobalBeginDate.Text, 
                            this.txtGlobalEndDate.Text, 
                            string.Empty
                        });
                    }
                    this.RecruitersDataSource = dtbTable.Copy();
                }

                // Default responsible also makes the general responsible the only interviewer.
                if (this.UseDefaultResponsible)
                {
                    dtbInterviewerTable = this.InterviewersDataSource.Copy();
                    dtbInterviewerTable.Rows.Clear();
                    dtbInterviewerTable.Rows.Add(new object[] 
                    { 
                        this.GeneralResponsibleID.ToString(), 
                        this.ddlGeneralResponsible.SelectedItem.Text
                    });
                    this.InterviewersDataSource = dtbInterviewerTable.Copy();
                }

                // The strings are built before the event is raised, so the view properties hold
                // the final selections while the handler runs.
                this.CreateInterviewersXML();
                this.CreateRecruitersWorkplacesXML();

                if (UpdateActivationProcess != null)
                    this.UpdateActivationProcess();

                // After activation both session tables are cleared and the script reloads the
                // page, which starts a new wizard.
                this.RemoveSessionValue(RECRUITERS_DATA_SOURCE);
                this.RemoveSessionValue(INTERVIEWERS_DATA_SOURCE);
                this.udpGeneralConfiguration.Update();
                this.ExecuteScriptInUpdatePanel("ShowMessage('La vacante ha sido activada.'); varFlag = 1; window.location='VacancyConfigurationWizard.aspx'");
            }
        }
        #endregion

        #region - Page Events -
        protected void Page_Load(object sender, EventArgs e)
        {
            // A first request removes tables left from an earlier visit in the same session, so
            // the wizard always starts empty.
            if (!IsPostBack)
            {
                if (GetSessionValue(RECRUITERS_DATA_SOURCE) != null)
                    RemoveSessionValue(RECRUITERS_DATA_SOURCE);

                if (GetSessionValue(INTERVIEWERS_DATA_SOURCE) != null)
                    RemoveSessionValue(INTERVIEWERS_DATA_SOURCE);
            }

            // ConfigurePage runs before the presenter is built and initialized. The dates and
            // duration labels are therefore set before Initialize runs.
            this.ConfigurePage();
            this.objPresenter = new VacancyConfigurationWizardPresenter(this, this.IsPostBack);
            this.objPresenter.Initialize();


            // Without interviews there is no interviewer step, so its tab is hidden on every
            // request.
            if (!this.ShowInterview)
                this.pnlStepTitle_4.Visible = false;
        }

        protected void OnCommand(object sender, CommandEventArgs e)
        {
            DataTable dtbTable;
            List<ListItem> workplacesList;
            int workplaces;
            string recruiterID;
            DataRow rowCasted;

            switch (e.CommandName)
            {
                case RESET_WIZARD:
                    // Resetting clears the recruiter and interviewer work and reloads the
                    // recruiter dates from the global ones. Step 1 values are kept, and
                    // ReturnToGeneralConfiguration unlocks them for editing.
                    this.RemoveSessionValue(RECRUITERS_DATA_SOURCE);
                    this.RemoveSessionValue(INTERVIEWERS_DATA_SOURCE);
                    this.RecruitersDetailBind(null);
                    this.InterviewersDetailBind(null);
                    this.ddlRecruiters.Items.Clear();
                    this.ddlRecruiterWorkplaces.Items.Clear();
                    this.ddlInterviewers.Items.Clear();
                    this.txtStep2_BeginDate.Text = txtGlobalBeginDate.Text;
                    this.txtStep2_EndDate.Text = txtGlobalEndDate.Text;
                    this.lblRecruiterDuration.Text = lblGlobalDuration.Text;
                    this.ReturnToGeneralConfiguration();
                    break;
                case DELETE_RECRUITER:
                    workplacesList = new List<ListItem>();
                    dtbTable = this.RecruitersDataSource.Copy();
                    // The grid passes the recruiter id as the command argument. The matching row's
                    // workplace count is given back to the drop-down.
                    recruiterID = e.CommandArgument.ToString();
                    foreach (DataRow row in dtbTable.Rows)
                    {
                        rowCasted = row;
                        if (rowCasted[0].ToString() == recruiterID)
                        {
                            // The count is read before the row is removed. A recruiter holding 2
                            // workplaces, with 1 item left in the list, produces 3 items,
                            // renumbered 1 to 3.
                            workplaces = int.Parse(rowCasted[2].ToString());

                            for (int counter = 0; counter < workplaces; counter ++)
                                workplacesList.Add(new ListItem("", counter.ToString()));

                            dtbTable.Rows.Remove(rowCasted);
                            // Stopping right after the removal keeps the loop from going on over a
                            // row collection that has just changed.
                            break;
                        }
                    }
                    this.RecruitersDataSource = dtbTable.Copy();

                    foreach (var element in workplacesList)
                        this.ddlRecruiterWorkplaces.Items.Add(element);

                    this.SetWorkplacesSequency();
                    this.RecruitersDetailBind(this.RecruitersDataSource);
                    break;
                case DELETE_INTERVIEWER:
                    dtbTable = this.InterviewersDataSource.Copy();
                    foreach (DataRow row in dtbTable.Rows)
                    {
                        rowCasted = row;
                        // Removes only the first row whose id matches the command argument. As
                        // with recruiters, the loop stops right away.
                        if (rowCasted[0].ToString() == e.CommandArgument.ToString())
                        {
                            dtbTable.Rows.Remove(rowCasted);
                            break;
                        }
                    }
                    this.InterviewersDataSource = dtbTable.Copy();
                    this.InterviewersDetailBind(this.InterviewersDataSource);
                    break;
            }
        }

        protected void imgAddJobPosition_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            // The search control is set for job positions rather than employees and reloaded
            // before the modal opens.
            this.jobPositionSearch.UseForEmployees = false;
            this.jobPositionSearch.ReloadJobPositions();
            this.modJobPosition.Show();
            this.jobPositionSearch.LoadElements();
        }
        #endregion

        #region - IVacancyConfigurationWizardView -
        #region - Properties -
        public int JobPositionID
        {
            // Parses the hidden job position id. It throws while no position has been chosen,
            // because the text is then empty.
            get { return int.Parse(this.hdfJobPositionID.Text); }
        }
        public int WorkplacesTotal
        {
            // Masked input prompt characters '_' are trimmed from both ends, as in SetSelectedWorkplaces.
            get { return int.Parse(this.txtGeneralWorkplaces.Text.Trim(new char[] { '_' })); }
        }
        public int GeneralResponsibleID
        {
            // Throws if the selected value of the responsible list is not numeric.
            get { return int.Parse(this.ddlGeneralResponsible.SelectedValue); }
        }
        public int? VacancyHeadID
        {
            get 
            {
                // With no item selected, which includes an emptied list, the head is null rather
                // than a parse failure.
                if (ddlVacancyHead.SelectedIndex < 0) return null;
                return int.Parse(this.ddlVacancyHead.SelectedValue); 
            }
        }
        public DateTime GlobalBeginDate
        {
            // Both global dates are read with the exact dd/MM/yyyy format and the current culture.
            // btnAddResponsible_Click compares recruiter periods against them.
            get { return DateTime.ParseExact(this.txtGlobalBeginDate.Text, "dd/MM/yyyy", null); }
        }
        public DateTime GlobalEndDate
        {
            get { return DateTime.ParseExact(this.txtGlobalEndDate.Text, "dd/MM/yyyy", null); }
        }
        public bool UseFastTracking
        {
            get { return this.chkUseFastTracking.Checked; }
        }
        public bool AllGeneralResponsibles
        {
            get { return this.chkAllPersonalForResponsible.Checked; }
        }
        public bool AllRecruiters
        {
            get { return this.chkGetAllRecruiters.Checked; }
        }
        public bool AllInterviewers
        {
            get { return this.chkAllInterviewers.Checked; }
        }
        public string VacancyAlias
        {
            get { return this.txtAlias.Text; }
        }
        public string WorkplacesSet
        {
            get { return this.strWorkplacesSet; }
            set { this.strWorkplacesSet = value; }
        }
        /// <summary>
        /// Pipe-separated interviewer ids, filled by CreateInterviewersXML just before activation.
        /// </summary>
        public string InterviewersListForSave
        {
            get { return this.strInterviewersForSave; }
            set { this.strInterviewersForSave = value; }
        }
        /// <summary>
        /// Entries of "id,workplaces,begin,end" joined by "|", filled by
        /// CreateRecruitersWorkplacesXML just before activation.
        /// </summary>
        public string WorkplacesRecruitersForSave
        {
            get { return this.strRecruitersWorkplacesForSave; }
            set { this.strRecruitersWorkplacesForSave = value; }
        }
        #endregion

        #region - Methods -
        /// <summary>
        /// These bind methods are the view's answer to the search events. Each fills its drop-down
        /// from an id-to-name dictionary with the Seleccione option.
        /// </summary>
        public void GeneralResponsiblesBind(Dictionary<string, string> data)
        {
            this.SetDictionaryInList(this.ddlGeneralResponsible, data, SelectionOptions.Seleccione);
        }

        public void RecruitersBind(Dictionary<string, string> data)
        {
            this.SetDictionaryInList(this.ddlRecruiters, data, SelectionOptions.Seleccione);
        }

        public void HeadsVacancyBind(Dictionary<string, string> data)
        {
            this.SetDictionaryInList(this.ddlVacancyHead, data, SelectionOptions.Seleccione);
            // The head list is enabled here because chkUseFastTracking_CheckedChanged and
            // btnCancelJobPosition_Click depend on binding to make it usable again.
            this.ddlVacancyHead.Enabled = true;
        }

        public void InterviewersBind(Dictionary<string, string> data)
        {
            this.SetDictionaryInList(this.ddlInterviewers, data, SelectionOptions.Seleccione);
        }
        #endregion

        #region - Events -
        /// <summary>
        /// Each event is raised only after a null check, so with no subscriber the related list is
        /// not reloaded and activation does not save.
        /// </summary>
        public event VacancySaveHandler UpdateActivationProcess;
        public event HeadsVacancySearchHandler SearchHeadsVacancy;
        public event GeneralResponsiblesSearchHandler SearchResponsibles;
        public event InterviewersSearchHandler SearchInterviewers;
        public event RecruitersSearchHandler SearchRecruiters;
        #endregion
        #endregion

        /// <summary>
        /// Chooses which session table VerifyExistingElements searches for a duplicate id.
        /// </summary>
        private enum VacancyElements
        {
            Recruiters = 0,
            Interviewers = 1
        } 
        }
}
