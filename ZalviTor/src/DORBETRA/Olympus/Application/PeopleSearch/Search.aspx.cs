/*
 * Drives a candidate search screen as the view half of a presenter pair. Page_Load builds a
 * SearchPresenter over this page on every request; the presenter reads filters through the view
 * properties, pushes results back through the Bind methods, and handles the events this page
 * raises (SaveSearch, SaveStatus, SearchPeopleForEdit and others). The current result table,
 * bulk-edit rows, user column settings and the saved filter string are kept through
 * AddSessionValue under the constant keys, while paging, selection and mode flags live in hidden
 * fields. A selected person travels as a seven-field pipe-joined record inside a comma-separated
 * list, which the report, edit, move and programming actions parse by position.
 */
using System;
using System.Web.UI;
using System.Data;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using DORBETRA.Olympus.Views;
using DORBETRA.Olympus.Presenters.PeopleSearch;
using DORBETRA.Olympus.Views.PeopleSearch.Interfaces;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using AjaxControlToolkit;
using System.Drawing;
using DORBETRA.Olympus.Application.Resources.UIControls;
using System.IO;
using System.Linq;
using System.Web;
using SecurityManager.Security;

using ZalviTor.Resources.UIControls;
using DORBETRA.Olympus.Application.Utils;
using Image = System.Web.UI.WebControls.Image;

namespace DORBETRA.Olympus.Application.PeopleSearch
{
    /// <summary>
    /// Relies on inherited members such as CurrentCompanyConfiguration, CurrentIdentity,
    /// ShowCompetences, ShowPsychometrics, ShowInterview, CurrentModules, IsCloud and the session
    /// and script helpers, none of which are declared in this class. Implementing ISearchView lets
    /// the presenter read filter properties and call the Bind methods without knowing the controls.
    /// </summary>
    public class Search : BasePage, ISearchView, IBaseView
    {
        #region constantes

        /// <summary>
        /// Keys passed unchanged to AddSessionValue, GetSessionValue and RemoveSessionValue; the
        /// properties near the end of the class (UserColumnsSource, PeopleSource, BulkEditSource,
        /// JobPositionsSource, SearchFilters) each own one of these keys, so a key must not be
        /// shared between two properties.
        /// </summary>
        private const string SEARCH_USER_COLUMNS = "SEARCH_USER_COLUMNS_";
        private const string PEOPLE_SOURCE = "PEOPLE_SOURCE_";
        private const string BULK_EDIT_SOURCE = "BULK_EDIT_SOURCE_";
        private const string JOBPOSITIONS_SOURCE = "JOBPOSITIONS_SOURCE_";
        /// <summary>
        /// Command names compared in OnCommand's switch; a markup CommandName must equal one of
        /// these strings exactly, including case, for its branch to run.
        /// </summary>
        private const string DELETE_SEARCH = "DELETE_SEARCH";
        private const string UPDATE_INFORMATION = "UPDATE_INFORMATION";
        private const string REDIRECT_COMPARATIVE = "REDIRECT_COMPARATIVE";
        private const string DELETE_JOBPOSITION_ID = "DELETE_JOBPOSITION_ID";
        private const string CLOSE_PROCESS = "CLOSE_PROCESS";
        private const string VIEW_INTEGRAL_REPORT = "VIEW_INTEGRAL_REPORT";
        private const string VIEW_INTERVIEW_REPORT = "VIEW_INTERVIEW_REPORT";
        private const string VIEW_COMPETENCES_REPORT = "VIEW_COMPETENCES_REPORT";
        /// <summary>
        /// Key for the pipe-separated filter string written by SaveFilters and replayed by
        /// SetFilters.
        /// </summary>
        private const string FILTERS_STRING = "FILTERS_";

        #endregion

        #region controles

        /// <summary>
        /// Fields for server controls declared in the markup; ASP.NET wires each one by matching
        /// its name to a control ID, so renaming either side breaks the link.
        /// </summary>
        protected Panel pnlSharedDocuments;
        protected ImageButton imgDoctosClose;
        protected UpdatePanel upShareDocuments;
        protected LinkButton lnkSharedDocuments;
        protected Button btnSharedDocuments;
        protected ModalPopupExtender modSharedDocuments;
        protected LinkButton lnkPsiProgramming;
        protected Button btnHidePsi;
        protected Panel pnlPsiProgrammingControl;
        protected UpdatePanel udpTotalPsiProgramming;
        protected Label lblTotalPeopleForProgramming;
        protected ZalviTor.Resources.UIControls.GeneralPsychometricProgramming psiProgrammingControl;
        protected UpdatePanel udpPsiProgramming;
        protected Button btnCancelPsiProgramming;
        protected ModalPopupExtender modPsiProgrammingControl;
        protected LinkButton lnkMySearch;
        protected LinkButton lnkSaveSearch;
        protected Panel pnlSaveSearch;
        protected TextBox txtSearchName;
        protected CustomValidator rfvSearchName;
        protected HiddenField hdnSearchCode;
        protected Button btnSaveSearch;
        protected Button btnHideSaveSearch;
        protected ModalPopupExtender modSaveSearch;
        protected LinkButton lnkBulkEdition;
        protected UpdatePanel udpHideMovePeople;
        /// <summary>
        /// Holds the text "ALL" when the whole result is treated as selected; GetPeopleForEdit,
        /// GetPeopleAllSelect and GetPeopleForReport then rebuild the list from PeopleSource
        /// instead of reading hdnArrayPersonIDs.
        /// </summary>
        protected HiddenField hdnAllPeople;
        protected Button btnHideMovePeople;
        protected Button btnHidePsiProgrammingControl;
        protected Button btnHideAddPerson;
        protected Panel pnlMySearch;
        protected UpdatePanel udpMySearch;
        protected GridView gdvMySearch;
        protected Button btnHideMySearch;
        protected ModalPopupExtender modMySearch;
        protected Button btnMockLoading;
        /// <summary>
        /// Backs PersonIdLocal; written on first load with the current user's id and read back with
        /// int.Parse.
        /// </summary>
        protected HiddenField hdnIdPerson;
        protected HiddenField hdnShowPsi;
        protected HiddenField hdnShowComp;
        protected HiddenField hdnShowInt;
        /// <summary>
        /// Keeps the EventID query-string value received on first load so it is rendered into the
        /// page.
        /// </summary>
        protected HiddenField hdnRequestEventID;
        /// <summary>
        /// Backs the Elements property; EjecutaSearchCorporativo sends its value to client script
        /// after JavaScript-encoding it.
        /// </summary>
        protected HiddenField hdnElements;
        /// <summary>
        /// Backs ElementID; the text "0" or an empty value both mean no element filter.
        /// </summary>
        protected HiddenField hdnElementID;
        protected Button btnSearchElementsRelations;
        protected UpdatePanel udpOrganizationalLevels;
        protected DropDownList ddlLevels;
        protected CheckBox cb_Todos;
        protected UpdatePanel udpVacancyStatues;
        protected DropDownList ddlVacancyStatus;
        protected DropDownList ddlPersonStatus;
        protected Panel pnlAlias;
        protected TextBox txbAlias;
        protected TextBox txtPersonName;
        protected UpdatePanel updFiltros;
        protected DropDownList ddlEvents;
        protected UpdatePanel udpDueDate;
        protected TextBox txtBeginRegisterDate;
        protected Image imgBeginRegisterDate;
        protected CalendarExtender calBeginRegisterDate;
        protected TextBox txtEndRegisterDate;
        protected Image imgEndRegisterDate;
        protected CalendarExtender calEndRegisterDate;
        protected CustomValidator cvlRegisterDate;
        protected UpdatePanel udpJobPositions;
        protected DropDownList ddlJobPositions;
        protected UpdatePanel udpVacancies;
        protected DropDownList ddlVacancies;
        protected DropDownList ddlCareers;
        protected DropDownList ddlUniversity;
        protected TextBox txtBeginYieldRange;
        protected TextBox txtEndYieldRange;
        protected CustomValidator cvlYieldRange;
        protected Button btnHideFilter;
        protected Panel pnlBlock;
        protected Label lblMessage;
        protected Image imgLoader;
        protected ModalPopupExtender modalMessage;
        protected Label lblReportTypeTitle;
        protected DropDownList ddlReportType;
        /// <summary>
        /// Written by ddlReportType_SelectedIndexChanged and by the IsComparativeReport setter; the
        /// getter of that property ignores it and reads the combo index instead.
        /// </summary>
        protected HiddenField hdnIsComparative;
        protected UpdatePanel udpCheckbox;
        protected CheckBox chkAllSearch;
        protected LinkButton lnkJobPositions;
        protected Panel pnlJobPosition;
        protected Panel pnlHeadJobPosition_Title;
        protected Label lblHeadJobPosition_Title;
        protected DORBETRA.Olympus.Application.Resources.UIControls.JobPositionsSearchControl jobPositionSearch;
        /// <summary>
        /// Backs JobPositionsSelected; report type "3" refuses to run while this field is empty.
        /// </summary>
        protected HiddenField hdnJobPositionsCompare;
        protected ImageButton btnCancelJobPosition;
        protected ModalPopupExtender modJobPosition;
        protected UpdatePanel udpReports;
        protected ImageButton imgReports;
        protected PopupControlExtender ppLanguageReport;
        protected Panel pnlReportLanguage;
        protected ImageButton imgReportIngles;
        protected LinkButton lnkbtnIngles;
        protected ImageButton imgReportEspanol;
        protected LinkButton LinkButton2;
        protected UpdatePanel updBtnSearchPeople;
        protected Button btnSearchPeople;
        protected Button btnHideBulkEdition;
        protected Button btnMovePeople;
        protected Button btnSavePsiProgramming;
        protected Button btnChangePersonStatus;
        protected Panel pnlUserColumns;
        protected DORBETRA.Olympus.Application.Resources.UIControls.UserColumnsControl usrColumnsControl;
        protected UpdatePanel udpUserColumnsConfiguration;
        protected Button btnSaveConfiguration;
        protected Button btnCancelConfiguration;
        protected ModalPopupExtender modUserColumns;
        protected Button lnkMockUserColumns;
        protected UpdatePanel udpPeople;
        /// <summary>
        /// Backs CompanyLocal; set on first load and at the start of each search, and parsed with
        /// int.Parse, so it must hold an integer by the time it is read.
        /// </summary>
        protected HiddenField hdnIdCompany;
        /// <summary>
        /// Backs TotalRows; an empty value reads as 0.
        /// </summary>
        protected HiddenField hdnFoundRegisters;
        /// <summary>
        /// Receives the selected-record count in lnkSelectAll_Click and is emptied in BindPeople.
        /// </summary>
        protected HiddenField hdnSelectedRegisters;
        /// <summary>
        /// Backs IsUpdatePeopleInformation; stores "True" or "False" from bool.ToString.
        /// </summary>
        protected HiddenField hdnIsUpdate;
        /// <summary>
        /// Backs CurrentDataForUpdate, which CLOSE_PROCESS fills with the command argument before
        /// raising SaveStatus.
        /// </summary>
        protected HiddenField hdnCurrentID;
        protected HiddenField hdnCurrentUpdate;
        /// <summary>
        /// Comma-separated list of selected people; each entry is a pipe-joined record in the
        /// order: person-process id, competences flag, person id, level id, active flag, person
        /// status, process field. The format must match the string gdvPeople_RowDataBound builds
        /// for each checkbox, because VerifyPersonChecked compares whole records as text.
        /// </summary>
        protected HiddenField hdnArrayPersonIDs;
        protected HiddenField hdnArrayPersonIDsMasive;
        protected HiddenField hdnSelectedCompanies;
        /// <summary>
        /// Backs IsSelectAll as "True" or "False"; its getter parses this text with bool.Parse.
        /// </summary>
        protected HiddenField hdnIsSelectAll;
        /// <summary>
        /// Backs CurrentPage; an empty value reads as page 1.
        /// </summary>
        protected HiddenField hdnCurrentPage;
        /// <summary>
        /// Backs the FitersSearched property.
        /// </summary>
        protected HiddenField hdnFiltersSearched;
        protected Panel pnlListTitle;
        protected Label lblTitle;
        protected UpdatePanel udpCalculateCompetences;
        protected Button btnCalculateCompetences;
        protected Button btnReSendCandidates;
        protected Panel pnlWorking;
        protected Button btnMokeButton;
        protected ModalPopupExtender mpeWorking;
        protected Label lblFoundRegisters;
        protected Panel pnlOptionsListPanel;
        protected LinkButton lnkSelectAll;
        protected LinkButton lnkUserColumns;
        protected LinkButton imgSectionReport;
        protected PopupControlExtender ppeSectionReportFormats;
        protected Panel pnlSectionReportFormats;
        protected DORBETRA.Olympus.Application.Resources.UIControls.ReportSection ucReportSection;
        protected Panel pnlLegend;
        protected Button btnUpdateInformation;
        protected Button btnCancelUpdateInformation;
        protected GridView gdvPeople;
        protected Panel pnlUpdateOptions;
        /// <summary>
        /// Value that the UPDATE_INFORMATION command copies into one column of every bulk-edit row.
        /// </summary>
        protected HiddenField hdnCurrentUpdateValue;
        protected TextBox txtFirstName;
        protected ImageButton imgFirstName;
        protected TextBox txtSecondName;
        protected ImageButton imgSecondName;
        protected TextBox txtLastName;
        protected ImageButton imgLastName;
        protected TextBox txtSecondLastName;
        protected ImageButton imgSecondLastName;
        protected DORBETRA.Olympus.Application.Resources.UIControls.LocationControl ctrlBirthLocationControl;
        protected ImageButton imgBirthCity;
        protected TextBox txtSchoolName;
        protected ImageButton imgSchoolName;
        protected DORBETRA.Olympus.Application.Resources.UIControls.LocationControl ctrlSchoolLocationControl;
        protected ImageButton imgSchoolCity;
        protected TextBox txtLastJobPosition;
        protected ImageButton imgLastJobPosition;
        protected TextBox txtLastCompany;
        protected ImageButton imgLastCompany;
        protected DORBETRA.Olympus.Application.Resources.UIControls.LocationControl ctrlLocationControl;
        protected ImageButton imgCurrentLocation;
        protected GridView gdvPeopleEdit;
        protected Panel pnlPager;
        protected LinkButton lnkBackPage;
        protected DropDownList ddlSelectedPage;
        protected LinkButton lnkNextPage;

        #endregion

        /// <summary>
        /// Recreated in Page_Load on every request; its ProductLite flag trims report types and
        /// filters on first load and relabels one header cell.
        /// </summary>
        private SecurityController SecObj;
        /// <summary>
        /// Built in Page_Load for every request, so control event handlers, which run later in the
        /// page lifecycle, can call it.
        /// </summary>
        private SearchPresenter objPresenter;
        /// <summary>
        /// Plain field backing ChangeProcessStatus; it is not stored between requests, so it is
        /// false at the start of each one until a handler sets it just before raising SaveStatus.
        /// </summary>
        private bool blnChangeProcessStatus;

        #region inicialization

        // se configura la pagina
        private void ConfigurePage()
        {
            // Runs first in Page_Load on every request, so the hidden fields always carry this
            // request's company selection and feature flags as text such as "True".
            hdnSelectedCompanies.Value = SelectedCompaniesCorp;
            hdnShowComp.Value = ShowCompetences.ToString();
            hdnShowInt.Value = ShowInterview.ToString();
            hdnShowPsi.Value = ShowPsychometrics.ToString();

            // se le da el comportamiento al combo de tipo de reporte
            ddlReportType.Attributes.Add("onchange", "DisplayJobPositionLink();");
            // Keystrokes are filtered in the browser by VerifyNumbers, but the server still
            // converts these boxes with double.Parse in BeginYieldRange and EndYieldRange.
            txtBeginYieldRange.Attributes.Add("onkeypress", "return VerifyNumbers(event);");
            txtEndYieldRange.Attributes.Add("onkeypress", "return VerifyNumbers(event);");
            ddlEvents.Attributes.Add("onchange", "ClearEventHidden();");
            //se le da el CompanyConfiguration al usercontrol
            jobPositionSearch.CurrentCompany = CurrentCompanyConfiguration;
            jobPositionSearch.CurrentUser = CurrentIdentity;
            //se le da el CompanyConfiguration al usercontrol
            usrColumnsControl.CurrentCompany = CurrentCompanyConfiguration;
            usrColumnsControl.CurrentUser = CurrentIdentity;
            psiProgrammingControl.CurrentCompany = CurrentCompanyConfiguration;
            // Multiple programming matches btnSavePsiProgramming_Click, which passes an array of
            // person-process ids rather than a single one.
            psiProgrammingControl.IsMultipleProgramming = true;

            // si la empresa tiene la funcionalidad de competencias, mostramos los documentos compartidos
            if (ShowCompetences)
            {
                // Startup scripts registered here run once the page or partial update is rendered;
                // the keys are distinct, so each registers independently.
                ScriptManager.RegisterStartupScript(this.Page, Page.GetType(), "ShowSections", "$('#dDocumentsss').show();", true);
            }
            else
            {
                // Without the competences feature the report combo is hidden and the yield-range
                // and report sections are hidden by script; Page_Load additionally removes report
                // values "6" and "7" on first load.
                ddlReportType.Visible = false;
                ScriptManager.RegisterStartupScript(this.Page, Page.GetType(), "ShowRendimiento", "$('#divYieldRange').hide();", true);
                ScriptManager.RegisterStartupScript(this.Page, Page.GetType(), "ShowReports", "$('#divReports').hide();", true);
            }
        }

        // se ocultan las columnas excedente y crema
        private void HideColumns()
        {
            // This test uses the option's position, not its value, while Page_Load removes options
            // by value; if options before it are removed or reordered, a different report type
            // sits at index 1.
            if (ddlReportType.SelectedIndex == 1)//Reportes Excel Consolidado
            {
                chkAllSearch.Visible = false;
                // Column 0 holds the row selection checkbox; it is only toggled when the grid has
                // rows, so an empty grid keeps its previous setting.
                if (gdvPeople.Rows.Count > 0)
                {
                    lnkSelectAll.Visible = false;
                    gdvPeople.Columns[0].Visible = false;
                }
            }
            else
            {
                chkAllSearch.Visible = true;
                if (gdvPeople.Rows.Count > 0)
                {
                    gdvPeople.Columns[0].Visible = true;
                    lnkSelectAll.Visible = true;
                    lnkUserColumns.Visible = true;
                    pnlLegend.Visible = true;
                    if (!IsSelectAll)
                        lnkSelectAll.Text = "Seleccionar todos";
                }
            }
        }

        #endregion
        #region logica

        // se obtienen el numero de personas seleccionadas
        private int SelectedPeople()
        {
            // Counts records by splitting on commas; an empty field gives 0, and n commas give n+1
            // records, e.g. "10|...,11|..." gives 2.
            if (hdnArrayPersonIDs.Value.Equals(string.Empty))
                return 0;
            else
                return hdnArrayPersonIDs.Value.Split(',').Length;
        }

        // llenado de datatable para la edicion
        private void PrepareForBulkEdit()
        {
            // valor is the number of explicitly selected records; 0 means no explicit selection,
            // and then every row of PeopleSource goes into the bulk table.
            int valor = SelectedPeople();
            DataTable bulk = new DataTable();
            DataTable people = PeopleSource.Copy();
            string data = string.Empty;
            string activeFlag = string.Empty;
            string competences = string.Empty;

            // Only the two id columns are filled here; the other columns start empty and are
            // written later by UpdateRow or the UPDATE_INFORMATION command.
            bulk.Columns.Add("id_persona_proceso");
            bulk.Columns.Add("id_persona");
            bulk.Columns.Add("id_nivel_organizacional");
            bulk.Columns.Add("primer_nombre");
            bulk.Columns.Add("segundo_nombre");
            bulk.Columns.Add("apellido_paterno");
            bulk.Columns.Add("apellido_materno");
            bulk.Columns.Add("sexo");
            bulk.Columns.Add("id_estado_civil");
            bulk.Columns.Add("id_titulo_profesional");
            bulk.Columns.Add("institucion_educativa");
            bulk.Columns.Add("ultimo_puesto");
            bulk.Columns.Add("ultima_empresa");
            bulk.Columns.Add("id_ciudad_actual");
            bulk.Columns.Add("ciudad_actual");
            bulk.Columns.Add("id_ciudad_institucion");
            bulk.Columns.Add("ciudad_institucion");
            bulk.Columns.Add("id_ciudad_nacimiento");
            bulk.Columns.Add("ciudad_nacimiento");

            foreach (DataRow row in people.Rows)
            {

                data = string.Empty;
                DataRow newRow = bulk.NewRow();

                if (valor > 0)
                {
                    // DBNull in COMP_reporte is written as "False", the same default
                    // gdvPeople_RowDataBound uses, so the rebuilt record can match the one stored
                    // for the checkbox.
                    competences = row["COMP_reporte"] != DBNull.Value ? row["COMP_reporte"].ToString() : "False";
                    // activeFlag is "1" only when the person status equals PersonStatus.Active and
                    // the process status text is "1"; e.g. an Active person in process status 2
                    // gets "0".
                    activeFlag = (row["id_estatus_persona"].ToString().Equals(((int)PersonStatus.Active).ToString())) && (row["id_estatus_proceso"].ToString().Equals("1")) ? "1" : "0";
                    // Rebuilds the seven-field record for this row; VerifyPersonChecked matches it
                    // against the selection as exact text, so this string must be composed exactly
                    // like the record the grid stored or the row is left out of the bulk table.
                    data += row["id_persona_proceso"].ToString() + "|" + competences
                        + "|" + row["id_persona"].ToString() + "|" + row["id_nivel_organizacional"].ToString()
                        + "|" + activeFlag + "|" + row["id_estatus_persona"].ToString()
                        + "|" + row["id_estatus_proceso"].ToString();

                    if (VerifyPersonChecked(data))
                    {
                        newRow["id_persona_proceso"] = row["id_persona_proceso"];
                        newRow["id_persona"] = row["id_persona"];
                        bulk.Rows.Add(newRow);
                    }
                }
                else
                {
                    newRow["id_persona_proceso"] = row["id_persona_proceso"];
                    newRow["id_persona"] = row["id_persona"];
                    bulk.Rows.Add(newRow);
                }
            }

            // Stored as a copy; btnHideBulkEdition_Click then checks its row count before raising
            // SearchPeopleForEdit.
            BulkEditSource = bulk.Copy();
        }

        // actualizacion de los datos first, second, last, school y jobPosition
        private void UpdateRow(GridViewRow gridViewRow, int intRowIndex)
        {
            // Text boxes are found by ID under cell 1 of the edited row and written into the
            // stored table at the same index, so the edit grid's row order must stay aligned with
            // BulkEditSource's row order.
            BulkEditSource.Rows[intRowIndex]["primer_nombre"] = ((TextBox)gridViewRow.Cells[1].FindControl("txtFirstName")).Text;
            BulkEditSource.Rows[intRowIndex]["segundo_nombre"] = ((TextBox)gridViewRow.Cells[1].FindControl("txtSecondName")).Text;
            BulkEditSource.Rows[intRowIndex]["apellido_paterno"] = ((TextBox)gridViewRow.Cells[1].FindControl("txtLastName")).Text;
            BulkEditSource.Rows[intRowIndex]["apellido_materno"] = ((TextBox)gridViewRow.Cells[1].FindControl("txtSecondLastName")).Text;
            BulkEditSource.Rows[intRowIndex]["institucion_educativa"] = ((TextBox)gridViewRow.Cells[1].FindControl("txtSchoolName")).Text;
            BulkEditSource.Rows[intRowIndex]["ultimo_puesto"] = ((TextBox)gridViewRow.Cells[1].FindControl("txtLastJobPosition")).Text;
            BulkEditSource.Rows[intRowIndex]["ultima_empresa"] = ((TextBox)gridViewRow.Cells[1].FindControl("txtLastCompany")).Text;

            // Rebinding redraws the edit grid from the stored table; location columns are not
            // touched here and change only through UPDATE_INFORMATION.
            gdvPeopleEdit.DataSource = BulkEditSource;
            gdvPeopleEdit.DataBind();
        }

        /// <summary>
        /// Muestra las columnas personalizadas por empresa y usuario
        /// </summary>
        private void ShowUserColumns()
        {
            //corporativo
            if (!CurrentCompanyConfiguration.IsCorporative)
                gdvPeople.Columns[1].Visible = false;
            else
                gdvPeople.Columns[1].Visible = true;

            // Column 0 (selection checkbox) is hidden for report value "1"; otherwise it shows
            // only when psychometrics or competences are enabled. The "RPE" configuration row
            // below can override this.
            if (ddlReportType.SelectedValue.Equals("1"))
                gdvPeople.Columns[0].Visible = false;
            else
                gdvPeople.Columns[0].Visible = ShowPsychometrics || ShowCompetences;

            // Each configuration row supplies codigo and bit_activo; bit_activo is cast straight
            // to bool, so it must be a non-null boolean. Each code maps to a fixed grid column
            // index (NP 3, FR 4, E 5, P 6, VE 7, EA 8, EPR 9, RP–RIP 10–14, RC–REC 15–20, RE–REN
            // 21–25, PP 26–40), so inserting a markup column shifts every mapping.
            foreach (DataRow theRow in UserColumnsSource.Rows)
            {
                switch (theRow["codigo"].ToString())
                {
                    case "NP":
                        // Codes not listed in the switch are ignored, and a column whose code has
                        // no row keeps the visibility it already had.
                        gdvPeople.Columns[3].Visible = (bool)theRow["bit_activo"];
                        break;
                    case "FR":
                        gdvPeople.Columns[4].Visible = (bool)theRow["bit_activo"];
                        break;
                    case "E":
                        gdvPeople.Columns[5].Visible = (bool)theRow["bit_activo"];
                        break;
                    case "P":
                        gdvPeople.Columns[6].Visible = (bool)theRow["bit_activo"];
                        break;
                    case "VE":
                        gdvPeople.Columns[7].Visible = (bool)theRow["bit_activo"];
                        break;
                    case "EA":
                        gdvPeople.Columns[8].Visible = (bool)theRow["bit_activo"];
                        break;
                    case "RP":
                        // Feature-gated columns show only when both the company feature flag and
                        // the user's setting are on; e.g. RP with bit_activo true but
                        // psychometrics disabled stays hidden.
                        gdvPeople.Columns[10].Visible = ShowPsychometrics ? (bool)theRow["bit_activo"] : false;
                        break;
                    case "EP":
                        gdvPeople.Columns[11].Visible = ShowPsychometrics ? (bool)theRow["bit_activo"] : false;
                        break;
                    case "CP":
                        gdvPeople.Columns[12].Visible = ShowPsychometrics ? (bool)theRow["bit_activo"] : false;
                        break;
                    case "CLP":
                        gdvPeople.Columns[13].Visible = ShowPsychometrics ? (bool)theRow["bit_activo"] : false;
                        break;
                    case "RIP":
                        gdvPeople.Columns[14].Visible = ShowPsychometrics ? (bool)theRow["bit_activo"] : false;
                        break;
                    case "RC":
                        // Competence columns follow the same double condition with
                        // ShowCompetences, and the interview columns below with ShowInterview.
                        gdvPeople.Columns[15].Visible = ShowCompetences ? (bool)theRow["bit_activo"] : false;
                        break;
                    case "EC":
                        gdvPeople.Columns[16].Visible = ShowCompetences ? (bool)theRow["bit_activo"] : false;
                        break;
                    case "CC":
                        gdvPeople.Columns[17].Visible = ShowCompetences ? (bool)theRow["bit_activo"] : false;
                        break;
                    case "CLC":
                        gdvPeople.Columns[18].Visible = ShowCompetences ? (bool)theRow["bit_activo"] : false;
                        break;
                    case "IDS":
                        gdvPeople.Columns[19].Visible = ShowCompetences ? (bool)theRow["bit_activo"] : false;
                        break;
                    case "REC":
                        gdvPeople.Columns[20].Visible = ShowCompetences ? (bool)theRow["bit_activo"] : false;
                        break;
                    case "RE":
                        gdvPeople.Columns[21].Visible = ShowInterview ? (bool)theRow["bit_activo"] : false;
                        break;
                    case "EE":
                        gdvPeople.Columns[22].Visible = ShowInterview ? (bool)theRow["bit_activo"] : false;
                        break;
                    case "CE":
                        gdvPeople.Columns[23].Visible = ShowInterview ? (bool)theRow["bit_activo"] : false;
                        break;
                    case "CLE":
                        gdvPeople.Columns[24].Visible = ShowInterview ? (bool)theRow["bit_activo"] : false;
                        break;
                    case "REN":
                        gdvPeople.Columns[25].Visible = ShowInterview ? (bool)theRow["bit_activo"] : false;
                        break;
                    case "RPE":
                        // RPE also drives column 0, so depending on the interview flag and its
                        // bit_activo it can undo the selection-column rule set before the loop.
                        gdvPeople.Columns[0].Visible = ShowInterview ? (bool)theRow["bit_activo"] : false;
                        break;
                    case "PP":
                        // When PP is inactive the test columns keep their previous visibility;
                        // they are not hidden in that case.
                        if ((bool)theRow["bit_activo"])
                        {
                            // Walks the fifteen columns 26 to 40; each is shown only when its
                            // header abbreviation, mapped through
                            // UIUtils.GetCodeNameByAbreviation, is among the company's
                            // CurrentModules values.
                            for (int intIndex = 0; intIndex <= 14; intIndex++)
                            {
                                string strHeaderText = gdvPeople.Columns[26 + intIndex].HeaderText;

                                if (CurrentModules.ContainsValue(UIUtils.GetCodeNameByAbreviation(strHeaderText)))
                                {
                                    gdvPeople.Columns[26 + intIndex].Visible = true;
                                }
                                else
                                {
                                    gdvPeople.Columns[26 + intIndex].Visible = false;
                                }
                            }
                        }
                        break;
                    case "EPR":
                        gdvPeople.Columns[9].Visible = (bool)theRow["bit_activo"];
                        break;
                }
            }

            //corporativo
            if (CurrentCompanyConfiguration.IsCorporative)
                gdvPeople.Columns[gdvPeople.Columns.Count - 1].Visible = true;
        }

        // salva los filtros aplicados
        private void SaveFilters()
        {
            // Serialises fourteen pipe-separated fields in fixed order: vacancy, event, vacancy
            // status, person status, element, level, job position, begin date, end date, begin
            // yield, end yield, name, company, user. SetFilters reads the first twelve by
            // position, so both must keep the same order.
            string strData = string.Empty;

            // A null nullable prints as empty text, which becomes "-1"; e.g. only EventID 7 set
            // gives "-1|7|-1|-1|..." for the leading fields.
            strData += VacancyID.ToString() != string.Empty ? VacancyID.ToString() : "-1";
            strData += "|" + (EventID.ToString() != string.Empty ? EventID.ToString() : "-1");
            strData += "|" + (VacancyStatusID.ToString() != string.Empty ? VacancyStatusID.ToString() : "-1");
            strData += "|" + (PersonStatusID.ToString() != string.Empty ? PersonStatusID.ToString() : "-1");
            strData += "|" + (ElementID.ToString() != string.Empty ? ElementID.ToString() : "-1");
            strData += "|" + (LevelID.ToString() != string.Empty ? LevelID.ToString() : "-1");
            strData += "|" + (JobPositionID.ToString() != string.Empty ? JobPositionID.ToString() : "-1");
            // Dates use DateTime.ToString with the current culture, and SetFilters reads them back
            // with DateTime.Parse under the culture of that request.
            strData += "|" + (RegisterBeginDate.ToString() != string.Empty ? RegisterBeginDate.ToString() : "-1");
            strData += "|" + (RegisterEndDate.ToString() != string.Empty ? RegisterEndDate.ToString() : "-1");
            strData += "|" + (BeginYieldRange.ToString() != string.Empty ? BeginYieldRange.ToString() : "-1");
            strData += "|" + (EndYieldRange.ToString() != string.Empty ? EndYieldRange.ToString() : "-1");
            // An empty name is also stored as "-1", so SetFilters leaves the name box untouched in
            // that case.
            strData += "|" + (PersonName.ToString() != string.Empty ? PersonName.ToString() : "-1");
            strData += "|" + (CurrentCompanyConfiguration.CompanyID.ToString() != string.Empty ? CurrentCompanyConfiguration.CompanyID.ToString() : "-1");
            strData += "|" + (CurrentIdentity.Id_Persona.ToString() != string.Empty ? CurrentIdentity.Id_Persona.ToString() : "-1");

            SearchFilters = strData;
        }

        // poner los filtros aplicados
        private void SetFilters()
        {
            // An empty stored string restores nothing and leaves every filter control as it is.
            string strData = SearchFilters;

            if (strData != string.Empty)
            {
                // Fields are read by index 0 to 11; the company and user fields at 12 and 13 are
                // written but not restored. Each "-1" skips its setter, so that control keeps its
                // current value.
                Array arrData = strData.Split('|');

                // The setters assign SelectedValue on dropdowns, so a restored id must already be
                // present among the list items.
                if (arrData.GetValue(0).ToString() != "-1")
                    VacancyID = int.Parse(arrData.GetValue(0).ToString());
                if (arrData.GetValue(1).ToString() != "-1")
                    EventID = int.Parse(arrData.GetValue(1).ToString());
                if (arrData.GetValue(2).ToString() != "-1")
                    VacancyStatusID = int.Parse(arrData.GetValue(2).ToString());
                if (arrData.GetValue(3).ToString() != "-1")
                    PersonStatusID = int.Parse(arrData.GetValue(3).ToString());
                if (arrData.GetValue(4).ToString() != "-1")
                    ElementID = int.Parse(arrData.GetValue(4).ToString());
                if (arrData.GetValue(5).ToString() != "-1")
                    LevelID = int.Parse(arrData.GetValue(5).ToString());
                if (arrData.GetValue(6).ToString() != "-1")
                    JobPositionID = int.Parse(arrData.GetValue(6).ToString());
                if (arrData.GetValue(7).ToString() != "-1")
                    RegisterBeginDate = DateTime.Parse(arrData.GetValue(7).ToString());
                if (arrData.GetValue(8).ToString() != "-1")
                    RegisterEndDate = DateTime.Parse(arrData.GetValue(8).ToString());
                if (arrData.GetValue(9).ToString() != "-1")
                    BeginYieldRange = double.Parse(arrData.GetValue(9).ToString());
                if (arrData.GetValue(10).ToString() != "-1")
                    EndYieldRange = double.Parse(arrData.GetValue(10).ToString());
                if (arrData.GetValue(11).ToString() != "-1")
                    PersonName = arrData.GetValue(11).ToString();
            }
        }

        //obtener color de hexa a rgb
        public Color GetColorFromHex(string HexColor)
        {
            // Empty text gives Color.Transparent without calling ColorTranslator; otherwise HTML
            // notation such as "#709FCD" is converted to the matching color.
            if (HexColor != "")
                return ColorTranslator.FromHtml(HexColor);
            else
                return System.Drawing.Color.Transparent;
        }

        //Se obtienen las personas para editar
        private string GetPeopleForEdit()
        {

            // Returns the selected people who can be moved or given tests, as comma-joined
            // seven-field records; an empty result means nobody qualified, which the callers
            // report with an alert.
            string data = string.Empty;
            string strPeopleForEdit = string.Empty;
            string activeFlag = string.Empty;
            string competences = string.Empty;



            // In select-all mode the list is rebuilt from PeopleSource, keeping rows whose process
            // status is "1" and whose person status is Active or OnDemand.
            if (hdnAllPeople.Value.Equals("ALL"))
            {
                DataTable people = PeopleSource.Copy();

                foreach (DataRow row in people.Rows)
                {
                    if (row["id_estatus_proceso"].ToString().Equals("1") && (row["id_estatus_persona"].ToString().Equals(((int)PersonStatus.Active).ToString()) || row["id_estatus_persona"].ToString().Equals(((int)PersonStatus.OnDemand).ToString())))
                    {
                        competences = row["COMP_reporte"] != DBNull.Value ? row["COMP_reporte"].ToString() : "False";
                        // The active flag is still computed, so an OnDemand person passes the
                        // filter above but carries "0" in the fifth field.
                        activeFlag = (row["id_estatus_persona"].ToString().Equals(((int)PersonStatus.Active).ToString())) && (row["id_estatus_proceso"].ToString().Equals("1")) ? "1" : "0";
                        data = row["id_persona_proceso"].ToString() + "|" + competences
                            + "|" + row["id_persona"].ToString() + "|" + row["id_nivel_organizacional"].ToString()
                            + "|" + activeFlag + "|" + row["id_estatus_persona"].ToString()
                            + "|" + row["id_estatus_proceso"].ToString();

                        // Each record is followed by a comma and the last comma is cut off; e.g.
                        // two qualifying rows "A,B," become "A,B".
                        strPeopleForEdit += data + ",";
                    }
                }

                if (!strPeopleForEdit.Equals(string.Empty))
                    strPeopleForEdit = strPeopleForEdit.Substring(0, strPeopleForEdit.Length - 1);
            }
            else
            {
                string[] arrData, peopleData;

                // Outside select-all mode the hidden selection is filtered with the same rule,
                // reading the record fields by position.
                foreach (string strValue in hdnArrayPersonIDs.Value.Split(','))
                {

                    string strStatus = strValue;

                    peopleData = strStatus.Split('|');
                    // Index 6 is the process field and index 5 the person status; e.g.
                    // "3|False|8|2|1|1|1" passes when 1 is the Active status value.
                    if (peopleData[6].Equals("1") && (peopleData[5].Equals(((int)PersonStatus.Active).ToString()) || peopleData[5].Equals(((int)PersonStatus.OnDemand).ToString())))
                    {
                        strPeopleForEdit += strValue + ",";    
                    }
                    
                }
                if (!strPeopleForEdit.Equals(string.Empty))
                    strPeopleForEdit = strPeopleForEdit.Substring(0, strPeopleForEdit.Length - 1);
            }

            return strPeopleForEdit;
        }

        // obtiene el string de las personas seleccionadas
        private string GetPeopleAllSelect()
        {
            // Used by lnkSelectAll_Click to refill hdnArrayPersonIDs; returns an empty string
            // unless hdnAllPeople is "ALL", which is how deselecting clears the selection.
            string activeFlag = string.Empty;
            string competences = string.Empty;
            string data = string.Empty;

            if (hdnAllPeople.Value.Equals("ALL"))
            {
                DataTable people = PeopleSource.Copy();

                foreach (DataRow row in people.Rows)
                {
                    competences = row["COMP_reporte"] != DBNull.Value ? row["COMP_reporte"].ToString() : "False";
                    activeFlag = (row["id_estatus_persona"].ToString().Equals(((int)PersonStatus.Active).ToString())) && (row["id_estatus_proceso"].ToString().Equals("1")) ? "1" : "0";
                    // Here the seventh field comes from proceso_activo turned into "1" or "0", the
                    // same source gdvPeople_RowDataBound uses for the checkbox record, so rows
                    // selected this way render as checked.
                    data += row["id_persona_proceso"].ToString() + "|" + competences
                        + "|" + row["id_persona"].ToString() + "|" + row["id_nivel_organizacional"].ToString()
                        + "|" + activeFlag + "|" + row["id_estatus_persona"].ToString()
                        + "|" + ((bool.Parse(row["proceso_activo"].ToString())) ? "1" : "0") + ",";
                }

                if (!data.Equals(string.Empty))
                    data = data.Substring(0, data.Length - 1);
            }
            else
                data = string.Empty;

            return data;
        }

        // obtiene el string de las personas seleccionadas
        private string GetPeopleForReportEspecial(string arrayPersonPRocessIDs)
        {
            // Keeps only the first field (person-process id) of each record and joins them with
            // '|'; e.g. "10|x|...,11|y|..." gives "10|11". Empty input returns an empty string.
            string _strReturn = string.Empty;

            if (arrayPersonPRocessIDs.Length > 0)
            {
                foreach (string data in arrayPersonPRocessIDs.Split(','))
                {
                    _strReturn += data.ToString().Split('|')[0] + "|";
                }

                // Removes the trailing '|' that the loop leaves; once the loop has run, the string
                // always contains '|'.
                _strReturn = _strReturn.Contains("|") ? _strReturn.Substring(0, _strReturn.Length - 1) : _strReturn;
            }
         
            return _strReturn;
        }

        // obtiene el string de las personas seleccionadas
        private string GetPeopleForReport()
        {
            // In select-all mode every row of PeopleSource becomes a record with no status
            // filtering; otherwise the hidden selection is returned unchanged. Callers then match
            // rows by the first field.
            string activeFlag = string.Empty;
            string competences = string.Empty;
            string data = string.Empty;

            if (hdnAllPeople.Value.Equals("ALL"))
            {
                DataTable people = PeopleSource.Copy();

                foreach (DataRow row in people.Rows)
                {
                    competences = row["COMP_reporte"] != DBNull.Value ? row["COMP_reporte"].ToString() : "False";
                    activeFlag = (row["id_estatus_persona"].ToString().Equals(((int)PersonStatus.Active).ToString())) && (row["id_estatus_proceso"].ToString().Equals("1")) ? "1" : "0";
                    // The seventh field here is the raw id_estatus_proceso value, not the "1"/"0"
                    // derived from proceso_activo as in GetPeopleAllSelect.
                    data += row["id_persona_proceso"].ToString() + "|" + competences
                        + "|" + row["id_persona"].ToString() + "|" + row["id_nivel_organizacional"].ToString()
                        + "|" + activeFlag + "|" + row["id_estatus_persona"].ToString()
                        + "|" + row["id_estatus_proceso"].ToString() + ",";
                }

                if (!data.Equals(string.Empty))
                    data = data.Substring(0, data.Length - 1);
            }
            else
                data = hdnArrayPersonIDs.Value;

            return data;
        }

        // obtiene el string de las personas seleccionadas
        private string GetPeopleForReport(DataTable dt)
        {
            // Overload that fills only the first field and leaves six empty ones; e.g. ids 5 and 9
            // give "5||||||,9||||||", and splitting an entry on '|' still yields seven parts.
            string strReturn = string.Empty;

            foreach (DataRow row in dt.Rows)
            {
                strReturn = strReturn + row["id_persona_proceso"].ToString() + "||||||,";
            }

            if (!strReturn.Equals(string.Empty))
                strReturn = strReturn.Substring(0, strReturn.Length - 1);

            return strReturn;
        }

        // verifica si la persona se encuentra entre las seleccionadas
        private bool VerifyPersonChecked(string strData)
        {
            // Compares the whole record as exact, case-sensitive text against each comma-separated
            // entry; a difference in any field gives false. The loop does not stop at the first
            // match, which does not change the result.
            bool blnChecked = false;
            string[] arrData = hdnArrayPersonIDs.Value.Split(',');

            foreach (string strValue in arrData)
            {
                if (strValue.Equals(strData))
                    blnChecked = true;
            }

            return blnChecked;
        }

        //obtiene las personas que han sido colocadas para ser movidas
        private string GetPeopleForMove()
        {
            string[] arrData;
            string[] peopleData;
            string data;
            string strPeopleForEdit = string.Empty;

            // Keeps records whose fifth field (index 4, the active flag) is "1"; e.g.
            // "3|False|8|2|1|1|1" is kept and "3|False|8|2|0|4|1" is dropped. Kept records are
            // comma-joined with the last comma trimmed.
            arrData = hdnArrayPersonIDs.Value.Split(',');
            strPeopleForEdit = string.Empty;

            foreach (string strValue in arrData)
            {
                data = strValue;
                peopleData = data.Split('|');
                if (peopleData[4].Equals("1"))
                    strPeopleForEdit = strPeopleForEdit + strValue + ",";
            }

            if (!strPeopleForEdit.Equals(string.Empty))
                strPeopleForEdit = strPeopleForEdit.Substring(0, strPeopleForEdit.Length - 1);

            return strPeopleForEdit;
        }

        //valida si la empresa actual es la misma a la cual se hace el filtro
        private void ValidateActiveControlsByCompanys()
        {
            // Add, move, test and bulk-edit items show only when the filter covers exactly one
            // company and it is the current company; e.g. {current} shows them, {current, other}
            // hides them. Both branches use the key "liDisabled", and ScriptManager ignores a
            // second registration of the same type and key in one request, so the first call wins.
            if (SelectedCompanies.Count == 1 && SelectedCompanies.Contains(CurrentCompanyConfiguration.CompanyID))
                ScriptManager.RegisterStartupScript(this, this.GetType(), "liDisabled", "$('#liAddPerson').show();$('#liMovePerson').show();$('#liAddTest').show();$('#liBulkEdition').show();", true);
            else
                ScriptManager.RegisterStartupScript(this, this.GetType(), "liDisabled", "$('#liAddPerson').hide();$('#liMovePerson').hide();$('#liAddTest').hide();$('#liBulkEdition').hide();", true);
        }

        #endregion
        #region eventos controles estandar

        /// <summary>
        /// Constructor de la página de "Buscar Candidato"
        /// </summary>
        /// <param name="sender">controlador del evento que realiza la llamada</param>     
        /// <param name="e">parametros enviados por el evento que realiza la llamada a este metodo</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // configuramos la pagina de busqueda de una persona
            ConfigurePage();
            // Created on every request because fields do not survive postbacks.
            SecObj = new SecurityController();

            // The presenter receives IsPostBack so it can tell first load from postback;
            // Initialize runs in Page_Load, before control event handlers, so those handlers can
            // use objPresenter.
            objPresenter = new SearchPresenter(this, this.IsPostBack);
            objPresenter.Initialize();
            jobPositionSearch.IsCloud = IsCloud.ToString();
            // The report-section control gets the current company id on every request.
            ucReportSection.CompanyID = CompanyID;

            //Importacion de candidatos
            if (!IsPostBack)
            {
                // SelectedCompanies is never empty, so CompanyLocal starts as the first company of
                // the filter.
                CompanyLocal = SelectedCompanies.Count > 0 ? SelectedCompanies[0] : CurrentCompanyConfiguration.CompanyID;
                PersonIdLocal = CurrentIdentity.Id_Persona;
                // First load starts with no select-all and no re-search in progress; both flags
                // persist through hidden field and ViewState afterwards.
                IsSelectAll = false;
                IsResearch = false;
                psiProgrammingControl.LoadTest(false);
                // Applies column visibility on first load, which needs UserColumnsSource to be
                // available once Initialize has run.
                ShowUserColumns();

                // A non-empty EventID or FilterSaved query-string value triggers a filtered search
                // during the first load.
                if ((Request.QueryString["EventID"] != null && Request.QueryString["EventID"] != string.Empty) || (Request.QueryString["FilterSaved"] != null && Request.QueryString["FilterSaved"] != string.Empty))
                {

                    if ((Request.QueryString["EventID"] != null && Request.QueryString["EventID"] != string.Empty))
                    {
                        // The EventID value must be an integer for int.Parse; it is stored through
                        // the property and copied into hdnRequestEventID.
                        EventID = int.Parse(Request.QueryString["EventID"].ToString());
                        hdnRequestEventID.Value = Request.QueryString["EventID"].ToString();
                        // SaveFilters runs before SetFilters so the query-string event becomes
                        // part of the stored filter string; with only FilterSaved, SetFilters
                        // replays whatever SearchFilters already holds.
                        SaveFilters();
                    }

                    SetFilters();

                    // The search runs only when a stored filter string exists after the restore.
                    if (SearchFilters != string.Empty)
                    {
                        objPresenter.GetFilteredPeopleSearch();
                        chkAllSearch.Visible = true;
                    }
                }

                // se le da visibilidad al reporte de comparativo
                if (!ViewReportEspecial)
                {
                    // Report value "4" is offered only when ViewReportEspecial is true;
                    // FindByValue returns null if the item is already gone, so removal is skipped
                    // then.
                    ListItem item = ddlReportType.Items.FindByValue("4");
                    if (item != null)
                        ddlReportType.Items.Remove(item);
                }

                // si no tiene la funcionalidad de psicometria, se deshabilitan las opciones de reportes que manejan competencias
                if (!ShowCompetences)
                {
                    // Without competences, report values "6" and "7" are removed; the lite product
                    // removes "5" through "8" below.
                    ListItem item = ddlReportType.Items.FindByValue("6");
                    if (item != null)
                        ddlReportType.Items.Remove(item);

                    item = ddlReportType.Items.FindByValue("7");
                    if (item != null)
                        ddlReportType.Items.Remove(item);
                }

                if (SecObj.ProductLite)
                {
                    ListItem item = ddlReportType.Items.FindByValue("5");
                    if (item != null)
                        ddlReportType.Items.Remove(item);

                    item = ddlReportType.Items.FindByValue("6");
                    if (item != null)
                        ddlReportType.Items.Remove(item);

                    item = ddlReportType.Items.FindByValue("7");
                    if (item != null)
                        ddlReportType.Items.Remove(item);

                    item = ddlReportType.Items.FindByValue("8");
                    if (item != null)
                        ddlReportType.Items.Remove(item);

                    // In lite mode the alias box and both vacancy filters are hidden as well.
                    pnlAlias.Visible = false;
                    udpVacancies.Visible = false;
                    udpVacancyStatues.Visible = false;
                }

                // Runs on first load; later requests reach it through EjecutaSearchCorporativo.
                ValidateActiveControlsByCompanys();

            }


            // Runs on every request, including postbacks, because event subscriptions are not kept
            // between requests; the cast expects a control with ID "empCor" under the master's
            // first control.
            Empresa_Corporativo_Control ObjEmpCor = (Empresa_Corporativo_Control)Master.Controls[0].FindControl("empCor");
            // When that control raises its search, EjecutaSearchCorporativo reruns the search for
            // the new company selection.
            ObjEmpCor.EjecutaBuscar += new DORBETRA.Olympus.Views.CustomControls.Delegates.ExecuteSearchButtonHandler(EjecutaSearchCorporativo);
        }

        /// <summary>
        /// Evento que busca la informacion de los elementos del organizational level
        /// </summary>
        /// <param name="sender">controlador del evento que realiza la llamada</param>     
        /// <param name="e">parametros enviados por el evento que realiza la llamada a este metodo</param>
        protected void btnSearchElementsRelations_Click(object sender, EventArgs e)
        {
            // Only raised when the presenter subscribed; otherwise the click does nothing.
            if (SearchElementsRelations != null)
            {
                // Looks up the master's ScriptManager by its full unique id and raises the partial
                // postback timeout to 600 seconds before the lookup runs; if the control is not
                // found the timeout stays unchanged.
                ScriptManager sc = (ScriptManager)this.Page.Master.FindControl("ctl00$ctl00$scpScriptManager");
                if (sc != null)
                    sc.AsyncPostBackTimeout = 600; 

                SearchElementsRelations.Invoke();
            }
        }

        /// <summary>
        /// Suceso de cuando cambia la selección de un estatus de vacante
        /// </summary>
        /// <param name="sender">controlador del evento que realiza la llamada</param>     
        /// <param name="e">parametros enviados por el evento que realiza la llamada a este metodo</param>
        protected void ddlVacancyStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the entry the filter getters treat as no selection, so choosing it does
            // not reload vacancies.
            if (ddlVacancyStatus.SelectedIndex > 0)
            {
                if (SearchVacancies != null)
                    SearchVacancies();
            }
        }

        /// <summary>
        /// Busca las personas con los filtros que se han seleccionado
        /// </summary>     
        private void btnReSearchPeople()
        {
            // IsResearch is true during the presenter call so BindPeople keeps hdnArrayPersonIDs
            // instead of clearing it; the flag is reset afterwards.
            IsResearch = true;
            objPresenter.GetFilteredPeopleSearch();
            ShowUserColumns();
            IsResearch = false;
        }


        /// <summary>
        /// Búsqueda de los registros que concuerdan con los filtros.
        /// </summary>
        /// <param name="sender">controlador del evento que realiza la llamada</param>     
        /// <param name="e">parametros enviados por el evento que realiza la llamada a este metodo</param>
        protected void btnSearchPeople_Click(object sender, EventArgs e)
        {
            // With no active column in the user configuration the search is refused, and a confirm
            // dialog offers to open the column dialog through the behavior id "modUserBehavior".
            if (UserColumnsSource.Select("bit_activo = 1").Length == 0)
            {
                ExecuteScriptInUpdatePanel("if (confirm('La búsqueda no puede realizarse ya no tiene columnas para mostrar.\\r\\n \\r\\n ¿Desea configurar las columnas a mostrar?'))$find('modUserBehavior').show();");
            }
            else
            {
                // A new search goes back to page 1 and clears select-all and the explicit
                // selection; SaveFilters runs before the presenter call so the stored filter
                // string matches this search.
                CompanyLocal = SelectedCompanies.Count > 0 ? SelectedCompanies[0] : CurrentCompanyConfiguration.CompanyID;
                CurrentPage = 1;
                IsSelectAll = false;
                SaveFilters();
                hdnArrayPersonIDs.Value = string.Empty;
                objPresenter.GetFilteredPeopleSearch();
                ShowUserColumns();
                // Shows the all-results checkbox and refreshes its update panel so the partial
                // postback renders it.
                chkAllSearch.Visible = true;
                udpCheckbox.Update();
            }
        }

        /// <summary>
        /// Población de los controles user control de la información de los candidatos
        /// </summary>
        /// <param name="sender">controlador del evento que realiza la llamada</param>     
        /// <param name="e">parametros enviados por el evento que realiza la llamada a este metodo</param>
        protected void gdvPeopleEdit_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Only data rows hold the location controls; header and footer rows are skipped.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                LocationControl userLocationBirth = (LocationControl)e.Row.FindControl("ctrBirthLocation");
                LocationControl userLocationSchool = (LocationControl)e.Row.FindControl("ctrSchoolLocation");
                LocationControl userLocation = (LocationControl)e.Row.FindControl("ctrLocation");

                if (userLocationBirth != null)
                {
                    // The data item must expose ids_ciudad_nacimiento, ids_ciudad_institucion and
                    // ids_ciudad_actual; each control receives its path and then SetCityForShow,
                    // and a missing control skips its step.
                    userLocationBirth.LocationPathIDs = DataBinder.Eval(e.Row.DataItem, "ids_ciudad_nacimiento").ToString();
                    userLocationBirth.SetCityForShow();
                }

                if (userLocationSchool != null)
                {
                    userLocationSchool.LocationPathIDs = DataBinder.Eval(e.Row.DataItem, "ids_ciudad_institucion").ToString();
                    userLocationSchool.SetCityForShow();
                }

                if (userLocation != null)
                {
                    userLocation.LocationPathIDs = DataBinder.Eval(e.Row.DataItem, "ids_ciudad_actual").ToString();
                    userLocation.SetCityForShow();
                }
            }
        }

        /// <summary>
        /// Proceso que se da cada vez que se vincula un dato en el componente
        /// </summary>
        /// <param name="sender">controlador del evento que realiza la llamada</param>     
        /// <param name="e">parametros enviados por el evento que realiza la llamada a este metodo</param>
        protected void gdvPeople_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // The person-status filter's selected index is captured here and put back at the end
            // of every call, while its items are copied to seed each row's status dropdown.
            int PersonStatusID = ddlPersonStatus.SelectedIndex;
            ListItem[] AllItems_PersonStatus = new ListItem[ddlPersonStatus.Items.Count];

            ddlPersonStatus.Items.CopyTo(AllItems_PersonStatus, 0);

            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Row values are read as text; COMP_reporte defaults to "False" when DBNull, and
                // proceso_activo must parse as a boolean.
                String personID = DataBinder.Eval(e.Row.DataItem, "id_persona").ToString();
                String levelID = DataBinder.Eval(e.Row.DataItem, "id_nivel_organizacional").ToString();
                String id_person_process = DataBinder.Eval(e.Row.DataItem, "id_persona_proceso").ToString();
                String status_person = DataBinder.Eval(e.Row.DataItem, "id_estatus_persona").ToString();
                String status_process = DataBinder.Eval(e.Row.DataItem, "id_estatus_proceso").ToString();
                String competences = DataBinder.Eval(e.Row.DataItem, "COMP_reporte") != DBNull.Value ? DataBinder.Eval(e.Row.DataItem, "COMP_reporte").ToString() : "False";
                String process_active = bool.Parse(DataBinder.Eval(e.Row.DataItem, "proceso_activo").ToString()) ? "1" : "0";
                string strPersonStatusBit = string.Empty;

                CheckBox chkSelected = (CheckBox)e.Row.FindControl("chkSelected");
                Label lblPersonStatus = (Label)e.Row.FindControl("lblPersonStatus");
                Label lblProcessStatus = (Label)e.Row.FindControl("lblProcessStatus");
                DropDownList ddlStatusPer = (DropDownList)e.Row.FindControl("ddlStatusPer");
                //Boton para cerrar proceso
                LinkButton lnkCloseCurrentProcess = (LinkButton)e.Row.FindControl("lnkCloseCurrentProcess");
                // The close button carries "processId|personStatus"; OnCommand's CLOSE_PROCESS
                // forwards that text as CurrentDataForUpdate.
                lnkCloseCurrentProcess.CommandArgument = id_person_process + "|" + status_person;

                Image imgIntegralReport = (Image)e.Row.FindControl("imgIntegralReport");
                Image imgInterviewReport = (Image)e.Row.FindControl("imgInterviewReport");
                Image imgCompetencesReport = (Image)e.Row.FindControl("imgCompetencesReport");

                // id_reclutador is unboxed directly to Int32, so that column must hold an int and
                // never DBNull.
                Int32 _intrecruiter_ = (Int32)DataBinder.Eval(e.Row.DataItem, "id_reclutador");
                Int32 _intFirstPersonstatus_ = Int32.Parse(DataBinder.Eval(e.Row.DataItem, "id_estatus_persona").ToString());
                // The local names differ from the columns: _blnIsPublic_ comes from bit_evento and
                // _blnIsPromovido_ from bit_publico; only _blnIsPublic_ is used below.
                Boolean _blnIsPublic_ = Boolean.Parse(DataBinder.Eval(e.Row.DataItem, "bit_evento").ToString());
                Boolean _blnIsPromovido_ = Boolean.Parse(DataBinder.Eval(e.Row.DataItem, "bit_publico").ToString());
                Boolean _blnIsActive_ = Boolean.Parse(DataBinder.Eval(e.Row.DataItem, "proceso_activo").ToString());
                Boolean _blnIsCandidates_Company_ = Boolean.Parse(DataBinder.Eval(e.Row.DataItem, "EsCandidatoEmpresa").ToString());

                Image imgIA = (Image)e.Row.FindControl("imgIA");
                Image imgTMN = (Image)e.Row.FindControl("imgTMN");
                Image imgBTA = (Image)e.Row.FindControl("imgBTA");
                Image imgGDN = (Image)e.Row.FindControl("imgGDN");
                Image imgCLE = (Image)e.Row.FindControl("imgCLE");
                Image imgVPSW = (Image)e.Row.FindControl("imgVPSW");
                Image imgMMPI = (Image)e.Row.FindControl("imgMMPI");
                Image imgVALL = (Image)e.Row.FindControl("imgVALL");
                Image imgRAV = (Image)e.Row.FindControl("imgRAV");
                Image imgCP = (Image)e.Row.FindControl("imgCP");
                Image imgBAR = (Image)e.Row.FindControl("imgBAR");
                Image imgLIFO = (Image)e.Row.FindControl("imgLIFO");
                Image imgPPV = (Image)e.Row.FindControl("imgPPV");
                Image imgCPShort = (Image)e.Row.FindControl("imgCPShort");
                Image imgWON = (Image)e.Row.FindControl("imgWON");
                Image imgKOS = (Image)e.Row.FindControl("imgKOS");

                // Each test image follows one rule: with a report, a blue mark if retaken
                // (_retomada) or a plain mark; without a report but with the test assigned
                // (_prueba), an empty mark; otherwise no URL. Visibility follows _prueba alone;
                // e.g. reporte true, retomada false, prueba true gives check-mark.PNG, shown.
                imgIA.ImageUrl = bool.Parse(DataBinder.Eval(e.Row.DataItem, "IA_reporte").ToString()) ? bool.Parse(DataBinder.Eval(e.Row.DataItem, "IA_retomada").ToString()) ? "~/Resources/Images/check-mark-blue.PNG" : "~/Resources/Images/check-mark.PNG" : bool.Parse(DataBinder.Eval(e.Row.DataItem, "IA_prueba").ToString()) ? "~/Resources/Images/check-mark-empty.PNG" : "";
                imgIA.Visible = bool.Parse(DataBinder.Eval(e.Row.DataItem, "IA_prueba").ToString());

                imgTMN.ImageUrl = bool.Parse(DataBinder.Eval(e.Row.DataItem, "TMN_reporte").ToString()) ? bool.Parse(DataBinder.Eval(e.Row.DataItem, "TMN_retomada").ToString()) ? "~/Resources/Images/check-mark-blue.PNG" : "~/Resources/Images/check-mark.PNG" : bool.Parse(DataBinder.Eval(e.Row.DataItem, "TMN_prueba").ToString()) ? "~/Resources/Images/check-mark-empty.PNG" : "";
                imgTMN.Visible = bool.Parse(DataBinder.Eval(e.Row.DataItem, "TMN_prueba").ToString());

                imgBTA.ImageUrl = bool.Parse(DataBinder.Eval(e.Row.DataItem, "BTA_reporte").ToString()) ? bool.Parse(DataBinder.Eval(e.Row.DataItem, "BTA_retomada").ToString()) ? "~/Resources/Images/check-mark-blue.PNG" : "~/Resources/Images/check-mark.PNG" : bool.Parse(DataBinder.Eval(e.Row.DataItem, "BTA_prueba").ToString()) ? "~/Resources/Images/check-mark-empty.PNG" : "";
                imgBTA.Visible = bool.Parse(DataBinder.Eval(e.Row.DataItem, "BTA_prueba").ToString());

                imgGDN.ImageUrl = bool.Parse(DataBinder.Eval(e.Row.DataItem, "GDN_reporte").ToString()) ? bool.Parse(DataBinder.Eval(e.Row.DataItem, "GDN_retomada").ToString()) ? "~/Resources/Images/check-mark-blue.PNG" : "~/Resources/Images/check-mark.PNG" : bool.Parse(DataBinder.Eval(e.Row.DataItem, "GDN_prueba").ToString()) ? "~/Resources/Images/check-mark-empty.PNG" : "";
                imgGDN.Visible = bool.Parse(DataBinder.Eval(e.Row.DataItem, "GDN_prueba").ToString());

                imgCLE.ImageUrl = bool.Parse(DataBinder.Eval(e.Row.DataItem, "CLE_reporte").ToString()) ? bool.Parse(DataBinder.Eval(e.Row.DataItem, "CLE_retomada").ToString()) ? "~/Resources/Images/check-mark-blue.PNG" : "~/Resources/Images/check-mark.PNG" : bool.Parse(DataBinder.Eval(e.Row.DataItem, "CLE_prueba").ToString()) ? "~/Resources/Images/check-mark-empty.PNG" : "";
                imgCLE.Visible = bool.Parse(DataBinder.Eval(e.Row.DataItem, "CLE_prueba").ToString());

                imgVPSW.ImageUrl = bool.Parse(DataBinder.Eval(e.Row.DataItem, "VPSW_reporte").ToString()) ? bool.Parse(DataBinder.Eval(e.Row.DataItem, "VPSW_retomada").ToString()) ? "~/Resources/Images/check-mark-blue.PNG" : "~/Resources/Images/check-mark.PNG" : bool.Parse(DataBinder.Eval(e.Row.DataItem, "VPSW_prueba").ToString()) ? "~/Resources/Images/check-mark-empty.PNG" : "";
                imgVPSW.Visible = bool.Parse(DataBinder.Eval(e.Row.DataItem, "VPSW_prueba").ToString());

                imgMMPI.ImageUrl = bool.Parse(DataBinder.Eval(e.Row.DataItem, "MMPI_reporte").ToString()) ? bool.Parse(DataBinder.Eval(e.Row.DataItem, "MMPI_retomada").ToString()) ? "~/Resources/Images/check-mark-blue.PNG" : "~/Resources/Images/check-mark.PNG" : bool.Parse(DataBinder.Eval(e.Row.DataItem, "MMPI_prueba").ToString()) ? "~/Resources/Images/check-mark-empty.PNG" : "";
                imgMMPI.Visible = bool.Parse(DataBinder.Eval(e.Row.DataItem, "MMPI_prueba").ToString());

                imgVALL.ImageUrl = bool.Parse(DataBinder.Eval(e.Row.DataItem, "VALL_reporte").ToString()) ? bool.Parse(DataBinder.Eval(e.Row.DataItem, "VALL_retomada").ToString()) ? "~/Resources/Images/check-mark-blue.PNG" : "~/Resources/Images/check-mark.PNG" : bool.Parse(DataBinder.Eval(e.Row.DataItem, "VALL_prueba").ToString()) ? "~/Resources/Images/check-mark-empty.PNG" : "";
                imgVALL.Visible = bool.Parse(DataBinder.Eval(e.Row.DataItem, "VALL_prueba").ToString());

                imgRAV.ImageUrl = bool.Parse(DataBinder.Eval(e.Row.DataItem, "RAV_reporte").ToString()) ? bool.Parse(DataBinder.Eval(e.Row.DataItem, "RAV_retomada").ToString()) ? "~/Resources/Images/check-mark-blue.PNG" : "~/Resources/Images/check-mark.PNG" : bool.Parse(DataBinder.Eval(e.Row.DataItem, "RAV_prueba").ToString()) ? "~/Resources/Images/check-mark-empty.PNG" : "";
                imgRAV.Visible = bool.Parse(DataBinder.Eval(e.Row.DataItem, "RAV_prueba").ToString());

                imgCP.ImageUrl = bool.Parse(DataBinder.Eval(e.Row.DataItem, "CP_reporte").ToString()) ? bool.Parse(DataBinder.Eval(e.Row.DataItem, "CP_retomada").ToString()) ? "~/Resources/Images/check-mark-blue.PNG" : "~/Resources/Images/check-mark.PNG" : bool.Parse(DataBinder.Eval(e.Row.DataItem, "CP_prueba").ToString()) ? "~/Resources/Images/check-mark-empty.PNG" : "";
                imgCP.Visible = bool.Parse(DataBinder.Eval(e.Row.DataItem, "CP_prueba").ToString());

                imgBAR.ImageUrl = bool.Parse(DataBinder.Eval(e.Row.DataItem, "BAR_reporte").ToString()) ? bool.Parse(DataBinder.Eval(e.Row.DataItem, "BAR_retomada").ToString()) ? "~/Resources/Images/check-mark-blue.PNG" : "~/Resources/Images/check-mark.PNG" : bool.Parse(DataBinder.Eval(e.Row.DataItem, "BAR_prueba").ToString()) ? "~/Resources/Images/check-mark-empty.PNG" : "";
                imgBAR.Visible = bool.Parse(DataBinder.Eval(e.Row.DataItem, "BAR_prueba").ToString());

                imgLIFO.ImageUrl = bool.Parse(DataBinder.Eval(e.Row.DataItem, "LIFO_reporte").ToString()) ? bool.Parse(DataBinder.Eval(e.Row.DataItem, "LIFO_retomada").ToString()) ? "~/Resources/Images/check-mark-blue.PNG" : "~/Resources/Images/check-mark.PNG" : bool.Parse(DataBinder.Eval(e.Row.DataItem, "LIFO_prueba").ToString()) ? "~/Resources/Images/check-mark-empty.PNG" : "";
                imgLIFO.Visible = bool.Parse(DataBinder.Eval(e.Row.DataItem, "LIFO_prueba").ToString());

                imgPPV.ImageUrl = bool.Parse(DataBinder.Eval(e.Row.DataItem, "PPV_reporte").ToString()) ? bool.Parse(DataBinder.Eval(e.Row.DataItem, "PPV_retomada").ToString()) ? "~/Resources/Images/check-mark-blue.PNG" : "~/Resources/Images/check-mark.PNG" : bool.Parse(DataBinder.Eval(e.Row.DataItem, "PPV_prueba").ToString()) ? "~/Resources/Images/check-mark-empty.PNG" : "";
                imgPPV.Visible = bool.Parse(DataBinder.Eval(e.Row.DataItem, "PPV_prueba").ToString());

                // The other fifteen tests repeat the same rule with their own prefix; every one
                // needs its _reporte, _retomada and _prueba columns present and holding boolean
                // text.
                imgCPShort.ImageUrl = bool.Parse(DataBinder.Eval(e.Row.DataItem, "CPShort_reporte").ToString()) ? bool.Parse(DataBinder.Eval(e.Row.DataItem, "CPShort_retomada").ToString()) ? "~/Resources/Images/check-mark-blue.PNG" : "~/Resources/Images/check-mark.PNG" : bool.Parse(DataBinder.Eval(e.Row.DataItem, "CPShort_prueba").ToString()) ? "~/Resources/Images/check-mark-empty.PNG" : "";
                imgCPShort.Visible = bool.Parse(DataBinder.Eval(e.Row.DataItem, "CPShort_prueba").ToString());

                imgWON.ImageUrl = bool.Parse(DataBinder.Eval(e.Row.DataItem, "WON_reporte").ToString()) ? bool.Parse(DataBinder.Eval(e.Row.DataItem, "WON_retomada").ToString()) ? "~/Resources/Images/check-mark-blue.PNG" : "~/Resources/Images/check-mark.PNG" : bool.Parse(DataBinder.Eval(e.Row.DataItem, "WON_prueba").ToString()) ? "~/Resources/Images/check-mark-empty.PNG" : "";
                imgWON.Visible = bool.Parse(DataBinder.Eval(e.Row.DataItem, "WON_prueba").ToString());

                imgKOS.ImageUrl = bool.Parse(DataBinder.Eval(e.Row.DataItem, "KOS_reporte").ToString()) ? bool.Parse(DataBinder.Eval(e.Row.DataItem, "KOS_retomada").ToString()) ? "~/Resources/Images/check-mark-blue.PNG" : "~/Resources/Images/check-mark.PNG" : bool.Parse(DataBinder.Eval(e.Row.DataItem, "KOS_prueba").ToString()) ? "~/Resources/Images/check-mark-empty.PNG" : "";
                imgKOS.Visible = bool.Parse(DataBinder.Eval(e.Row.DataItem, "KOS_prueba").ToString());

                if (chkSelected != null)
                {

                    // Here the fifth record field is "1" only when both status texts are "1".
                    if (status_person.Equals("1") && status_process.Equals("1"))
                        strPersonStatusBit = "1";
                    else
                        strPersonStatusBit = "0";

                    // Rebuilds the same record used in the checkbox's SelectPerson argument, so
                    // the row stays checked across rebinds and page changes as long as
                    // hdnArrayPersonIDs holds that exact text.
                    chkSelected.Checked = VerifyPersonChecked(id_person_process + "|" + competences + "|" + personID + "|" + levelID + "|" + strPersonStatusBit + "|" + status_person + "|" + process_active);
                    chkSelected.Attributes.Add("onclick", "SelectPerson(this,'" + id_person_process + "|" + competences + "|" + personID + "|" + levelID + "|" + strPersonStatusBit + "|" + status_person + "|" + process_active + "')");
                }

                // Closed process for a company candidate who is Hired, Discarded or OnDemand: both
                // labels only show alerts and render bold, so no status change is offered.
                if (!_blnIsActive_ && _blnIsCandidates_Company_ && (_intFirstPersonstatus_ == (int)PersonStatus.Hired || _intFirstPersonstatus_ == (int)PersonStatus.Discarded || _intFirstPersonstatus_ == (int)PersonStatus.OnDemand))
                {
                    lblProcessStatus.Attributes.Add("onclick", "alert('El Proceso ya ha sido Cerrado.');");
                    lblProcessStatus.Font.Bold = true;

                    lblPersonStatus.Attributes.Add("onclick", "alert('La Persona ya ha sido Contratada / Descartada / Puesta En Bolsa .');");
                    lblPersonStatus.Font.Bold = true;
                }
                else if (!_blnIsActive_ && _blnIsCandidates_Company_)
                {
                    // Closed process with any other status: the process label alerts, while the
                    // person label opens its dropdown in mode 0, seeded with the filter's status
                    // items.
                    lblProcessStatus.Attributes.Add("onclick", "alert('El proceso ya ha sido Cerrado.');");
                    lblProcessStatus.Font.Bold = true;

                    lblPersonStatus.Attributes.Add("onclick", "ShowDropDownList(this, 0);");
                    lblPersonStatus.ToolTip = "De doble click en la etiqueta para habilitar el cambio de estatus.";

                    foreach (ListItem item in AllItems_PersonStatus)
                        ddlStatusPer.Items.Add(new ListItem(item.Text, item.Value));
                    // The preset value must be one of the copied items, so the candidate's status
                    // has to exist in the person-status filter list.
                    ddlStatusPer.SelectedValue = _intFirstPersonstatus_.ToString();
                }
                else if (_blnIsActive_ && _blnIsCandidates_Company_)
                {
                    // Active process: when the row belongs to another recruiter and bit_evento is
                    // false, both labels are disabled; otherwise they become editable.
                    if (_intrecruiter_ != CurrentIdentity.Id_Persona && !_blnIsPublic_)
                    {
                        lblPersonStatus.Enabled = false;
                        lblProcessStatus.Enabled = false;
                    }
                    else
                    {
                        lblProcessStatus.Enabled = true;
                        lblPersonStatus.Enabled = true;
                        // Mode 1 of ShowDropDownList is used for active processes, mode 0 for
                        // closed ones.
                        lblPersonStatus.Attributes.Add("onclick", "ShowDropDownList(this, 1);");
                        lblPersonStatus.ToolTip = "De doble click en la etiqueta para habilitar el cambio de estatus.";
                        foreach (ListItem item in AllItems_PersonStatus)
                            ddlStatusPer.Items.Add(new ListItem(item.Text, item.Value));
                        ddlStatusPer.SelectedValue = _intFirstPersonstatus_.ToString();
                        // Only here does the process label get the client action that reveals the
                        // close link for this row.
                        lblProcessStatus.Attributes.Add("onclick", "ShowLinkButton(this);");

                        lblProcessStatus.ToolTip = "De doble click en la etiqueta para Cerrar el proceso.";

                    }
                }
                else if (!_blnIsCandidates_Company_)
                {
                    // Candidates not registered by the current company get alerts only, and their
                    // person dropdown stays empty.
                    lblProcessStatus.Attributes.Add("onclick", "alert('Accion no disponible: El candidato no fue registrado por la empresa actual.');");
                    lblProcessStatus.Font.Bold = true;

                    lblPersonStatus.Attributes.Add("onclick", "alert('Accion no disponible: El candidato no fue registrado por la empresa actual.');");
                }

                // Report icons show according to INT_reporte, ENT_reporte and COMP_reporte; a
                // missing image control is skipped.
                if (imgIntegralReport != null)
                    imgIntegralReport.Visible = bool.Parse(DataBinder.Eval(e.Row.DataItem, "INT_reporte").ToString());

                if (imgInterviewReport != null)
                    imgInterviewReport.Visible = bool.Parse(DataBinder.Eval(e.Row.DataItem, "ENT_reporte").ToString());

                if (imgCompetencesReport != null)
                    imgCompetencesReport.Visible = bool.Parse(DataBinder.Eval(e.Row.DataItem, "COMP_reporte").ToString());
            }
            // Restores the index captured at the start of the call.
            ddlPersonStatus.SelectedIndex = PersonStatusID;
        }

        /// <summary>
        /// Proceso que se da cada vez que se crea un control en el grid
        /// </summary>
        /// <param name="sender">controlador del evento que realiza la llamada</param>     
        /// <param name="e">parametros enviados por el evento que realiza la llamada a este metodo</param>
        protected void gdvPeople_RowCreated(object sender, GridViewRowEventArgs e)
        {
            // Adds a grouping header row above the grid's own header. Cells must be added in the
            // same order and under the same conditions that ShowUserColumns uses to show columns,
            // or the group headings drift away from the data columns.
            if (e.Row.RowType == DataControlRowType.Header)
            {
                GridView grid = (GridView)sender;
                // A new header row built in code; it is added to the grid's table at the end of
                // this method.
                GridViewRow row = new GridViewRow(0, 0, DataControlRowType.Header, DataControlRowState.Insert);

                TableCell tc = null;

                // Mirrors ShowUserColumns: no selection header cell for report value "1".
                if (!ddlReportType.SelectedValue.Equals("1"))
                {
                    #region Checar Todos
                    tc = new TableCell();
                    tc.Text = "";
                    tc.BackColor = Color.FromName("#709FCD");
                    row.Cells.Add(tc);
                    #endregion
                }
                #region Empresa
                // The company cell appears only for corporate companies, matching grid column 1.
                if (CurrentCompanyConfiguration.IsCorporative)
                {
                    tc = new TableCell();
                    tc.Text = "Empresa";
                    tc.BackColor = Color.FromName("#709FCD");
                    row.Cells.Add(tc);
                }
                #endregion
                #region Nombre Persona

                // DataTable.Select returns the rows matching the filter expression, so Length > 0
                // means the code has an active configuration row.
                if (UserColumnsSource.Select("codigo = 'NP' AND bit_activo = 1").Length > 0)
                {
                    tc = new TableCell();
                    tc.Text = "";
                    tc.Text = "Nombre";
                    tc.ToolTip = "Nombre Completo de la Persona";
                    tc.BackColor = Color.FromName("#709FCD");
                    row.Cells.Add(tc);
                }
                #endregion
                #region Fecha de Registro
                if (UserColumnsSource.Select("codigo = 'FR' AND bit_activo = 1").Length > 0)
                {
                    tc = new TableCell();
                    tc.Text = "";
                    tc.Text = "F. Registro";
                    tc.ToolTip = "Fecha de Registro de la Persona en el Proceso asociado";
                    tc.BackColor = Color.FromName("#709FCD");
                    row.Cells.Add(tc);
                }
                #endregion
                #region Edad
                if (UserColumnsSource.Select("codigo = 'E' AND bit_activo = 1").Length > 0)
                {
                    tc = new TableCell();
                    tc.Text = "";
                    tc.Text = "Edad";
                    tc.ToolTip = "Edad de la Persona en el Proceso asociado";
                    tc.BackColor = Color.FromName("#709FCD");
                    row.Cells.Add(tc);
                }
                #endregion
                #region Puesto
                if (UserColumnsSource.Select("codigo = 'P' AND bit_activo = 1").Length > 0)
                {
                    tc = new TableCell();
                    tc.Text = "";
                    tc.Text = "Puesto";
                    tc.ToolTip = "Nombre del Puesto con el que se evaluó a la Persona";
                    tc.BackColor = Color.FromName("#709FCD");
                    row.Cells.Add(tc);
                }
                #endregion
                #region Vacante / Evento
                if (UserColumnsSource.Select("codigo = 'VE' AND bit_activo = 1").Length > 0)
                {
                    // The label reads "Evento" in the lite product and "Vacante / Evento"
                    // otherwise.
                    SecObj = new SecurityController();
                    tc = new TableCell();
                    tc.Text = "";
                    tc.Text = SecObj.ProductLite ? "Evento" : "Vacante / Evento";
                    tc.ToolTip = "Nombre del Evento o Vacante donde se clasificó a la Persona";
                    tc.BackColor = Color.FromName("#709FCD");
                    row.Cells.Add(tc);
                }
                #endregion
                #region Estatus de la Persona
                if (UserColumnsSource.Select("codigo = 'EA' AND bit_activo = 1").Length > 0)
                {
                    // The person-status and process-status headings hold a nested one-row table
                    // with a label and an edit icon whose tooltip explains the double-click
                    // action.
                    Table tbl = new Table();
                    TableRow tr = new TableRow();

                    TableCell tcInner = new TableCell();
                    Label lbl = new Label();
                    lbl.Text = "Estatus Persona";
                    lbl.Attributes.Add("style", "margin-right: 3px");
                    tcInner.Controls.Add(lbl);
                    tr.Controls.Add(tcInner);

                    tcInner = new TableCell();
                    Image img = new Image();
                    img.ImageUrl = "~/Resources/Images/page-edit.png";
                    img.ToolTip = "Si desea cambiar el Estatus de la Persona, de doble click sobre la etiqueta correspondiente.";
                    tcInner.Controls.Add(img);
                    tr.Controls.Add(tcInner);

                    tbl.Controls.Add(tr);

                    tc = new TableCell();
                    tc.ToolTip = "Estatus de la Persona en el proceso asociado";

                    tc.BackColor = Color.FromName("#709FCD");
                    tc.Controls.Add(tbl);
                    row.Cells.Add(tc);
                }
                #endregion
                #region Estatus de la Evaluacion
                if (UserColumnsSource.Select("codigo = 'EPR' AND bit_activo = 1").Length > 0)
                {
                    Table tbl = new Table();
                    TableRow tr = new TableRow();

                    TableCell tcInner = new TableCell();
                    Label lbl = new Label();
                    lbl.Text = "Estatus Proceso";
                    lbl.Attributes.Add("style", "margin-right: 3px");
                    tcInner.Controls.Add(lbl);
                    tr.Controls.Add(tcInner);

                    tcInner = new TableCell();
                    Image img = new Image();
                    img.ImageUrl = "~/Resources/Images/page-edit.png";
                    img.ToolTip = "Si desea Cerrar el proceso, de doble click sobre la etiqueta correspondiente.";
                    tcInner.Controls.Add(img);
                    tr.Controls.Add(tcInner);

                    tbl.Controls.Add(tr);

                    tc = new TableCell();
                    tc.ToolTip = "Estatus de la evaluación psicométrica.";

                    tc.BackColor = Color.FromName("#709FCD");
                    tc.Controls.Add(tbl);
                    row.Cells.Add(tc);
                }
                #endregion
                // Reused by the three group sections below; each recomputes it before use.
                int totalColumns = 0;
                #region PSICOMETRIA
                if (ShowPsychometrics)
                {
                    // Counts the active codes of the group to size its span; e.g. RP, CP and RIP
                    // active gives 3, so "Psicometría" spans three data columns and the second row
                    // holds three sub-headings.
                    totalColumns = UserColumnsSource.Select(@"(codigo = 'RP' AND bit_activo = 1)
                                                            OR (codigo = 'EP' AND bit_activo = 1)
                                                            OR (codigo = 'CP' AND bit_activo = 1)
                                                            OR (codigo = 'CLP' AND bit_activo = 1) 
                                                            OR (codigo = 'RIP' AND bit_activo = 1)").Length;
                    if (totalColumns > 0)
                    {
                        Table tb = new Table();
                        tb.Width = Unit.Percentage(100);
                        tb.CellPadding = 0;
                        tb.CellSpacing = 0;
                        tb.BackColor = Color.Transparent;

                        TableRow trP = new TableRow();
                        TableCell tcP = new TableCell();
                        tcP.Text = "Psicometría";
                        tcP.ColumnSpan = totalColumns;
                        tcP.Attributes.Add("style", "padding: 2px;");
                        tcP.HorizontalAlign = HorizontalAlign.Center;
                        tcP.BackColor = Color.FromName("#709FCD");
                        trP.Cells.Add(tcP);

                        tb.Rows.Add(trP);

                        trP = new TableRow();
                        // Sub-headings follow RP, EP, CP, CLP, RIP, the same order as grid columns
                        // 10 to 14.
                        if (UserColumnsSource.Select("codigo = 'RP' AND bit_activo = 1").Length > 0)
                        {
                            tcP = new TableCell();
                            tcP.Text = "%Rend.";
                            tcP.Width = Unit.Pixel(47);
                            tcP.BackColor = Color.FromName("#709FCD");
                            tcP.HorizontalAlign = HorizontalAlign.Center;
                            tcP.Attributes.Add("style", "border-right: solid 1px #E0DFE3; border-top: solid 1px #E0DFE3; padding: 2px;");
                            tcP.ToolTip = "Rendimiento de Psicometría";
                            trP.Cells.Add(tcP);
                        }
                        if (UserColumnsSource.Select("codigo = 'EP' AND bit_activo = 1").Length > 0)
                        {
                            tcP = new TableCell();
                            tcP.Text = "%Excd.";
                            tcP.Width = Unit.Pixel(47);
                            tcP.BackColor = Color.FromName("#709FCD");
                            tcP.HorizontalAlign = HorizontalAlign.Center;
                            tcP.Attributes.Add("style", "border-right: solid 1px #E0DFE3; border-top: solid 1px #E0DFE3; padding: 2px;");
                            tcP.ToolTip = "Excedente de Psicometría";
                            trP.Cells.Add(tcP);
                        }
                        if (UserColumnsSource.Select("codigo = 'CP' AND bit_activo = 1").Length > 0)
                        {
                            tcP = new TableCell();
                            tcP.Text = "Color";
                            tcP.Width = Unit.Pixel(67);
                            tcP.BackColor = Color.FromName("#709FCD");
                            tcP.HorizontalAlign = HorizontalAlign.Center;
                            tcP.Attributes.Add("style", "border-right: solid 1px #E0DFE3; border-top: solid 1px #E0DFE3; padding: 2px;");
                            tcP.ToolTip = "Color de Psicometría";
                            trP.Cells.Add(tcP);
                        }
                        if (UserColumnsSource.Select("codigo = 'CLP' AND bit_activo = 1").Length > 0)
                        {
                            tcP = new TableCell();
                            tcP.Text = "Clasif.";
                            tcP.Width = Unit.Pixel(98);
                            tcP.BackColor = Color.FromName("#709FCD");
                            tcP.HorizontalAlign = HorizontalAlign.Center;
                            tcP.Attributes.Add("style", "border-right: solid 1px #E0DFE3; border-top: solid 1px #E0DFE3; padding: 2px;");
                            tcP.ToolTip = "Clasificación de Psicometría";
                            trP.Cells.Add(tcP);
                        }
                        if (UserColumnsSource.Select("codigo = 'RIP' AND bit_activo = 1").Length > 0)
                        {
                            tcP = new TableCell();
                            tcP.Text = "Reporte";
                            tcP.Width = Unit.Pixel(58);
                            tcP.BackColor = Color.FromName("#709FCD");
                            tcP.HorizontalAlign = HorizontalAlign.Center;
                            tcP.Attributes.Add("style", "border-top: solid 1px #E0DFE3; padding: 2px;");
                            tcP.ToolTip = "Reporte Integral de Psicometría";
                            trP.Cells.Add(tcP);
                        }
                        tb.Rows.Add(trP);

                        // The outer cell spans totalColumns grid columns; its background is
                        // assigned twice and the later value, #507CD1, is the one that applies.
                        tc = new TableCell();
                        tc.ColumnSpan = totalColumns;
                        tc.BackColor = Color.FromName("#709FCD");

                        tc.BackColor = Color.FromName("#507CD1");
                        tc.Controls.Add(tb);
                        row.Cells.Add(tc);
                    }
                }
                #endregion
                #region COMPETENCIAS
                if (ShowCompetences)
                {
                    // Six codes here; the sub-heading order RC, EC, CC, CLC, IDS, REC matches grid
                    // columns 15 to 20.
                    totalColumns = UserColumnsSource.Select(@"(codigo = 'RC' AND bit_activo = 1)
                                                            OR (codigo = 'EC' AND bit_activo = 1)
                                                            OR (codigo = 'CC' AND bit_activo = 1)
                                                            OR (codigo = 'CLC' AND bit_activo = 1)
                                                            OR (codigo = 'REC' AND bit_activo = 1) 
                                                            OR (codigo = 'IDS' AND bit_activo = 1)").Length;

                    if (totalColumns > 0)
                    {
                        Table tb = new Table();
                        tb.Width = Unit.Percentage(100);
                        tb.CellPadding = 0;
                        tb.CellSpacing = 0;
                        tb.BackColor = Color.Transparent;

                        TableRow trP = new TableRow();
                        TableCell tcP = new TableCell();
                        tcP.Text = "Competencias";
                        tcP.ColumnSpan = totalColumns;
                        tcP.Attributes.Add("style", "padding: 2px;");
                        tcP.HorizontalAlign = HorizontalAlign.Center;
                        tcP.BackColor = Color.FromName("#709FCD");
                        trP.Cells.Add(tcP);

                        tb.Rows.Add(trP);

                        trP = new TableRow();
                        if (UserColumnsSource.Select("codigo = 'RC' AND bit_activo = 1").Length > 0)
                        {
                            tcP = new TableCell();
                            tcP.Text = "%Rend.";
                            tcP.Width = Unit.Pixel(47);
                            tcP.BackColor = Color.FromName("#709FCD");
                            tcP.HorizontalAlign = HorizontalAlign.Center;
                            tcP.Attributes.Add("style", "border-right: solid 1px #E0DFE3; border-top: solid 1px #E0DFE3; padding: 2px;");
                            tcP.ToolTip = "Rendimiento de Competencias";
                            trP.Cells.Add(tcP);
                        }
                        if (UserColumnsSource.Select("codigo = 'EC' AND bit_activo = 1").Length > 0)
                        {
                            tcP = new TableCell();
                            tcP.Text = "%Excd.";
                            tcP.Width = Unit.Pixel(47);
                            tcP.BackColor = Color.FromName("#709FCD");
                            tcP.HorizontalAlign = HorizontalAlign.Center;
                            tcP.Attributes.Add("style", "border-right: solid 1px #E0DFE3; border-top: solid 1px #E0DFE3; padding: 2px;");
                            tcP.ToolTip = "Excedente de Competencias";
                            trP.Cells.Add(tcP);
                        }
                        if (UserColumnsSource.Select("codigo = 'CC' AND bit_activo = 1").Length > 0)
                        {
                            tcP = new TableCell();
                            tcP.Text = "Color";
                            tcP.Width = Unit.Pixel(67);
                            tcP.BackColor = Color.FromName("#709FCD");
                            tcP.HorizontalAlign = HorizontalAlign.Center;
                            tcP.Attributes.Add("style", "border-right: solid 1px #E0DFE3; border-top: solid 1px #E0DFE3; padding: 2px;");
                            tcP.ToolTip = "Color de Competencias";
                            trP.Cells.Add(tcP);
                        }
                        if (UserColumnsSource.Select("codigo = 'CLC' AND bit_activo = 1").Length > 0)
                        {
                            tcP = new TableCell();
                            tcP.Text = "Clasif.";
                            tcP.Width = Unit.Pixel(98);
                            tcP.BackColor = Color.FromName("#709FCD");
                            tcP.HorizontalAlign = HorizontalAlign.Center;
                            tcP.Attributes.Add("style", "border-right: solid 1px #E0DFE3; border-top: solid 1px #E0DFE3; padding: 2px;");
                            tcP.ToolTip = "Clasificación de Competencias";
                            trP.Cells.Add(tcP);
                        }
                        if (UserColumnsSource.Select("codigo = 'IDS' AND bit_activo = 1").Length > 0)
                        {
                            tcP = new TableCell();
                            tcP.Text = "Solidez";
                            tcP.Width = Unit.Pixel(58);
                            tcP.BackColor = Color.FromName("#709FCD");
                            tcP.HorizontalAlign = HorizontalAlign.Center;
                            tcP.Attributes.Add("style", "border-right: solid 1px #E0DFE3; border-top: solid 1px #E0DFE3; padding: 2px;");
                            tcP.ToolTip = "Solidez de Resultados de Competencias";
                            trP.Cells.Add(tcP);
                        }
                        if (UserColumnsSource.Select("codigo = 'REC' AND bit_activo = 1").Length > 0)
                        {
                            tcP = new TableCell();
                            tcP.Text = "Reporte";
                            tcP.Width = Unit.Pixel(58);
                            tcP.BackColor = Color.FromName("#709FCD");
                            tcP.HorizontalAlign = HorizontalAlign.Center;
                            tcP.Attributes.Add("style", "border-top: solid 1px #E0DFE3; padding: 2px;");
                            tcP.ToolTip = "Reporte de Competencias";
                            trP.Cells.Add(tcP);
                        }
                        tb.Rows.Add(trP);

                        tc = new TableCell();
                        tc.ColumnSpan = totalColumns;
                        tc.BackColor = Color.FromName("#709FCD");

                        tc.BackColor = Color.FromName("#507CD1");
                        tc.Controls.Add(tb);
                        row.Cells.Add(tc);
                    }
                }
                #endregion
                #region ENTREVISTA
                if (ShowInterview)
                {
                    // Five interview codes; sub-headings RE, EE, CE, CLE, REN match grid columns
                    // 21 to 25.
                    totalColumns = UserColumnsSource.Select(@"(codigo = 'RE' AND bit_activo = 1)
                                                            OR (codigo = 'EE' AND bit_activo = 1)
                                                            OR (codigo = 'CE' AND bit_activo = 1)
                                                            OR (codigo = 'CLE' AND bit_activo = 1)  
                                                            OR (codigo = 'REN' AND bit_activo = 1)").Length;
                    if (totalColumns > 0)
                    {
                        Table tb = new Table();
                        tb.Width = Unit.Percentage(100);
                        tb.CellPadding = 0;
                        tb.CellSpacing = 0;
                        tb.BackColor = Color.Transparent;

                        TableRow trP = new TableRow();
                        TableCell tcP = new TableCell();
                        tcP.Text = "Entrevista";
                        tcP.ColumnSpan = totalColumns;
                        tcP.Attributes.Add("style", "padding: 2px;");
                        tcP.HorizontalAlign = HorizontalAlign.Center;
                        tcP.BackColor = Color.FromName("#709FCD");
                        trP.Cells.Add(tcP);

                        tb.Rows.Add(trP);

                        trP = new TableRow();
                        if (UserColumnsSource.Select("codigo = 'RE' AND bit_activo = 1").Length > 0)
                        {
                            tcP = new TableCell();
                            tcP.Text = "%Rend.";
                            tcP.Width = Unit.Pixel(47);
                            tcP.BackColor = Color.FromName("#709FCD");
                            tcP.HorizontalAlign = HorizontalAlign.Center;
                            tcP.Attributes.Add("style", "border-right: solid 1px #E0DFE3; border-top: solid 1px #E0DFE3; padding: 2px;");
                            tcP.ToolTip = "Rendimiento de Entrevista";
                            trP.Cells.Add(tcP);
                        }
                        if (UserColumnsSource.Select("codigo = 'EE' AND bit_activo = 1").Length > 0)
                        {
                            tcP = new TableCell();
                            tcP.Text = "%Excd.";
                            tcP.Width = Unit.Pixel(47);
                            tcP.BackColor = Color.FromName("#709FCD");
                            tcP.HorizontalAlign = HorizontalAlign.Center;
                            tcP.Attributes.Add("style", "border-right: solid 1px #E0DFE3; border-top: solid 1px #E0DFE3; padding: 2px;");
                            tcP.ToolTip = "Excedente de Entrevista";
                            trP.Cells.Add(tcP);
                        }
                        if (UserColumnsSource.Select("codigo = 'CE' AND bit_activo = 1").Length > 0)
                        {
                            tcP = new TableCell();
                            tcP.Text = "Color";
                            tcP.Width = Unit.Pixel(67);
                            tcP.BackColor = Color.FromName("#709FCD");
                            tcP.HorizontalAlign = HorizontalAlign.Center;
                            tcP.Attributes.Add("style", "border-right: solid 1px #E0DFE3; border-top: solid 1px #E0DFE3; padding: 2px;");
                            tcP.ToolTip = "Color de Entrevista";
                            trP.Cells.Add(tcP);
                        }
                        if (UserColumnsSource.Select("codigo = 'CLE' AND bit_activo = 1").Length > 0)
                        {
                            tcP = new TableCell();
                            tcP.Text = "Clasif.";
                            tcP.Width = Unit.Pixel(98);
                            tcP.BackColor = Color.FromName("#709FCD");
                            tcP.HorizontalAlign = HorizontalAlign.Center;
                            tcP.Attributes.Add("style", "border-right: solid 1px #E0DFE3; border-top: solid 1px #E0DFE3; padding: 2px;");
                            tcP.ToolTip = "Clasificación de Entrevista";
                            trP.Cells.Add(tcP);
                        }
                        if (UserColumnsSource.Select("codigo = 'REN' AND bit_activo = 1").Length > 0)
                        {
                            tcP = new TableCell();
                            tcP.Text = "Reporte";
                            tcP.Width = Unit.Pixel(58);
                            tcP.BackColor = Color.FromName("#709FCD");
                            tcP.HorizontalAlign = HorizontalAlign.Center;
                            tcP.Attributes.Add("style", "border-top: solid 1px #E0DFE3; padding: 2px;");
                            tcP.ToolTip = "Reporte de Entrevista";
                            trP.Cells.Add(tcP);
                        }
                        tb.Rows.Add(trP);

                        tc = new TableCell();
                        tc.ColumnSpan = totalColumns;
                        tc.BackColor = Color.FromName("#709FCD");

                        tc.BackColor = Color.FromName("#507CD1");
                        tc.Controls.Add(tb);
                        row.Cells.Add(tc);
                    }
                }
                #endregion
                #region PRUEBAS
                if (ShowPsychometrics)
                {
                    // Test headings appear only when PP is active, and then one cell per test
                    // whose abbreviation value is in CurrentModules.
                    if (UserColumnsSource.Select("codigo = 'PP' AND bit_activo = 1").Length > 0)
                    {
                        if (CurrentModules.ContainsValue(AbreviaturaPrueba.P3.ToString()))
                        {
                            tc = new TableCell();
                            tc.Text = "IA";
                            tc.ToolTip = "Inteligencia Abstracta";
                            tc.BackColor = Color.FromName("#709FCD");
                            row.Cells.Add(tc);
                        }
                        if (CurrentModules.ContainsValue(AbreviaturaPrueba.P6.ToString()))
                        {
                            tc = new TableCell();
                            tc.Text = "TMN";
                            tc.ToolTip = "Inteligencia Terman";
                            tc.BackColor = Color.FromName("#709FCD");
                            row.Cells.Add(tc);
                        }
                        if (CurrentModules.ContainsValue(AbreviaturaPrueba.P5.ToString()))
                        {
                            tc = new TableCell();
                            tc.Text = "BTA";
                            tc.ToolTip = "Inteligencia Beta";
                            tc.BackColor = Color.FromName("#709FCD");
                            row.Cells.Add(tc);
                        }
                        if (CurrentModules.ContainsValue(AbreviaturaPrueba.P2.ToString()))
                        {
                            tc = new TableCell();
                            tc.Text = "GDN";
                            tc.ToolTip = "Personalidad Gordon";
                            tc.BackColor = Color.FromName("#709FCD");
                            row.Cells.Add(tc);
                        }
                        if (CurrentModules.ContainsValue(AbreviaturaPrueba.P1.ToString()))
                        {
                            tc = new TableCell();
                            tc.Text = "CLE";
                            tc.ToolTip = "Comportamiento Cleaver";
                            tc.BackColor = Color.FromName("#709FCD");
                            row.Cells.Add(tc);
                        }
                        if (CurrentModules.ContainsValue(AbreviaturaPrueba.P4.ToString()))
                        {
                            tc = new TableCell();
                            tc.Text = "VPSW";
                            tc.ToolTip = "Valores DORBETRA";
                            tc.BackColor = Color.FromName("#709FCD");
                            row.Cells.Add(tc);
                        }
                        if (CurrentModules.ContainsValue(AbreviaturaPrueba.P7.ToString()))
                        {
                            tc = new TableCell();
                            tc.Text = "IPM";
                            tc.ToolTip = "Personalidad IPM";
                            tc.BackColor = Color.FromName("#709FCD");
                            row.Cells.Add(tc);
                        }
                        if (CurrentModules.ContainsValue(AbreviaturaPrueba.P8.ToString()))
                        {
                            tc = new TableCell();
                            tc.Text = "VALL";
                            tc.ToolTip = "Valores Allport";
                            tc.BackColor = Color.FromName("#709FCD");
                            row.Cells.Add(tc);
                        }
                        if (CurrentModules.ContainsValue(AbreviaturaPrueba.P9.ToString()))
                        {
                            tc = new TableCell();
                            tc.Text = "RAV";
                            tc.ToolTip = "Inteligencia Raven";
                            tc.BackColor = Color.FromName("#709FCD");
                            row.Cells.Add(tc);
                        }
                        if (CurrentModules.ContainsValue(AbreviaturaPrueba.P10.ToString()))
                        {
                            tc = new TableCell();
                            tc.Text = "CP";
                            tc.ToolTip = "Personalidad CP";
                            tc.BackColor = Color.FromName("#709FCD");
                            row.Cells.Add(tc);
                        }
                        if (CurrentModules.ContainsValue(AbreviaturaPrueba.P11.ToString()))
                        {
                            tc = new TableCell();
                            tc.Text = "BAR";
                            tc.ToolTip = "Inteligencia Barsit";
                            tc.BackColor = Color.FromName("#709FCD");
                            row.Cells.Add(tc);
                        }
                        if (CurrentModules.ContainsValue(AbreviaturaPrueba.P12.ToString()))
                        {
                            tc = new TableCell();
                            tc.Text = "LIFO";
                            tc.ToolTip = "Comportamiento LIFO";
                            tc.BackColor = Color.FromName("#709FCD");
                            tc.Visible = true;
                            row.Cells.Add(tc);
                        }
                        if (CurrentModules.ContainsValue(AbreviaturaPrueba.P13.ToString()))
                        {
                            tc = new TableCell();
                            tc.Text = "PPV";
                            tc.ToolTip = "Personalidad PPV";
                            tc.BackColor = Color.FromName("#709FCD");
                            tc.Visible = true;
                            row.Cells.Add(tc);
                        }
                        if (CurrentModules.ContainsValue(AbreviaturaPrueba.P14.ToString()))
                        {
                            tc = new TableCell();
                            tc.Text = "CP (C)";
                            tc.ToolTip = "CP Corto";
                            tc.BackColor = Color.FromName("#709FCD");
                            tc.Visible = true;
                            row.Cells.Add(tc);
                        }
                        if (CurrentModules.ContainsValue(AbreviaturaPrueba.P15.ToString()))
                        {
                            tc = new TableCell();
                            tc.Text = "WON";
                            tc.ToolTip = "Wonderlic";
                            tc.BackColor = Color.FromName("#709FCD");
                            tc.Visible = true;
                            row.Cells.Add(tc);
                        }
                        if (CurrentModules.ContainsValue(AbreviaturaPrueba.P16.ToString()))
                        {
                            tc = new TableCell();
                            tc.Text = "KOS";
                            tc.ToolTip = "Kostick";
                            tc.BackColor = Color.FromName("#709FCD");
                            tc.Visible = true;
                            row.Cells.Add(tc);
                        }
                    }
                }
                #endregion
                // Styles apply to the whole added row.
                row.ForeColor = Color.White;
                row.CssClass = "bold";
                row.HorizontalAlign = HorizontalAlign.Center;
                // Controls[0] is the table the GridView renders into; inserting at 0 places the
                // grouping row first.
                grid.Controls[0].Controls.AddAt(0, row);
            }
        }

        /// <summary>
        /// Proceso que se da cada vez que un usuario cambia de página
        /// </summary>
        /// <param name="sender">controlador del evento que realiza la llamada</param>     
        /// <param name="e">parametros enviados por el evento que realiza la llamada a este metodo</param>
        protected void gdvPeople_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Rebinds from PeopleSource, the stored copy of the last bound result, then reapplies
            // the report-type column rules.
            gdvPeople.PageIndex = e.NewPageIndex;
            gdvPeople.DataSource = PeopleSource;
            gdvPeople.DataBind();
            HideColumns();
        }

        /// <summary>
        /// Selecciona todos los elementos del grid
        /// </summary>
        /// <param name="sender">controlador del evento que realiza la llamada</param>     
        /// <param name="e">parametros enviados por el evento que realiza la llamada a este metodo</param>
        protected void lnkSelectAll_Click(object sender, EventArgs e)
        {
            DataTable people = PeopleSource.Copy();

            if (lnkSelectAll.Text.Equals("Seleccionar todos"))
            {
                // Needs a seleccionado column in the stored table; every row of the copy is
                // flagged.
                foreach (DataRow row in people.Rows)
                    row["seleccionado"] = true;

                hdnAllPeople.Value = "ALL";
                lnkSelectAll.Text = "Deseleccionar todos";
                IsSelectAll = true;
            }
            else
            {
                hdnAllPeople.Value = string.Empty;

                foreach (DataRow row in people.Rows)
                    row["seleccionado"] = false;
                lnkSelectAll.Text = "Seleccionar todos";
                IsSelectAll = false;
            }

            // Stored back before GetPeopleAllSelect reads it; when deselecting, hdnAllPeople is
            // already empty, so the hidden selection becomes empty.
            PeopleSource = people.Copy();
            hdnArrayPersonIDs.Value = GetPeopleAllSelect();
            gdvPeople.DataSource = PeopleSource;
            gdvPeople.DataBind();

            // The count reflects the records GetPeopleAllSelect produced; e.g. 25 rows selected
            // gives "25".
            hdnSelectedRegisters.Value = SelectedPeople().ToString();
        }

        /// <summary>
        /// Se guardan los filtros seleccionados por el usuario
        /// </summary>
        /// <param name="sender">controlador del evento que realiza la llamada</param>     
        /// <param name="e">parametros enviados por el evento que realiza la llamada a este metodo</param>
        protected void btnSaveSearch_Click(object sender, EventArgs e)
        {
            // Saving needs a search code in hdnSearchCode; with none, nothing happens and no
            // message appears.
            if (!SearchCode.Equals(string.Empty))
            {
                if (SaveSearch != null)
                {
                    SaveSearch();       // se guarda la busqueda

                    // After saving, the saved-search list is refreshed when a handler is attached.
                    if (SearchSearch != null)
                        SearchSearch();     // se refrescan las busquedas guardadas

                    ShowMessage("La búsqueda ha sido guardada.");
                }

            }
        }

        /// <summary>
        /// Evento generado al seleccionar una busqueda guardada
        /// </summary>
        /// <param name="sender">controlador del evento que realiza la llamada</param>     
        /// <param name="e">parametros enviados por el evento que realiza la llamada a este metodo</param>
        protected void gdvMySearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            GridViewRow row = gdvMySearch.SelectedRow;

            // The code comes from a hidden field in cell 1 of the selected row and is passed into
            // client script JavaScript-encoded.
            hdnSearchCode.Value = ((HiddenField)row.Cells[1].FindControl("hdnCode")).Value;
            ExecuteScriptInUpdatePanel("DisplaySelectedFilters('" + HttpUtility.JavaScriptStringEncode(SearchCode) + "');");
        }

        /// <summary>
        /// Método que recibe los comandos de los controles
        /// </summary>
        /// <param name="sender">controlador del evento que realiza la llamada</param>     
        /// <param name="e">parametros enviados por el evento que realiza la llamada a este metodo</param>
        protected void OnCommand(object sender, CommandEventArgs e)
        {
            switch (e.CommandName)
            {
                case DELETE_SEARCH:
                    // The argument must be an integer for int.Parse.
                    if (DeleteSearch != null)
                        DeleteSearch(int.Parse(e.CommandArgument.ToString())); // se elimina el filtro de busqueda
                    break;

                case UPDATE_INFORMATION:
                    // Writes hdnCurrentUpdateValue into the column named by the command argument
                    // for every bulk row, so the argument must be a column of BulkEditSource. For
                    // the three location id columns, the matching display column is also set from
                    // the corresponding location control's path.
                    foreach (DataRow row in BulkEditSource.Rows)
                    {
                        row[e.CommandArgument.ToString()] = hdnCurrentUpdateValue.Value;

                        if (e.CommandArgument.ToString().ToString().Equals("id_ciudad_nacimiento"))
                            row["ciudad_nacimiento"] = ctrlBirthLocationControl.CurrentLocationPath;
                        if (e.CommandArgument.ToString().ToString().Equals("id_ciudad_institucion"))
                            row["ciudad_institucion"] = ctrlSchoolLocationControl.CurrentLocationPath;
                        if (e.CommandArgument.ToString().ToString().Equals("id_ciudad_actual"))
                            row["ciudad_actual"] = ctrlLocationControl.CurrentLocationPath;
                    }
                    gdvPeopleEdit.DataSource = BulkEditSource;
                    gdvPeopleEdit.DataBind();
                    break;

                case REDIRECT_COMPARATIVE:
                    // The command argument is appended to the query string as it is.
                    Response.Redirect("~/PeopleSearch/ComparativeReport.aspx?PERSON_ID=" + e.CommandArgument.ToString());
                    break;

                case CLOSE_PROCESS:
                    // Sets ChangeProcessStatus to true so the SaveStatus handler can tell this
                    // call apart from btnChangePersonStatus_Click, which raises the same event
                    // with it false; the results are then reloaded.
                    if (SaveStatus != null)
                    {
                        ChangeProcessStatus = true;
                        CurrentDataForUpdate = e.CommandArgument.ToString();
                        SaveStatus();       // se guardan los datos
                        objPresenter.GetFilteredPeopleSearch(); //refresco de las personas
                        ExecuteScriptInUpdatePanel("alert('La información ha sido actualizada.');");
                    }
                    break;

                case VIEW_INTEGRAL_REPORT:

                    // Report URLs start with ".."; with IsCloud the prefix is empty, so the path
                    // begins at "/Reportes".
                    String Path = ".."; //path relativo
                    string[] data = e.CommandArgument.ToString().Split('|');
                    string language = string.Empty;

                    // The argument is "pp|format" or "pp|format|language"; with any other count of
                    // parts the language defaults to "E".
                    if (data.Length == 3)
                        language = data[2];
                    else
                        language = "E";

                    if(IsCloud) 
                        Path = "";

                    // Each value is JavaScript-encoded because it sits inside a quoted script
                    // string.
                    ScriptManager.RegisterStartupScript(this.Page, Page.GetType(), "JScript", "OpenReport('" + Path + "/Reportes/ghReporteIntegral.ashx?PP=" + HttpUtility.JavaScriptStringEncode(data[0]) + "&formato=" + HttpUtility.JavaScriptStringEncode(data[1]) + "&lng=" + HttpUtility.JavaScriptStringEncode(language) + "');", true);

                    break;

                case "BACK_PAGE":
                    
                    // Going back stops at page 1; going forward stops when the current page equals
                    // the number of page-list entries. Each move clears select-all and the
                    // all-results checkbox before the presenter loads the new page.
                    if (CurrentPage == 1)
                        return;

                    CurrentPage -= 1;
                    IsSelectAll = false;
                    chkAllSearch.Checked = false;
                    udpCheckbox.Update();
                    objPresenter.GetFilteredPeopleByPage();
                    break;
                case "NEXT_PAGE":
                    if (CurrentPage == ddlSelectedPage.Items.Count)
                        return;

                    CurrentPage += 1;
                    IsSelectAll = false;
                    chkAllSearch.Checked = false;
                    udpCheckbox.Update();
                    objPresenter.GetFilteredPeopleByPage();
                    break;
            }
        }

        /// <summary>
        /// Cuando se cambia la lista de acuerdo al combo
        /// </summary>
        /// <param name="sender">controlador del evento que realiza la llamada</param>     
        /// <param name="e">parametros enviados por el evento que realiza la llamada a este metodo</param>
        protected void ddlReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Requires a bound result; otherwise client script resets the combo to value 0 and
            // alerts.
            if (gdvPeople.Rows.Count > 0)
            {
                // Report value "5" hides the row trEngMassive; any other value shows it again.
                if (ddlReportType.SelectedValue == "5")
                    ExecuteScriptInUpdatePanel("$('#trEngMassive').attr('style','display:none');");
                else
                    ExecuteScriptInUpdatePanel("$('#trEngMassive').attr('style','');");



                // The comparative flag uses index 3, the same test as IsComparativeReport.
                if (ddlReportType.SelectedIndex == 3)
                    hdnIsComparative.Value = "true";
                else
                    hdnIsComparative.Value = "false";

                HideColumns();
            }
            else
                ExecuteScriptInUpdatePanel("document.getElementById('" + ddlReportType.ClientID + "').value = 0; alert('Para visualizar un reporte, debe realizar una búsqueda.');");
        }

        /// <summary>
        /// Método para limpiar los registros seleccionados
        /// </summary>
        public void ResetPeopleSelected()
        {
            // Clears both selection stores and every seleccionado flag, and restores the
            // select-all link; PeopleSource must not be null because its copy is iterated.
            DataTable people = PeopleSource.Copy();

            hdnArrayPersonIDs.Value = string.Empty;
            hdnAllPeople.Value = string.Empty;

            foreach (DataRow row in people.Rows)
                row["seleccionado"] = false;

            lnkSelectAll.Text = "Seleccionar todos";
            IsSelectAll = false;

            PeopleSource = people.Copy();
            chkAllSearch.Checked = false;
            lnkSelectAll.Visible = true;
            udpCheckbox.Update();
        }

        /// <summary>
        /// Generar reporte automaticamente de las personas seleccionadas.
        /// </summary>
        /// <param name="sender">controlador del evento que realiza la llamada</param>     
        /// <param name="e">parametros enviados por el evento que realiza la llamada a este metodo</param>
        protected void imgReports_Click(object sender, ImageClickEventArgs e)
        {
            // Report value "1" or a checked all-results box switches to whole-result mode through
            // hdnAllPeople.
            string strFilterSaved = string.Empty;
            string ids = string.Empty;
            //checar si es masivo

            if (ddlReportType.SelectedValue.Equals("1") || chkAllSearch.Checked)
                hdnAllPeople.Value = "ALL";
            else
                hdnAllPeople.Value = string.Empty;

            if (gdvPeople.Rows.Count > 0)
            {
                // With the all-results box checked, PeopleSource is replaced by the table from
                // GetFilteredPeopleSearchAll before any selection is computed, so the report
                // covers that table rather than only the bound page.
                PeopleSource = chkAllSearch.Checked ? objPresenter.GetFilteredPeopleSearchAll() : PeopleSource;
                DataTable people = PeopleSource;

                string _sPeopleSel = GetPeopleForReport();
                // ids is the rebuilt full list in all-results mode, otherwise the hidden
                // selection; only report "4" uses it.
                ids = chkAllSearch.Checked ? _sPeopleSel : hdnArrayPersonIDs.Value;
                
                // Flags each row whose person-process id equals the first field of a selected
                // record; e.g. selection "12|...,15|..." flags rows 12 and 15. The nested loops
                // visit rows times selections.
                string[] people_selected = _sPeopleSel.Split(',');

                // se verifican los que estan seleccionados
                foreach (DataRow row in people.Rows)
                    row["seleccionado"] = false;
                foreach (string data in people_selected)
                {
                    string[] selectionParts = data.Split('|');
                    
                    // se verifican los que estan seleccionados
                    foreach (DataRow row in people.Rows)
                    {
                        if (row["id_persona_proceso"].ToString() == selectionParts[0])
                        {
                            row["seleccionado"] = true;
                        }
                    }
                }
                // The flags are committed and stored back so the later Select("seleccionado = 1")
                // calls see them.
                people.AcceptChanges();
                PeopleSource = people;

                // se reporta de acuerdo a lo seleccionado
                switch (ddlReportType.SelectedValue)
                {
                    // Consolidated report: needs exactly one company. It runs only when some row
                    // has COMP_reporte = 1 and some row has solidez_comp 'SI'; with no competence
                    // rows at all, verificarExistenCandidatos stays true and the alert is shown.
                    case "1":   // Consolidado de Información
                        {
                            // solo se pasa por lo menos por 1 empresa
                            if (SelectedCompanies.Count == 1)
                            {
                                bool verificarExistenCandidatos = true;

                                if (PeopleSource.Select("COMP_reporte = 1").Length > 0)
                                {
                                    //hay competencias que son solidas
                                    if (PeopleSource.Select("solidez_comp = 'SI'").Length > 0)
                                    {
                                        verificarExistenCandidatos = false;
                                    }
                                    else
                                    {
                                        verificarExistenCandidatos = true;
                                    }
                                }

                                if (!verificarExistenCandidatos)
                                {

                                    // The query lists every non-null filter; dates use MM/dd/yyyy
                                    // here, while reports 2, 3 and 5 use dd/MM/yyyy.
                                    strFilterSaved = "formato=pdf&company=" + SelectedCompaniesCorp + "&person=" + CurrentIdentity.Id_Persona;

                                    if (VacancyID != null)
                                        strFilterSaved += "&vacancy=" + VacancyID;

                                    if (EventID != null)
                                        strFilterSaved += "&event=" + EventID;

                                    if (VacancyStatusID != null)
                                        strFilterSaved += "&vacancyStatus=" + VacancyStatusID;

                                    if (LevelID != null)
                                        strFilterSaved += "&level=" + LevelID;

                                    if (PersonStatusID != null)
                                        strFilterSaved += "&personProcessStatus=" + PersonStatusID;

                                    if (BeginYieldRange != null)
                                        strFilterSaved += "&beginRange=" + BeginYieldRange;

                                    if (EndYieldRange != null)
                                        strFilterSaved += "&endRange=" + EndYieldRange;

                                    if (RegisterBeginDate != null)
                                        strFilterSaved += "&beginDate=" + RegisterBeginDate.Value.ToString("MM/dd/yyyy");

                                    if (RegisterEndDate != null)
                                        strFilterSaved += "&endDate=" + RegisterEndDate.Value.ToString("MM/dd/yyyy");

                                    if (PersonName != null)
                                        strFilterSaved += "&personName=" + PersonName;

                                    if (JobPositionID != null)
                                        strFilterSaved += "&puesto=" + JobPositionID;


                                    // The whole filter string is JavaScript-encoded before it
                                    // enters the script.
                                    ExecuteScriptInUpdatePanel("showreport('../Reportes/ghEstadistico.ashx?', '" + HttpUtility.JavaScriptStringEncode(strFilterSaved) + "');");
                                }
                                else
                                {
                                    ExecuteScriptInUpdatePanel("alert('No se encontraron Resultados Sólidos de Competencias para generar el reporte.');");
                                }
                            }
                            else
                                ExecuteScriptInUpdatePanel("alert('Debe filtrar solo por una empresa.');");

                            break;
                        }
                    // Report 2 needs one company and at least one flagged row, raises
                    // CalculateResults, then opens the competences Excel report with the filters.
                    case "2":
                        {
                            if (SelectedCompanies.Count == 1)
                            {
                                if (PeopleSource.Select("seleccionado = 1").Length > 0)
                                {
                                    #region Búsqueda Avanzada


                                    if (CalculateResults != null)
                                    {
                                        CalculateResults();

                                       
                                        // The vacancy parameter starts the string with "="; when
                                        // VacancyID is null, the first appended parameter keeps
                                        // its leading '&', e.g. "&levelID=4".
                                        if (VacancyID != null)
                                            strFilterSaved = "vacancyID=" + VacancyID;

                                        if (VacancyStatusID != null)
                                            strFilterSaved += "&vacancyStatusID=" + VacancyStatusID;

                                        if (ElementID != null)
                                            strFilterSaved += "&elementID=" + ElementID;

                                        if (LevelID != null)
                                            strFilterSaved += "&levelID=" + LevelID;

                                        if (PersonStatusID != null)
                                            strFilterSaved += "&personProcessStatusID=" + PersonStatusID;

                                        if (BeginYieldRange != null)
                                            strFilterSaved += "&beginRange=" + BeginYieldRange;

                                        if (EndYieldRange != null)
                                            strFilterSaved += "&endRange=" + EndYieldRange;

                                        if (RegisterBeginDate != null)
                                            strFilterSaved += "&beginDate=" + RegisterBeginDate.Value.ToString("dd/MM/yyyy");

                                        if (RegisterEndDate != null)
                                            strFilterSaved += "&endDate=" + RegisterEndDate.Value.ToString("dd/MM/yyyy");

                                        if (EventID != null)
                                            strFilterSaved += "&eventId=" + EventID;

                                        if (JobPositionID != null)
                                            strFilterSaved += "&jobPosId=" + JobPositionID;

                                        ExecuteScriptInUpdatePanel("showreport('../Reportes/reporteExcelCompetencias.aspx?', '" + strFilterSaved + "');");
                                    }

                                    #endregion
                                }
                                else
                                    ExecuteScriptInUpdatePanel("alert('Por lo menos debes seleccionar una persona para visualizar un reporte.');");
                            }
                            else
                                ExecuteScriptInUpdatePanel("alert('Debe filtrar solo por una empresa.');");

                            break;
                        }
                    // Report 3 follows report 2 and also needs at least one job position in
                    // hdnJobPositionsCompare.
                    case "3":
                        {
                            if (SelectedCompanies.Count == 1)
                            {
                                if (PeopleSource.Select("seleccionado = 1").Length > 0)
                                {
                                    if (JobPositionsSelected != string.Empty)
                                    {
                                        #region Búsqueda Avanzada


                                        if (CalculateResults != null)
                                        {
                                            CalculateResults();

                                            
                                            if (VacancyID != null)
                                                strFilterSaved = "vacancyID=" + VacancyID;

                                            if (VacancyStatusID != null)
                                                strFilterSaved += "&vacancyStatusID=" + VacancyStatusID;

                                            if (ElementID != null)
                                                strFilterSaved += "&elementID=" + ElementID;

                                            if (LevelID != null)
                                                strFilterSaved += "&levelID=" + LevelID;

                                            if (PersonStatusID != null)
                                                strFilterSaved += "&personProcessStatusID=" + PersonStatusID;

                                            if (BeginYieldRange != null)
                                                strFilterSaved += "&beginRange=" + BeginYieldRange;

                                            if (EndYieldRange != null)
                                                strFilterSaved += "&endRange=" + EndYieldRange;

                                            if (RegisterBeginDate != null)
                                                strFilterSaved += "&beginDate=" + RegisterBeginDate.Value.ToString("dd/MM/yyyy");

                                            if (RegisterEndDate != null)
                                                strFilterSaved += "&endDate=" + RegisterEndDate.Value.ToString("dd/MM/yyyy");

                                            ExecuteScriptInUpdatePanel("showreport('../Reportes/reporteExcelCompetenciasComparativo.aspx?', '" + strFilterSaved + "');");
                                        }

                                        #endregion
                                    }
                                    else
                                        ExecuteScriptInUpdatePanel("alert('Debes seleccionar por lo menos un puesto si deseas visualizar el reporte.');");
                                }
                                else
                                {
                                    ExecuteScriptInUpdatePanel("alert('Por lo menos debes seleccionar una persona para visualizar un reporte.');");
                                }

                            }
                            else
                                ExecuteScriptInUpdatePanel("alert('Debe filtrar solo por una empresa.');");
                            break;
                        }
                    // Report 4 has no company-count check; it sends the current company and the
                    // person-process ids joined by '|', e.g. "companyID=3&peopleSelected=12|15".
                    case "4":
                        {
                            if (ids.Length > 0)
                            {
                                strFilterSaved = "companyID=" + CurrentCompanyConfiguration.CompanyID + "&peopleSelected=" + GetPeopleForReportEspecial(ids);

                                ExecuteScriptInUpdatePanel("showreport('../Reportes/reporteExcelPsicometriaCompetencias.aspx?', '" + strFilterSaved + "');");
                            }
                            else
                                ExecuteScriptInUpdatePanel("alert('Debes seleccionar por lo menos una persona para visualizar el reporte.');");
                            break;
                        }
                    // Report 5 collects the ids of flagged rows, each followed by '|', e.g.
                    // "12|15|", appended as pp. It checks that CalculateResults has a subscriber
                    // but does not raise it.
                    case "5":
                        {
                            if (SelectedCompanies.Count == 1)
                            {
                                if (PeopleSource.Select("seleccionado = 1").Length > 0)
                                {
                                    if (CalculateResults != null)
                                    {
                                        string strdata = string.Empty;
                                        foreach (DataRow dr in PeopleSource.Select("seleccionado = 1"))
                                        {
                                            strdata = strdata + dr["id_persona_proceso"].ToString() + "|";

                                        }

                                        if (VacancyID != null)
                                            strFilterSaved = "vacancyID=" + VacancyID;

                                        if (VacancyStatusID != null)
                                            strFilterSaved += "&vacancyStatusID=" + VacancyStatusID;

                                        if (ElementID != null)
                                            strFilterSaved += "&elementID=" + ElementID;

                                        if (LevelID != null)
                                            strFilterSaved += "&levelID=" + LevelID;

                                        if (PersonStatusID != null)
                                            strFilterSaved += "&personProcessStatusID=" + PersonStatusID;

                                        if (BeginYieldRange != null)
                                            strFilterSaved += "&beginRange=" + BeginYieldRange;

                                        if (EndYieldRange != null)
                                            strFilterSaved += "&endRange=" + EndYieldRange;

                                        if (RegisterBeginDate != null)
                                            strFilterSaved += "&beginDate=" + RegisterBeginDate.Value.ToString("dd/MM/yyyy");

                                        if (RegisterEndDate != null)
                                            strFilterSaved += "&endDate=" + RegisterEndDate.Value.ToString("dd/MM/yyyy");

                                        if (EventID != null)
                                            strFilterSaved += "&eventId=" + EventID;

                                        if (JobPositionID != null)
                                            strFilterSaved += "&jobPosId=" + JobPositionID;
                                
                                        strFilterSaved =  strFilterSaved  + "&pp=" + strdata;

                                        ExecuteScriptInUpdatePanel("showreport('../Reportes/reporteExcelEntrevista.aspx?', '" + strFilterSaved + "');");
                                    }

                                }
                                else
                                {
                                    ExecuteScriptInUpdatePanel("alert('Por lo menos debes seleccionar una persona para visualizar un reporte.');");
                                }

                            }
                            else
                                ExecuteScriptInUpdatePanel("alert('Debe filtrar solo por una empresa.');");

                            break;
                        }




                }
            }
            else
                ExecuteScriptInUpdatePanel("alert('Debes realizar una búsqueda de candidatos previamente y seleccionar por lo menos uno.');");

            // The message popup is hidden at the end of every branch.
            modalMessage.Hide();
        }

        /// <summary>
        /// Muestra el puesto
        /// </summary>
        /// <param name="sender">controlador del evento que realiza la llamada</param>     
        /// <param name="e">parametros enviados por el evento que realiza la llamada a este metodo</param>
        protected void lnkJobPositions_Click(object sender, EventArgs e)
        {
            // The job position control reloads its positions and elements before the popup opens.
            jobPositionSearch.ReloadJobPositions();
            jobPositionSearch.LoadElements();
            modJobPosition.Show();
        }

        /// <summary>
        /// Edicion Masiva
        /// </summary>
        /// <param name="sender">controlador del evento que realiza la llamada</param>     
        /// <param name="e">parametros enviados por el evento que realiza la llamada a este metodo</param>
        protected void btnHideBulkEdition_Click(object sender, EventArgs e)
        {
            // BulkEditSource is built first; SearchPeopleForEdit is raised only if that table has
            // rows, and then the list view is swapped for the edit grid and its options.
            PrepareForBulkEdit();               // se preparan los datos
            // False here and true in btnUpdateInformation_Click is how the SearchPeopleForEdit
            // handler tells these two raises apart.
            IsUpdatePeopleInformation = false;
            if (BulkEditSource.Rows.Count > 0)
            {
                if (SearchPeopleForEdit != null)
                {
                    SearchPeopleForEdit();      // se llenan los datos
                    gdvPeople.Visible = false;
                    pnlPager.Visible = false;
                    gdvPeopleEdit.Visible = true;
                    lnkSelectAll.Visible = false;
                    lnkUserColumns.Visible = false;
                    pnlLegend.Visible = false;
                    btnUpdateInformation.Visible = true;
                    btnCancelUpdateInformation.Visible = true;
                    pnlUpdateOptions.Visible = true;
                }
            }
        }

        /// <summary>
        /// Detecta cuando el contenido de un texbox cambia ejecuta el proceso de actualizacion del datatable
        /// </summary>
        /// <param name="sender">controlador del evento que realiza la llamada</param>     
        /// <param name="e">parametros enviados por el evento que realiza la llamada a este metodo</param>
        protected void txtEdit_TextChanged(object sender, System.EventArgs e)
        {
            // Assumes the text box sits directly in a grid cell, so its parent's parent is the
            // GridViewRow; otherwise the cast throws InvalidCastException.
            TextBox txtTemp = (TextBox)sender;
            GridViewRow txtEditRow = (GridViewRow)txtTemp.Parent.Parent;
            int intRowIndex = txtEditRow.RowIndex;
            UpdateRow(txtEditRow, intRowIndex);
        }

        /// <summary>
        /// Actualiza la información de la gente seleccionada
        /// </summary>
        /// <param name="sender">controlador del evento que realiza la llamada</param>     
        /// <param name="e">parametros enviados por el evento que realiza la llamada a este metodo</param>
        protected void btnUpdateInformation_Click(object sender, EventArgs e)
        {
            // The list stays hidden and the edit grid stays visible after the update.
            IsUpdatePeopleInformation = true;
            if (SearchPeopleForEdit != null)
            {
                SearchPeopleForEdit();      // se llenan los datos
                gdvPeople.Visible = false;
                gdvPeopleEdit.Visible = true;
                lnkSelectAll.Visible = false;
                lnkUserColumns.Visible = false;
                pnlLegend.Visible = false;
                ExecuteScriptInUpdatePanel("alert('La información ha sido actualizada.')");

            }
        }

        /// <summary>
        /// Cancela la actualizacion de la gente seleccionada
        /// </summary>
        /// <param name="sender">controlador del evento que realiza la llamada</param>     
        /// <param name="e">parametros enviados por el evento que realiza la llamada a este metodo</param>
        protected void btnCancelUpdateInformation_Click(object sender, EventArgs e)
        {
            // Drops the stored bulk table, restores the list view, clears the bulk-edit text boxes
            // and reloads results while IsResearch keeps the current selection.
            RemoveSessionValue(BULK_EDIT_SOURCE);
            gdvPeopleEdit.Visible = false;
            gdvPeople.Visible = true;
            pnlPager.Visible = true;
            lnkSelectAll.Visible = true;
            lnkUserColumns.Visible = true;
            pnlLegend.Visible = true;
            btnUpdateInformation.Visible = false;
            btnCancelUpdateInformation.Visible = false;
            pnlUpdateOptions.Visible = false;
            txtFirstName.Text = string.Empty;
            txtSecondName.Text = string.Empty;
            txtLastName.Text = string.Empty;
            txtSecondLastName.Text = string.Empty;
            txtSchoolName.Text = string.Empty;
            txtLastJobPosition.Text = string.Empty;
            txtLastCompany.Text = string.Empty;
            IsResearch = true;
            objPresenter.GetFilteredPeopleSearch();
            IsResearch = false;
        }

        /// <summary>
        /// Controla el movimiento de personas entre puestos
        /// </summary>
        /// <param name="sender">controlador del evento que realiza la llamada</param>     
        /// <param name="e">parametros enviados por el evento que realiza la llamada a este metodo</param>
        protected void btnHideMovePeople_Click(object sender, EventArgs e)
        {
            // Only reports the case where no selected person is eligible; an eligible selection is
            // not processed further here.
            string peopleData = GetPeopleForEdit();

            if (peopleData.Equals(string.Empty))
                ExecuteScriptInUpdatePanel("alert('La(s) persona(s) no puede(n) moverse de Puesto o Evento por el estatus en que se ubica, se sugiere la acción de Copiar.');");
        }

        /// <summary>
        /// Abre el control que se encarga de la programación de pruebas psicYComlogicas
        /// </summary>
        /// <param name="sender">controlador del evento que realiza la llamada</param>     
        /// <param name="e">parametros enviados por el evento que realiza la llamada a este metodo</param>
        protected void btnHidePsiProgrammingControl_Click(object sender, EventArgs e)
        {
            // The count shown equals the eligible records; e.g. "A,B,C" gives 3.
            string peopleData = GetPeopleForEdit();

            if (!peopleData.Equals(string.Empty))
            {
                lblTotalPeopleForProgramming.Text = peopleData.Split(',').Length.ToString();
                udpTotalPsiProgramming.Update();
                modPsiProgrammingControl.Show();
            }
            else
                ExecuteScriptInUpdatePanel("alert('No se pueden agregar Pruebas a la(s) persona(s) seleccionadas por el estatus en que se ubica.');");
        }

        /// <summary>
        /// Popup de mover personas
        /// </summary>
        /// <param name="sender">controlador del evento que realiza la llamada</param>     
        /// <param name="e">parametros enviados por el evento que realiza la llamada a este metodo</param>
        protected void btnMovePeople_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Abre los documentos compartidos
        /// </summary>
        /// <param name="sender">controlador del evento que realiza la llamada</param>     
        /// <param name="e">parametros enviados por el evento que realiza la llamada a este metodo</param>
        protected void btnSharedDocuments_Click(object sender, EventArgs e)
        {
            // Opens the shared documents popup.
            modSharedDocuments.Show();
        }

        // Se obtiene la personas en projeso
        private string getPersonProcess(string array)
        {
            // Like GetPeopleForReportEspecial but comma-joined; e.g. "10|...,11|..." gives
            // "10,11", and empty input returns an empty string.
            string _process = string.Empty;
            if (array.Length > 0)
            {
                foreach (string data in array.Split(','))
                {
                    _process = _process + data.Split('|')[0] + ",";
                }
            }

            return (_process.Length > 0 && _process.Contains(",")) ? _process.Substring(0, _process.Length - 1) : _process;
        }


        /// <summary>
        /// No realiza nada, debido a que cancela la operacion de mover personas
        /// </summary>
        /// <param name="sender">controlador del evento que realiza la llamada</param>     
        /// <param name="e">parametros enviados por el evento que realiza la llamada a este metodo</param>
        protected void btnCancelMovePeople_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Guarda la programaObtenerDatosciones psicometricas
        /// </summary>
        /// <param name="sender">controlador del evento que realiza la llamada</param>     
        /// <param name="e">parametros enviados por el evento que realiza la llamada a este metodo</param>
        protected void btnSavePsiProgramming_Click(object sender, EventArgs e)
        {
            // Recomputes the eligible people at save time rather than reusing the count shown when
            // the dialog opened.
            int _intIndex = 0;
            int[] arrProcesses;
            string[] arrStatusProcesses;
            string strPeopleForEdit = GetPeopleForEdit();

            if (!strPeopleForEdit.Equals(string.Empty))
            {
                arrStatusProcesses = strPeopleForEdit.Split(',');
                arrProcesses = new int[arrStatusProcesses.Length];

                // Takes the first field of each eligible record; each must be an integer for
                // int.Parse.
                foreach (string strValue in arrStatusProcesses)
                    arrProcesses[_intIndex++] = int.Parse(strValue.Split('|')[0]);

                psiProgrammingControl.PeopleProcesses = arrProcesses;
                // Only a successful save resets the control, reloads results and confirms; on
                // failure nothing else happens here.
                if (psiProgrammingControl.SavePsiProgramming())
                {
                    psiProgrammingControl.ResetControl();
                    objPresenter.GetFilteredPeopleSearch();
                    ExecuteScriptInUpdatePanel("alert('La programación de pruebas psicométricas ha sido realizada.')");
                }
            }
        }

        /// <summary>
        /// Ciera la ventana de programacion de pruebas psicometricas
        /// </summary>
        /// <param name="sender">controlador del evento que realiza la llamada</param>     
        /// <param name="e">parametros enviados por el evento que realiza la llamada a este metodo</param>
        protected void btnCancelPsiProgramming_Click(object sender, EventArgs e)
        {
            // Clears the control and the count label before closing the dialog.
            psiProgrammingControl.ResetControl();
            lblTotalPeopleForProgramming.Text = string.Empty;
            modPsiProgrammingControl.Hide();
        }

        /// <summary>
        /// abre la pagina de agregar persona
        /// </summary>
        /// <param name="sender">controlador del evento que realiza la llamada</param>     
        /// <param name="e">parametros enviados por el evento que realiza la llamada a este metodo</param>
        protected void btnHideAddPerson_Click(object sender, EventArgs e)
        {
            // With no stored result the count is 0; an alert appears only when more than one
            // person is selected.
            int strPeopleForEdit = PeopleSource == null ? 0 : SelectedPeople();

            if (strPeopleForEdit > 0)
            {
                if (strPeopleForEdit > 1)
                {
                    ExecuteScriptInUpdatePanel("alert('Si deseas realización de Copiar Persona, debes seleccionar solo 1 persona.')");
                }
            }
        }

        /// <summary>
        /// Se guardan los datos de cambio de estatus
        /// </summary>
        /// <param name="sender">controlador del evento que realiza la llamada</param>     
        /// <param name="e">parametros enviados por el evento que realiza la llamada a este metodo</param>
        protected void btnChangePersonStatus_Click(object sender, EventArgs e)
        {
            // ChangeProcessStatus false marks this as a person-status change rather than closing a
            // process; results are reloaded afterwards.
            if (SaveStatus != null)
            {
                ChangeProcessStatus = false;
                SaveStatus();       // se guardan los datos
                objPresenter.GetFilteredPeopleSearch(); //refresco de las personas
                ExecuteScriptInUpdatePanel("alert('La información ha sido actualizada.');");
            }

        }

        /// <summary>
        /// Se guardan los cambios de columnas personalizadas
        /// </summary>
        /// <param name="sender">controlador del evento que realiza la llamada</param>     
        /// <param name="e">parametros enviados por el evento que realiza la llamada a este metodo</param>
        protected void btnSaveConfiguration_Click(object sender, EventArgs e)
        {
            // Saves first, then reloads the configuration through SearchUserColumns, reapplies
            // column visibility and reruns the corporate search so header and rows follow the new
            // settings.
            usrColumnsControl.Save();
            if (SearchUserColumns != null)
            {
                SearchUserColumns();
                ShowUserColumns();
                udpPeople.Update();

                EjecutaSearchCorporativo();
            }
        }


        /// <summary>
        /// Abre la pantalla de configuracion de columnas.
        /// </summary>
        /// <param name="sender">controlador del evento que realiza la llamada</param>
        /// <param name="e">parametros enviados por el evento que realiza la llamada a este metodo</param>
        protected void lnkUserColumns_Click(object sender, EventArgs e)
        {
            // Opens the column configuration popup.
            modUserColumns.Show();
        }

        /// <summary>
        /// Cambio para visuliazar de los niveles organizacionales
        /// </summary>
        /// <param name="sender">controlador del evento que realiza la llamada</param>
        /// <param name="e">parametros enviados por el evento que realiza la llamada a este metodo</param>
        protected void cb_Todos_CheckedChanged(object sender, EventArgs e)
        {
            // Raised without a null check, so a subscriber must be attached; ViewAllLevels reports
            // the checkbox state.
            SearchOrganizationalLevels();
        }

        protected void chkSelected_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking any row leaves select-all mode and resets the link text.
            CheckBox chk = (CheckBox)sender;

            if (chk.Checked == false)
            {
                IsSelectAll = false;
                lnkSelectAll.Text = "Seleccionar todos";
            }
        }

        /// <summary>
        /// Exportacion del Grid de personas a Excel
        /// </summary>
        /// <param name="sender">controlador del evento que realiza la llamada</param>
        /// <param name="e">parametros enviados por el evento que realiza la llamada a este metodo</param>
        protected void btnReportList_Click(object sender, EventArgs e)
        {
            // Paging is turned off and the header shown so the export contains every row stored in
            // PeopleSource; both settings are restored afterwards, with ShowHeader set back to
            // false.
            gdvPeople.AllowPaging = false;
            gdvPeople.ShowHeader = true;
            gdvPeople.DataSource = PeopleSource;
            gdvPeople.DataBind();
            GridViewExportUtil.Export("Listado.xls", this.gdvPeople);
            gdvPeople.AllowPaging = true;
            gdvPeople.ShowHeader = false;
        }

        protected void ddlSelectedPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Loads only when the chosen page differs from CurrentPage; the selected value must be
            // an integer.
            if(CurrentPage != int.Parse(ddlSelectedPage.SelectedValue))
            {
                CurrentPage = int.Parse(ddlSelectedPage.SelectedValue);
                IsSelectAll = false;
                objPresenter.GetFilteredPeopleByPage();
            }
        }

        protected void Report_RowCommand(object sender, CommandEventArgs e)
        {
            // Arguments use "pp|format" or "pp|format|language"; the language defaults to "E" and
            // the prefix follows IsCloud as in OnCommand.
            string strCommand = e.CommandName;
            string[] data = e.CommandArgument.ToString().Split('|');
            string language = string.Empty;
            String Path = ".."; //path relativo

            if (IsCloud)
                Path = "";

            if (data.Length == 3)
                language = data[2];
            else
                language = "E";


            switch (strCommand)
            {
                // COMPI opens PDF output through client script with encoded values; other formats
                // redirect the response straight to the handler with the section list from
                // ucReportSection.
                case "COMPI":
                    // REPORTE DE COMPETENCIAS
                     
                    if (data[1].Equals("pdf"))
                    {   
                        ScriptManager.RegisterStartupScript(this.Page, Page.GetType(), "JScript", "OpenReport('" + Path + "/Reportes/ghReportes.ashx?TR=COMPI&PP=" + HttpUtility.JavaScriptStringEncode(data[0]) + "&section=" + HttpUtility.JavaScriptStringEncode(Convert.ToString(ucReportSection.arraySections)) + "&formato=" + HttpUtility.JavaScriptStringEncode(data[1]) + "&lng=" + HttpUtility.JavaScriptStringEncode(language) + "')", true);
                    }
                    else
                        Response.Redirect("~/Reportes/ghReportes.ashx?TR=COMPI&PP=" + data[0] + "&section=" + ucReportSection.arraySections + "&formato=" + data[1] + "&lng=" + language + "");
                 
                    break;
                // ENT always opens the ENTC report as PDF.
                case "ENT":

                    ScriptManager.RegisterStartupScript(this.Page, Page.GetType(), "JScript", "OpenReport('" + Path + "/Reportes/ghReportes.ashx?TR=ENTC&PP=" + HttpUtility.JavaScriptStringEncode(data[0]) + "&formato=pdf')", true);
                    break;
            }
        }

        #endregion

        #region interface isearchview

        //Delegados
        public event SaveHandler SaveSearch;
        /// <summary>
        /// Events raised for the presenter; every raise in this class is null-checked except
        /// SearchOrganizationalLevels in cb_Todos_CheckedChanged.
        /// </summary>
        public event SaveHandler SaveStatus;
        public event DeleteHandler DeleteSearch;
        public event SearchHandler SearchSearch;
        public event SearchHandler SearchPeopleForEdit;
        public event SaveHandler CalculateResults;
        public event SearchHandler SearchVacancies;
        public event SearchHandler SearchElementsRelations;
        public event SearchHandler SearchUserColumns;
        public event SearchHandler SearchOrganizationalLevels;

        // variable temporal de los eventos y ferias
        int? iEventID = null;

        /// <summary>
        /// Read on first load to decide whether report value "4" stays in the combo.
        /// </summary>
        private bool _ViewReportEspecial;

        // control de filtros
        public bool ViewReportEspecial
        {
            get
            {
                return _ViewReportEspecial;
            }
            set
            {
                _ViewReportEspecial = value;
            }
        }

        private bool IsSelectAll
        {
            get
            {
                // Parses the hidden field's text, so it must hold "True" or "False".
                return (hdnIsSelectAll != null) ? bool.Parse(hdnIsSelectAll.Value) : false;
            }
            set
            {
                hdnIsSelectAll.Value = value.ToString();
            }
        }

        private bool IsResearch
        {
            get
            {
                // Kept in ViewState; a missing entry reads as false.
                return (this.ViewState["IsResearch"] != null) ? (bool)this.ViewState["IsResearch"] : false;
            }
            set
            {
                this.ViewState["IsResearch"] = value;
            }
        }

        #region propiedades de los filtros

        /// <summary>
        /// Propiedad con el identificador del evento que se quiere filtrar
        /// </summary>
        public int? EventID
        {
            get
            {
                // Index 0 returns iEventID, the value last set through the setter during this
                // request, so a query-string event stays in effect even if the dropdown shows its
                // first entry.
                if (ddlEvents.SelectedIndex == 0)
                    return iEventID;
                else
                    return int.Parse(ddlEvents.SelectedValue);
            }
            set
            {
                // A null value is ignored, leaving both dropdown and field unchanged.
                if (value != null)
                {
                    ddlEvents.SelectedValue = value.Value.ToString();
                    iEventID = value;
                }
            }
        }

        /// <summary>
        /// Propiedad con el identificador del nivel organizacional que se quiere filtrar
        /// </summary>
        public int? LevelID
        {
            get
            {
                // Index 0 means no level filter; otherwise the selected value is parsed as an
                // integer.
                if (ddlLevels.SelectedIndex == 0)
                    return null;
                else
                    return int.Parse(ddlLevels.SelectedValue);
            }
            set
            {
                // A null nullable prints as empty text, so assigning null sets SelectedValue to an
                // empty string.
                ddlLevels.SelectedValue = value.ToString();
            }
        }

        /// <summary>
        /// Propiedad con el identificador de la vacante que se quiere filtrar
        /// </summary>
        public int? VacancyID
        {
            get
            {
                if (ddlVacancies.SelectedIndex == 0)
                    return null;
                else
                    return int.Parse(ddlVacancies.SelectedValue);
            }
            set
            {
                ddlVacancies.SelectedValue = value.ToString();
            }
        }

        /// <summary>
        /// Propiedad con el identificador del elemento organizacional que se quiere filtrar
        /// </summary>
        public int? ElementID
        {
            get
            {
                // Both "0" and an empty value mean no element filter.
                if (hdnElementID.Value.Equals("0") || hdnElementID.Value.Equals(string.Empty))
                    return null;
                else
                    return int.Parse(hdnElementID.Value);
            }
            set
            {
                hdnElementID.Value = value.ToString();
            }
        }

        /// <summary>
        /// Propiedad con la lista de elementos organizacionales.
        /// </summary>
        public string Elements
        {
            get
            {
                return hdnElements.Value;
            }
            set
            {
                hdnElements.Value = value;
            }
        }

        /// <summary>
        /// Propiedad con el identificador del puesto que se quiere filtrar
        /// </summary>
        public int? JobPositionID
        {
            get
            {
                if (ddlJobPositions.SelectedIndex == 0)
                    return null;
                else
                    return int.Parse(ddlJobPositions.SelectedValue);
            }
            set
            {
                ddlJobPositions.SelectedValue = value.ToString();
            }
        }

        /// <summary>
        /// Propiedad con el identificador del estatus de la persona que se quiere filtrar
        /// </summary>
        public int? PersonStatusID
        {
            get
            {
                if (ddlPersonStatus.SelectedIndex == 0)
                    return null;
                else
                    return int.Parse(ddlPersonStatus.SelectedValue);
            }
            set
            {
                ddlPersonStatus.SelectedValue = value.ToString();
            }
        }

        /// <summary>
        /// Propiedad con el identificador del estatus de la vacante que se quiere filtrar
        /// </summary>
        public int? VacancyStatusID
        {
            get
            {
                if (ddlVacancyStatus.SelectedIndex == 0)
                    return null;
                else
                    return int.Parse(ddlVacancyStatus.SelectedValue);
            }
            set
            {
                ddlVacancyStatus.SelectedValue = value.ToString();
            }
        }

        /// <summary>
        /// Propiedad que contiene el primer nombre de la persona que se desea filtrar
        /// </summary>
        public string PersonName
        {
            get
            {
                return txtPersonName.Text;
            }
            set
            {
                txtPersonName.Text = value;
            }
        }

        /// <summary>
        /// Propiedad que contiene el nombre del filtro de búsqueda
        /// </summary>
        public string SearchName
        {
            get
            {
                return txtSearchName.Text;
            }
            set
            {
                txtSearchName.Text = value;
            }
        }

        /// <summary>
        /// Propiedad que contiene el codigo unico del filtro de búquseda
        /// </summary>
        public string SearchCode
        {
            get
            {
                return hdnSearchCode.Value;
            }
        }

        /// <summary>
        /// Propiedad con la informacion que esta actualmente en actualizacion.
        /// Se utiliza para el bulkEdition 
        /// </summary>
        public string CurrentDataForUpdate
        {
            get
            {
                return hdnCurrentUpdate.Value;
            }
            set
            {
                hdnCurrentUpdate.Value = value;
            }
        }

        /// <summary>
        /// Propiedad que contiene la cifra que servirá como limite inferior de la búsqueda del 
        /// campo (Yield en algunos reportes).
        /// </summary>
        public double? BeginYieldRange
        {
            get
            {
                // Empty text gives null; otherwise the text is parsed with double.Parse under the
                // current culture.
                return (txtBeginYieldRange.Text.Equals(string.Empty) ? null : (double?)double.Parse(txtBeginYieldRange.Text));
            }
            set
            {
                txtBeginYieldRange.Text = value.ToString();
            }
        }

        /// <summary>
        /// Propiedad que contiene la cifra que servirá como límite superior de la búsqueda del campo 
        /// (Yield en algunos reportes).
        /// </summary>
        public double? EndYieldRange
        {
            get
            {
                return (txtEndYieldRange.Text.Equals(string.Empty) ? null : (double?)double.Parse(txtEndYieldRange.Text));
            }
            set
            {
                txtEndYieldRange.Text = value.ToString();
            }
        }

        /// <summary>
        /// Propiedad que le indica a la pagina si la informacion que se esta mostrando actualmente
        /// es o no en actualizacion 
        /// </summary>
        public bool IsUpdatePeopleInformation
        {
            get
            {
                // An empty hidden field reads as false.
                return (!hdnIsUpdate.Value.Equals(string.Empty) && bool.Parse(hdnIsUpdate.Value));
            }
            set
            {
                hdnIsUpdate.Value = value.ToString();
            }
        }

        /// <summary>
        /// Propiedad que le indica a la página si la información de estatus debera de ser actualizada
        /// </summary>
        public bool ChangeProcessStatus
        {
            get
            {
                // Plain field, so the value lasts only for the current request.
                return blnChangeProcessStatus;
            }
            set
            {
                blnChangeProcessStatus = value;
            }
        }

        /// <summary>
        /// Propiedad que indica si se desea mostrar o no todos los niveles organizacionales
        /// </summary>
        public bool ViewAllLevels
        {
            get
            {
                return cb_Todos.Checked;
            }
        }

        /// <summary>
        /// Propiedad que indica si el reporte es comparativo o no
        /// </summary>
        public bool IsComparativeReport
        {
            get
            {
                // Reads the combo position (index 3); the hidden field set by the setter is not
                // read here.
                return (ddlReportType.SelectedIndex == 3 ? true : false);
            }
            set
            {
                hdnIsComparative.Value = value.ToString();
            }
        }

        /// <summary>
        /// Propiedad con la fecha de registro desde que se desea filtrar
        /// </summary>
        public DateTime? RegisterBeginDate
        {
            get
            {
                // Empty text means no lower date bound.
                if (txtBeginRegisterDate.Text.Equals(string.Empty))
                {
                    return null;
                }
                else
                {
                    try
                    {
                        // Expects exactly dd/MM/yyyy; an entry that fails to parse is replaced in
                        // the box with 01/01/2000 and that date is returned, e.g. "31/02/2020"
                        // becomes a range starting in 2000.
                        return DateTime.ParseExact(txtBeginRegisterDate.Text, "dd/MM/yyyy", null);
                    }
                    catch (Exception)
                    {
                        txtBeginRegisterDate.Text = "01/01/2000";
                        return DateTime.ParseExact(txtBeginRegisterDate.Text, "dd/MM/yyyy", null);
                    }
                }
            }
            set
            {
                txtBeginRegisterDate.Text = value.HasValue ? value.Value.ToString("dd/MM/yyyy") : string.Empty;
            }
        }

        /// <summary>
        /// Propiedad con la fecha de registro hasta donde se desea filtrar
        /// </summary>
        public DateTime? RegisterEndDate
        {
            get
            {
                if (txtEndRegisterDate.Text.Equals(string.Empty))
                {
                    return null;
                }
                else
                {
                    try
                    {
                        // Same rule for the upper bound, with 31/12/2100 as the substitute date.
                        return DateTime.ParseExact(txtEndRegisterDate.Text, "dd/MM/yyyy", null);
                    }
                    catch (Exception)
                    {
                        txtEndRegisterDate.Text = "31/12/2100";
                        return DateTime.ParseExact(txtEndRegisterDate.Text, "dd/MM/yyyy", null);
                    }
                }
            }
            set
            {
                txtEndRegisterDate.Text = value.HasValue ? value.Value.ToString("dd/MM/yyyy") : string.Empty;
            }
        }

        /// <summary>
        /// Propiedad que almacena el DataTable donde se encuentran los puestos
        /// que seran usados para los reportes comparativos.      
        /// </summary>
        public DataTable JobPositionsSource
        {
            get
            {
                // Returns a copy of the stored table, or an empty table with the eight expected
                // columns when nothing is stored; edits to the returned table persist only if
                // assigned back.
                DataTable result;

                if (GetSessionValue(JOBPOSITIONS_SOURCE) != null)
                {
                    result = ((DataTable)GetSessionValue(JOBPOSITIONS_SOURCE)).Copy();
                }
                else
                {
                    result = new DataTable();
                    result.Columns.Add("id_puesto");
                    result.Columns.Add("puesto");
                    result.Columns.Add("id_perfil");
                    result.Columns.Add("id_nivel_organizacional");
                    result.Columns.Add("id_baremo_tmn");
                    result.Columns.Add("id_baremo_gdn");
                    result.Columns.Add("id_baremo_bta");
                    result.Columns.Add("id_configuracion_comp");
                }

                return result;
            }
            set
            {
                AddSessionValue(JOBPOSITIONS_SOURCE, value);
            }
        }

        /// <summary>
        /// Fuente de datos como representado en el gridview
        /// </summary>
        public DataTable PeopleSource
        {
            get
            {
                // Returns a copy of the stored table, or null when nothing is stored, so every
                // change must be followed by an assignment, as lnkSelectAll_Click and
                // imgReports_Click do.
                DataTable result;

                if (GetSessionValue(PEOPLE_SOURCE) != null)
                    result = ((DataTable)GetSessionValue(PEOPLE_SOURCE)).Copy();
                else
                    result = null;
                return result;
            }
            set
            {
                AddSessionValue(PEOPLE_SOURCE, value);
            }
        }

        /// <summary>
        /// Propiedad que almacena el DataTable donde se encuentra las personas
        /// que ha seleccionado modificar sus datos.      
        /// </summary>
        public DataTable BulkEditSource
        {
            get
            {
                // No Copy is made here, unlike PeopleSource; UpdateRow and UPDATE_INFORMATION
                // write into the returned table without assigning it back.
                return (DataTable)GetSessionValue(BULK_EDIT_SOURCE);
            }
            set
            {
                AddSessionValue(BULK_EDIT_SOURCE, value);
            }
        }

        /// <summary>
        /// Propiedad que almacena el DataTable donde se encuentra las columnas personalizadas.      
        /// </summary>
        public DataTable UserColumnsSource
        {
            get
            {
                return (DataTable)GetSessionValue(SEARCH_USER_COLUMNS);
            }
            set
            {
                AddSessionValue(SEARCH_USER_COLUMNS, value);
            }
        }

        public bool ShowTestColumns
        {
            get
            {
                // Takes the first PP row and parses its column at position 3 as a boolean; the PP
                // row must exist or indexing [0] throws.
                DataRow theRow = ((DataTable)GetSessionValue(SEARCH_USER_COLUMNS)).Select("codigo = 'PP'")[0];
                return bool.Parse(theRow[3].ToString());
            }
        }

        public int CompanyID
        {
            get { return CurrentCompanyConfiguration.CompanyID; }
        }

        /// <summary>
        /// Propiedad que almacena el DataTable donde se encuentran las pruebas configuradas      
        /// </summary>
        public DataTable CompanyTest
        {
            get
            {
                return (DataTable)GetSessionValue("COMPANY_TESTS");
            }
            set
            {
                AddSessionValue("COMPANY_TESTS", value);
            }
        }

        /// <summary>
        /// Propiedad que almacena los filtros seleccionados por el usuario
        /// </summary>
        public string SearchFilters
        {
            get
            {
                // An absent entry reads as an empty string, which SetFilters treats as nothing to
                // restore.
                if (GetSessionValue(FILTERS_STRING) != null)
                    return GetSessionValue(FILTERS_STRING).ToString();
                else
                    return string.Empty;
            }
            set
            {
                AddSessionValue(FILTERS_STRING, value);
            }
        }

        /// <summary>
        /// Propiedad que indica con un array todos los identificadores operaciones organizacionales
        /// seleccionados
        /// </summary>
        public string JobPositionsSelected
        {
            get
            {
                return hdnJobPositionsCompare.Value;
            }
        }

        //paginado
        /// <summary>
        /// devuelve la pagina actual
        /// </summary>
        public int CurrentPage
        {
            get
            {
                // An empty hidden field means page 1.
                if (hdnCurrentPage.Value.Equals(string.Empty))
                    return 1;
                else
                    return int.Parse(hdnCurrentPage.Value);
            }
            set
            {
                hdnCurrentPage.Value = value.ToString();
            }
        }

        /// <summary>
        /// devuelve el total de registros
        /// </summary>
        public int TotalRows
        {
            get
            {
                if (hdnFoundRegisters.Value.Equals(string.Empty))
                    return 0;
                else
                    return int.Parse(hdnFoundRegisters.Value);
            }
            set
            {
                hdnFoundRegisters.Value = value.ToString();
            }
        }

        /// <summary>
        /// devuelve el total de registros por pagina
        /// </summary>
        public int MaxRows
        {
            get
            {
                // Fixed page size of 25 rows.
                return 25;
            }
        }

        /// <summary>
        /// Propiedad que almacena la busquedas seleccionadas
        /// </summary>
        public string FitersSearched
        {
            get
            {
                return hdnFiltersSearched.Value;
            }
            set
            {
                hdnFiltersSearched.Value = value;
            }
        }

        /// <summary>
        /// Devuelve el valor de la carrera a la que fue buscada
        /// </summary>
        public int? CareerID
        {
            get
            {
                // Index 0 means no career filter; the university filter below uses the same rule.
                if (ddlCareers.SelectedIndex == 0)
                    return null;
                else
                    return int.Parse(ddlCareers.SelectedValue);
            }
            set
            {
                ddlCareers.SelectedValue = value.ToString();
            }
        }

        /// <summary>
        /// Devuelve el valor de la Institucion educativa a la que fue buscada
        /// </summary>
        public int? UniversityID
        {
            get
            {
                if (ddlUniversity.SelectedIndex == 0)
                    return null;
                else
                    return int.Parse(ddlUniversity.SelectedValue);
            }
            set
            {
                ddlUniversity.SelectedValue = value.ToString();
            }
        }

        /// <summary>
        /// Devuelve el valor del alias por el que se buscará
        /// </summary>
        public string Alias
        {
            get
            {
                return txbAlias.Text;
            }
            set
            {
                // Assigns the string as given.
                txbAlias.Text = value.ToString();
            }
        }

        /// <summary>
        /// Devuleve el id de la company por la cual se filtro
        /// </summary>
        public string SelectedCompaniesCorp
        {
            get
            {
                // Corporate companies report the selection string from
                // SelectedCompaniesCorporationString; others report their own company id.
                return CurrentCompanyConfiguration.IsCorporative
                    ? SelectedCompaniesCorporationString()
                    : CurrentCompanyConfiguration.CompanyID.ToString();
            }
        }

        /// <summary>
        /// Devuelve la lista de empresas seleccionadas en corporativo
        /// </summary>
        public List<int> CompaniesSession
        {
            get
            {
                return SelectedCompaniesCorporation();
            }
        }

        /// <summary>
        /// Devuelve la lista de empresas seleccionadas en corporativo
        /// </summary>
        public List<int> SelectedCompanies
        {
            //Busquedas Corporativo
            get
            {
                // Never empty: without a corporate selection it returns a one-element list with
                // the current company, e.g. [current]; CompaniesSession is evaluated twice here.
                return CompaniesSession.Count > 0
                    ? CompaniesSession
                    : new List<int> { CurrentCompanyConfiguration.CompanyID };
            }
        }

        /// <summary>
        /// asigna la compania desde la que se exportara la info
        /// </summary>
        public int CompanyLocal
        {
            // int.Parse on the hidden field, so it must hold an integer when read.
            get { return int.Parse(hdnIdCompany.Value); }
            set { hdnIdCompany.Value = value.ToString(); }
        }

        /// <summary>
        /// asigna la compania desde la que se exportara la info
        /// </summary>
        public int PersonIdLocal
        {
            get { return int.Parse(hdnIdPerson.Value); }
            set { hdnIdPerson.Value = value.ToString(); }
        }

        /// <summary>
        /// obtiene la plantilla de correo
        /// </summary>
        public string TemplateUrl
        {
            // Physical path of the mail template, resolved with Server.MapPath and passed to
            // MailUtils.
            get { return Server.MapPath("~/Resources/MailTemplates/CandidateAccountMailTemplate.htm"); }
        }

        /// <summary>
        /// obtiene el logo de imagen
        /// </summary>
        public string LogoImageURL
        {
            // Physical path of the logo passed to MailUtils.
            get { return Server.MapPath("~/Resources/Images/logo-company.png"); }
        }

        
        #endregion

        #region funciones de la interface


        /// <summary>
        /// Método para enlazar la busqueda actual guardada
        /// </summary>
        /// <param name="data">origen de datos enviados del presenter para la carga</param>
        public void BindSearch(DataTable data)
        {
            // Binds the saved searches shown in the My Search popup.
            gdvMySearch.DataSource = data;
            gdvMySearch.DataBind();
        }

        /// <summary>
        /// Método para enlazar la busqueda actual guardada
        /// </summary>
        /// <param name="data">origen de datos enviados del presenter para la carga</param>
        public void BindPeople(DataTable data)
        {
            // Stores a copy and binds; with rows it shows the pager, selects the current page and
            // clears the explicit selection unless IsResearch is set.
            PeopleSource = data.Copy();
            gdvPeople.DataSource = data;
            gdvPeople.DataBind();

            if (data.Rows.Count > 0)
            {
                //paginador modificacion
                pnlPager.Visible = true;
                // CurrentPage must exist among the page-list values filled by BindPagesList.
                ddlSelectedPage.SelectedValue = CurrentPage.ToString();

                if (!IsResearch)
                    hdnArrayPersonIDs.Value = string.Empty;
                    
                // The selected count display is emptied on each bind.
                hdnSelectedRegisters.Value = string.Empty;

                PeopleSource = data.Copy();
                pnlListTitle.Visible = true;
                pnlOptionsListPanel.Visible = true;
                lblTitle.Visible = true;
                pnlLegend.Visible = true;
                if (!IsSelectAll)
                {
                    lnkSelectAll.Text = "Seleccionar todos";
                }
                // The count text uses TotalRows, not the number of bound rows.
                lblFoundRegisters.Text = TotalRows.ToString() + " registro(s) encontrado(s)";
            }
            else
            {
                // An empty result resets paging to 1, clears the page list and hides the pager and
                // list panels.
                CurrentPage = 1;
                ddlSelectedPage.Items.Clear();
                pnlPager.Visible = false;
                pnlListTitle.Visible = false;
                pnlOptionsListPanel.Visible = false;
            }
        }

        /// <summary>
        /// Método para enlazar la busqueda actual guardada
        /// </summary>
        /// <param name="data">origen de datos enviados del presenter para la carga</param>
        public void BindPeopleForEdit(DataTable data)
        {
            gdvPeopleEdit.DataSource = data;
            gdvPeopleEdit.DataBind();
            // Stores a copy as BulkEditSource, replacing the table PrepareForBulkEdit built.
            BulkEditSource = data.Copy();
        }

        /// <summary>
        /// Método para enlazar el permiso a documentos compartidos
        /// </summary>
        /// <param name="codes">códigos de permiso de acceso asignados al usuario actual.</param>
        /// <param name="recruiter">identificador del reclutador asignado al candidato actual.</param>
        /// <param name="responsible">identificador del responsable asignado al candidato actual.</param>
        public void BindPermission(string codes, int recruiter, int? responsible)
        {
            // The shared documents link is shown when any code grants it: "RGV" with a nonzero
            // recruiter, or "RV" with a non-null nonzero responsible; e.g. "RV" with responsible
            // null keeps it hidden. It is never hidden here.
            string[] arrPermitted = codes.Split('|');

            foreach (string _strCode in arrPermitted)
            {
                if ((_strCode.Equals("RGV") && recruiter != 0) || (_strCode.Equals("RV") && responsible.HasValue && responsible != 0))
                    lnkSharedDocuments.Visible = true;
            }
        }

        /// <summary>
        /// Bind del combo de eventos o ferias
        /// </summary>
        /// <param name="data">datos a enlazar</param>
        public void BindEvents(Dictionary<string, string> data)
        {
            // SetDictionaryInList fills the dropdown from the dictionary; the filter getters then
            // treat position 0 as no filter.
            SetDictionaryInList(ddlEvents, data);
        }

        /// <summary>
        /// Bind del combo de vacantes
        /// </summary>
        /// <param name="data">datos a enlazar</param>
        public void BindVacancies(Dictionary<string, string> data)
        {
            SetDictionaryInList(ddlVacancies, data);
        }


        /// <summary>
        /// Bind del combo de carreras
        /// </summary>
        /// <param name="data">datos a enlazar</param>
        public void BindCareers(Dictionary<string, string> data)
        {
            SetDictionaryInList(ddlCareers, data);
        }

        /// <summary>
        /// Bind del combo de Universidad
        /// </summary>
        /// <param name="data">datos a enlazar</param>
        public void BindUniversity(Dictionary<string, string> data)
        {
            SetDictionaryInList(ddlUniversity, data);
        }

        /// <summary>
        /// Bind del combo de puestos
        /// </summary>
        /// <param name="data">datos a enlazar</param>
        public void BindJobPositions(Dictionary<string, string> data)
        {
            SetDictionaryInList(ddlJobPositions, data);
        }

        /// <summary>
        /// Bind del combo de estatus de la persona
        /// </summary>
        /// <param name="data">datos a enlazar</param>
        public void BindPersonStatus(Dictionary<string, string> data)
        {
            SetDictionaryInList(ddlPersonStatus, data);
        }

        /// <summary>
        /// Bind del combo de estatus de la vacante
        /// </summary>
        /// <param name="data">datos a enlazar</param>
        public void BindVacancyStatus(Dictionary<string, string> data)
        {
            SetDictionaryInList(ddlVacancyStatus, data);
        }

        /// <summary>
        /// Carga los niveles organizacionales.
        /// </summary>
        /// <param name="data">Datos a enlazar</param>
        public void BindOrganizationalLevels(Dictionary<string, string> data)
        {
            SetDictionaryInList(ddlLevels, data);
        }

        /// <summary>
        /// Refresca la configuración de columnas.
        /// </summary>
        /// <param name="data">Datos a enlazar</param>
        public void BindColumns(DataTable data)
        {
            // Stores the column configuration that ShowUserColumns and gdvPeople_RowCreated read.
            UserColumnsSource = data;
        }

        /// <summary>
        /// Refresca la configuración de paginas.
        /// </summary>
        /// <param name="data">Datos a enlazar</param>
        public void BindPagesList(Dictionary<string, string> data)
        {
            SetDictionaryInList(ddlSelectedPage, data);
            // Removes the entry at position 0 after filling, so NEXT_PAGE compares CurrentPage
            // against the remaining item count.
            ddlSelectedPage.Items.RemoveAt(0);
        }
        
        #endregion

        #endregion

        protected void chkAllSearch_CheckedChanged(object sender, EventArgs e)
        {
            // True unless a corporate company filters by more than one company; with several
            // companies the all-results checkbox is forced back off and the search reruns.
            bool porVariasEmpresasPeroNoTodas = true;


            if (CurrentCompanyConfiguration.IsCorporative)
            {
                if (SelectedCompanies.Count > 1)
                    porVariasEmpresasPeroNoTodas = false;
                else
                    porVariasEmpresasPeroNoTodas = true;

            }

            if (porVariasEmpresasPeroNoTodas)
            {
                if (chkAllSearch.Checked)
                {
                    // Checking hides every row checkbox and clears the explicit selection, so
                    // reports use the whole result through hdnAllPeople.
                    foreach (GridViewRow row in gdvPeople.Rows)
                    {
                        CheckBox chkBox = row.Cells[1].FindControl("chkSelected") as CheckBox;
                        if (chkBox != null)
                        {
                            chkBox.Visible = false;
                        }
                    }
                    hdnArrayPersonIDs.Value = string.Empty;
                    lnkSelectAll.Visible = false;
                }
                else
                {
                    // Unchecking shows and clears the row checkboxes, then reloads results while
                    // keeping the now empty selection.
                    foreach (GridViewRow row in gdvPeople.Rows)
                    {
                        CheckBox chkBox = row.Cells[0].FindControl("chkSelected") as CheckBox;
                        if (chkBox != null)
                        {
                            chkBox.Visible = true;
                            chkBox.Checked = false;
                        }
                    }
                    hdnArrayPersonIDs.Value = string.Empty;
                    lnkSelectAll.Visible = true;
                    btnReSearchPeople();
                }
            }
            else
            {
                hdnArrayPersonIDs.Value = string.Empty;
                chkAllSearch.Checked = false;
                lnkSelectAll.Visible = true;
                btnReSearchPeople();
            }
        }

        #region EjecutaSearchCorporativo

        public void EjecutaSearchCorporativo()
        {
            // Reuses the search button handler, whose arguments are not read, and then lets the
            // presenter update the corporate-dependent filters before the panels are refreshed.
            btnSearchPeople_Click(null, null);
            objPresenter.UpdateCorporativeSearch();



            udpPeople.Update();
            udpJobPositions.Update();
            updFiltros.Update();


            udpVacancies.Update();
            udpDueDate.Update();

            // Recomputes which actions the menu shows for the new company selection.
            ValidateActiveControlsByCompanys();

            // Passes the element list to client script, JavaScript-encoded, and then calls
            // Create_Estructure.
            ScriptManager.RegisterStartupScript(
            this.Page,
            Page.GetType(),
            "UpdateStructure",
            "var strElements = '" + HttpUtility.JavaScriptStringEncode(hdnElements.Value) + "'; Create_Estructure();",
            true);
        }

        #endregion

        protected void btnCalculateCompetences_Click(object sender, EventArgs e)
        {
            // Same whole-result switch as imgReports_Click, driven only by the all-results
            // checkbox.
            if (chkAllSearch.Checked)
                hdnAllPeople.Value = "ALL";
            else
                hdnAllPeople.Value = string.Empty;
            


            if (gdvPeople.Rows.Count > 0)
            {
                // With the all-results box checked, PeopleSource is replaced by the table from
                // GetFilteredPeopleSearchAll before rows are flagged.
                PeopleSource = chkAllSearch.Checked ? objPresenter.GetFilteredPeopleSearchAll() : PeopleSource;
                DataTable people = PeopleSource;
                string people_sel = GetPeopleForReport();
     
                // An empty selection shows an alert and hides the working popup.
                if (people_sel.Length > 0)
                {
                    string[] people_selected = people_sel.Split(',');

                    // se verifican los que estan seleccionados
                    foreach (DataRow row in people.Rows)
                        row["seleccionado"] = false;
                    // Flags rows whose person-process id equals the first field of a selected
                    // record, as in imgReports_Click.
                    foreach (string data in people_selected)
                    {
                        string[] selectionParts = data.Split('|');
                        
                        // se verifican los que estan seleccionados
                        foreach (DataRow row in people.Rows)
                        {
                            if (row["id_persona_proceso"].ToString() == selectionParts[0])
                            {
                                row["seleccionado"] = true;
                            }
                        }
                    }
                    people.AcceptChanges();
                    PeopleSource = people;


                    // Only flagged rows trigger CalculateCompetences; if no row matches, neither
                    // message is registered.
                    if (PeopleSource.Select("seleccionado=true").Length > 0)
                    {
                        objPresenter.CalculateCompetences(PeopleSource);
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "MensajeCalcular", "alert('Se han calculado correctamente las competencias de los candidatos seleccionados.');", true);
                        mpeWorking.Hide();
                    }
                    
                }
                else
                {
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "MensajeCalcular", "alert('No se han seleccionado candidatos para calcular sus competencias.');", true);
                    mpeWorking.Hide();
                }
            }
        }

        /// <summary>
        /// Asks the presenter to send the account mails that are still pending.
        /// </summary>
        protected void btnReSendCandidates_Click(object sender, EventArgs e)
        {
            // envia los correos de los candidatos que no fueron enviados
            objPresenter.SendMailsFaltantes();
        }

        public void SendMailAccountTemplate(string candidate, string email, string jobPosition, string login, string password, string manager, bool isForwarding, string dias, string mainMessage)
        {
            Dictionary<string, string> dictionaryData = new Dictionary<string, string>();

            // Placeholders are replaced in sequence with case-sensitive ordinal matching; "@liga"
            // is filled with the presenter's GetUbicacionInteractive value.
            mainMessage = mainMessage.Replace("@nombre", candidate);
            mainMessage = mainMessage.Replace("@usuario", login);
            mainMessage = mainMessage.Replace("@contraseña", password);
            mainMessage = mainMessage.Replace("@name", candidate);
            mainMessage = mainMessage.Replace("@jobposition", jobPosition);
            mainMessage = mainMessage.Replace("@administrador", manager);
            mainMessage = mainMessage.Replace("@liga", objPresenter.GetUbicacionInteractive());
            mainMessage = mainMessage.Replace("@dias", dias);

            dictionaryData.Add("mainMessage", mainMessage);

            // MailUtils receives the template path, recipient, subject, the single mainMessage
            // entry, the logo path, the company id and KeyCode.
            MailUtils mail = new MailUtils(TemplateUrl, email, string.Empty, "Cuenta de Acceso a Pyxoom", dictionaryData, LogoImageURL, CurrentCompanyConfiguration.CompanyID, KeyCode);
            string body = mail.SendMail();


        }
    }


}
