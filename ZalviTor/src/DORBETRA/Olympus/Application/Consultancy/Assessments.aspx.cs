/*
 * Code-behind for a search screen that lists people in assessment processes, filters them, pages
 * through them, lets the user select people, and starts move, add-person and report actions on the
 * selection. On every request Page_Load builds a new AssessmentsPresenter over this page. The
 * presenter works through this page's public view members: the Bind methods, which fill the grid
 * and drop-downs, and the filter properties, which read and write the form controls. The bound
 * people table is kept in session under PEOPLE_SOURCE. The current selection travels between
 * browser and server as comma-separated, pipe-delimited tokens in hdnArrayPersonIDs, and
 * hdnAllPeople set to "ALL" means every row of the stored table counts as selected.
 */
#region using
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data;
using DORBETRA.Olympus.Presenters.Consultancy;
using AjaxControlToolkit;
using DORBETRA.Olympus.Application.Resources;
using DORBETRA.Olympus.Application.Resources.UIControls;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
#endregion //using

namespace DORBETRA.Olympus.Application.Consultancy
{
    public partial class Assessments : BasePage, DORBETRA.Olympus.Views.Consultancy.IAssessmentsView
    {
        #region constants
        /// <summary>
        /// Session keys passed to GetSessionValue and AddSessionValue; PEOPLE_SOURCE backs both
        /// CurrentPeople and PeopleSource, so writing either one replaces what the other reads.
        /// </summary>
        private const string JOBPOSITIONS_SOURCE = "JOBPOSITIONS_SOURCE_";
        private const string PEOPLE_SOURCE = "PEOPLE_SOURCE_";
        private const string FILTERS_STRING = "FILTERS_";
        private const string DELETE_JOBPOSITION_ID = "DELETE_JOBPOSITION_ID";
        #endregion //constants

        #region private variables
        /// <summary>
        /// Rebuilt in every Page_Load, so no presenter state carries over between postbacks except
        /// what it keeps in session or controls itself.
        /// </summary>
        private AssessmentsPresenter objPresenter;
        /// <summary>
        /// Select-all state kept in a hidden field so it survives postbacks; it reads false when
        /// the control reference is null, and paging or a new page number resets it to false.
        /// </summary>
        private bool IsSelectAll
        {
            get { return hdnIsSelectAll != null ? bool.Parse(hdnIsSelectAll.Value) : false; }
            set { hdnIsSelectAll.Value = value.ToString(); }
        }
        /// <summary>
        /// Reads the same session entry as PeopleSource but returns the stored table itself rather
        /// than a copy, so changes to it alter the session data directly.
        /// </summary>
        private DataTable CurrentPeople
        {
            get { return (DataTable)GetSessionValue(PEOPLE_SOURCE); }
            set { AddSessionValue(PEOPLE_SOURCE, value); }
        }
        #endregion //private variables

        #region private methods
        /// <summary>
        /// Runs on every request, before the presenter is built, because server-side visibility and
        /// client attributes are not kept between requests. It passes the current identity and
        /// company to the job position search control, puts the personal-information and
        /// move-people controls into consultancy mode, and attaches the VerifyNumbers key filter to
        /// the numeric range and age boxes.
        /// </summary>
        private void ConfigurePage()
        {
            this.jobPositionSearch.CurrentUser = this.CurrentIdentity;
            this.jobPositionSearch.CurrentCompany = this.CurrentCompanyConfiguration;

            this.personalInformationControl.SetAtribute(false);
            personalInformationControl.ForConsultancy = true;
            movePeopleControl.IsForConsultancy = true;

            txtBeginYieldRange.Attributes.Add("onkeypress", "return VerifyNumbers(event);");
            txtEndYieldRange.Attributes.Add("onkeypress", "return VerifyNumbers(event);");
			
            txtBeginAge.Attributes.Add("onkeypress", "return VerifyNumbers(event);");
            txtEndAge.Attributes.Add("onkeypress", "return VerifyNumbers(event);");
            // Roles B2B, B2C and INV lose the add-person link; INV also loses the move-people link
            // below.
            if (CurrentIdentity.Codigo_Rol == "B2B" || CurrentIdentity.Codigo_Rol == "B2C" || CurrentIdentity.Codigo_Rol == "INV")
                lnkAddPerson.Visible = false;

            if (CurrentIdentity.Codigo_Rol == "INV")
                lnkMovePeople.Visible = false;

        }
        /// <summary>
        /// Switches the grid between the all-people report mode (report type index 1), where
        /// per-row checkboxes and the select-all link are hidden because that report uses every
        /// row, and selection mode, where they are shown again and the link text is reset. It does
        /// nothing to the rows when the grid is empty.
        /// </summary>
        private void HideColumns()
        {
            if (ddlReportType.SelectedIndex == 1)
            {
                if (gdvPeople.Rows.Count > 0)
                {
                    lnkSelectAll.Visible = false;

                    // Controls[3] of the first cell is the row checkbox in the grid template;
                    // CheckBoxCheked casts the same index to CheckBox, so the template layout must
                    // keep it at that position.
                    foreach (GridViewRow grv in gdvPeople.Rows)
                        grv.Cells[0].Controls[3].Visible = false;
                }
            }
            else
            {
                #region modify columns
                if (gdvPeople.Rows.Count > 0)
                {
                    foreach (GridViewRow grv in gdvPeople.Rows)
                        grv.Cells[0].Controls[3].Visible = true;

                    lnkSelectAll.Visible = true;
                    lnkSelectAll.Text = "Seleccionar todos";
                }
                #endregion
            }
        }
        /// <summary>
        /// Filters the selection tokens in hdnArrayPersonIDs down to those whose fifth field is
        /// "1", which gridview rows set when both person status and process status are 1, and
        /// rejoins them with commas. Each token must have at least five pipe-separated fields. For
        /// "5|False|9|3|1|1|1,8|True|4|3|0|2|1" it returns "5|False|9|3|1|1|1".
        /// </summary>
        private string GetPeopleForMove()
        {
            string data = hdnArrayPersonIDs.Value;
            string[] values;
            string[] selected = data.Split(',');
            string strData = string.Empty;

            foreach (string person in selected)
            {
                values = person.Split('|');
                if (values[4].Equals("1"))
                    strData += person + ",";
            }

            // Strips the trailing comma added by the loop; when no token qualifies the result
            // stays empty.
            if (!strData.Equals(string.Empty))
                strData = strData.Substring(0, strData.Length - 1);

            return strData;
        }
        /// <summary>
        /// Marks the seleccionado column true on every row of the session people table whose
        /// id_persona_proceso matches the first field of a movable selection token, then writes the
        /// table back. Because PeopleSource returns a copy, the final assignment is what makes the
        /// change persist.
        /// </summary>
        private void setSelectedPeople()
        {
            DataTable dt = this.PeopleSource;
            string forMove = this.GetPeopleForMove();
            string[] arrayForMove = forMove.Split(',');
            string[] values;

            foreach (string item in arrayForMove)
            {
                values = item.Split('|');
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["id_persona_proceso"].ToString() == values[0])
                    {
                        dr["seleccionado"] = true;
                    }
                }
                dt.AcceptChanges();
            }
            this.PeopleSource = dt;
        }
        /// <summary>
        /// True when any comma-separated entry in hdnArrayPersonIDs equals strData exactly, so the
        /// comparison is on the whole token string, not just the id at its start.
        /// </summary>
        private bool VerifyPersonChecked(string strData)
        {
            bool valor = false;
            string[] personas = hdnArrayPersonIDs.Value.Split(',');

            foreach (string str in personas)
            {
                if (str.Equals(strData))
                {
                    valor = true;
                }
            }

            return valor;
        }
        /// <summary>
        /// Builds the listing report query from the current company, the user's person id and each
        /// filter that has a value, then asks the client script showreport to open ghListado.ashx
        /// with it. Dates are formatted dd/MM/yyyy, the same format the date properties read back.
        /// </summary>
        private void ReportExport()
        {
            string Params = "formato=pdf&company=" + this.CurrentCompanyConfiguration.CompanyID.ToString() + "&person=" + this.CurrentIdentity.Id_Persona.ToString();
            if (this.EventID.HasValue)
                Params += "&event=" + this.EventID.Value.ToString();
            if (this.LevelID.HasValue)
                Params += "&level=" + this.LevelID.Value.ToString();
            if (this.BeginYieldRange.HasValue)
                Params += "&beginRange=" + this.BeginYieldRange.Value.ToString();
            if (this.EndYieldRange.HasValue)
                Params += "&endRange=" + this.EndYieldRange.Value.ToString();
            if (this.RegisterBeginDate.HasValue)
                Params += "&beginDate=" + this.RegisterBeginDate.Value.ToString("dd/MM/yyyy");
            if (this.RegisterEndDate.HasValue)
                Params += "&endDate=" + this.RegisterEndDate.Value.ToString("dd/MM/yyyy");
            // Only the person name is URL-encoded because it is the only free-text value; the
            // other values are numbers or dates.
            if (this.PersonName != null)
                Params += "&personName=" + HttpUtility.UrlEncode(this.PersonName);
            if (this.JobPositionID.HasValue)
                Params += "&puesto=" + this.JobPositionID.Value.ToString();
            if (this.BeginAge.HasValue)
                Params += "&ageIni=" + this.BeginAge.Value.ToString();
            if (this.EndAge.HasValue)
                Params += "&ageEnd=" + this.EndAge.Value.ToString();

            // Sent through the update panel so the script runs after a partial postback as well as
            // a full one.
            ExecuteScriptInUpdatePanel("showreport('../Reportes/ghListado.ashx?', '" + Params + "');");
        }
        /// <summary>
        /// Serialises the filters into one pipe-delimited string in session: event, level, job
        /// position, begin date, end date, begin yield, end yield, person name, company id and user
        /// person id. A nullable with no value gives an empty ToString, which is stored as "-1".
        /// For example, with only event 12 chosen and an empty name, the string is
        /// "12|-1|-1|-1|-1|-1|-1|-1|" followed by the company and person ids.
        /// </summary>
        private void SaveFilters()
        {
            string strFilters = string.Empty;

            strFilters = this.EventID.ToString() != string.Empty ? this.EventID.ToString() : "-1";
            strFilters += "|" + (this.LevelID.ToString() != string.Empty ? this.LevelID.ToString() : "-1");
            strFilters += "|" + (this.JobPositionID.ToString() != string.Empty ? this.JobPositionID.ToString() : "-1");
            // Dates are stored with the default DateTime.ToString format, and SetFilters reads
            // them back with DateTime.Parse rather than the dd/MM/yyyy format the date boxes use.
            strFilters += "|" + (this.RegisterBeginDate.ToString() != string.Empty ? this.RegisterBeginDate.ToString() : "-1");
            strFilters += "|" + (this.RegisterEndDate.ToString() != string.Empty ? this.RegisterEndDate.ToString() : "-1");
            strFilters += "|" + (this.BeginYieldRange.ToString() != string.Empty ? this.BeginYieldRange.ToString() : "-1");
            strFilters += "|" + (this.EndYieldRange.ToString() != string.Empty ? this.EndYieldRange.ToString() : "-1");
            strFilters += "|" + (this.PersonName.ToString() != string.Empty ? this.PersonName.ToString() : "-1");
            // The company and user ids are written last; SetFilters restores only the first eight
            // fields, so these two are stored but not read back.
            strFilters += "|" + (this.CurrentCompanyConfiguration.CompanyID.ToString() != string.Empty ? this.CurrentCompanyConfiguration.CompanyID.ToString() : "-1");
            strFilters += "|" + (this.CurrentIdentity.Id_Persona.ToString() != string.Empty ? this.CurrentIdentity.Id_Persona.ToString() : "-1");

            this.SearchFilters = strFilters;
        }
        /// <summary>
        /// Restores the first eight fields of the saved filter string into the form, skipping any
        /// "-1" field. Because "-1" means absent, a real value of -1 cannot be restored. Event,
        /// level and job position are set through the drop-downs' SelectedValue, so those lists
        /// must already be bound before this runs.
        /// </summary>
        private void SetFilters()
        {
            string strFilters = SearchFilters;
            if (strFilters != string.Empty)
            {
                Array arrFilters = strFilters.Split('|');
                if (arrFilters.GetValue(0).ToString() != "-1")
                    this.EventID = Int32.Parse(arrFilters.GetValue(0).ToString());
                if (arrFilters.GetValue(1).ToString() != "-1")
                    this.LevelID = Int32.Parse(arrFilters.GetValue(1).ToString());
                if (arrFilters.GetValue(2).ToString() != "-1")
                    this.JobPositionID = Int32.Parse(arrFilters.GetValue(2).ToString());
                if (arrFilters.GetValue(3).ToString() != "-1")
                    this.RegisterBeginDate = DateTime.Parse(arrFilters.GetValue(3).ToString());
                if (arrFilters.GetValue(4).ToString() != "-1")
                    this.RegisterEndDate = DateTime.Parse(arrFilters.GetValue(4).ToString());
                if (arrFilters.GetValue(5).ToString() != "-1")
                    this.BeginYieldRange = double.Parse(arrFilters.GetValue(5).ToString());
                if (arrFilters.GetValue(6).ToString() != "-1")
                    this.EndYieldRange = double.Parse(arrFilters.GetValue(6).ToString());
                if (arrFilters.GetValue(7).ToString() != "-1")
                    this.PersonName = arrFilters.GetValue(7).ToString();
            }
        }
        #endregion //private methods
        #region events
        /// <summary>
        /// Toggles select-all by reading the link's current text. Selecting sets hdnAllPeople to
        /// "ALL", ticks every visible checkbox and sets IsSelectAll. Deselecting clears all three.
        /// In both cases hdnArrayPersonIDs is then rebuilt from GetPeopleAllSelect, which returns
        /// every row's token when "ALL" is set and an empty string otherwise.
        /// </summary>
        protected void lnkSelectAll_Click(object sender, EventArgs e)
        {
            DataTable dt = this.PeopleSource.Copy();
            if (lnkSelectAll.Text.Equals("Seleccionar todos"))
            {
                this.hdnAllPeople.Value = "ALL";
                lnkSelectAll.Text = "Deseleccionar todos";
                CheckBoxCheked(true);
                IsSelectAll = true;
            }
            else
            {
                this.hdnAllPeople.Value = string.Empty;
                lnkSelectAll.Text = "Seleccionar todos";
                CheckBoxCheked(false);
                IsSelectAll = false;
            }

            hdnArrayPersonIDs.Value = this.GetPeopleAllSelect();
        }
        /// <summary>
        /// Assumes Controls[3] of every row's first cell is a CheckBox; the cast throws if the
        /// template changes.
        /// </summary>
        private void CheckBoxCheked(bool checar)
        {
            foreach (GridViewRow grv in gdvPeople.Rows)
                ((CheckBox)(grv.Cells[0].Controls[3])).Checked = checar;
        }
        /// <summary>
        /// When hdnAllPeople is "ALL", returns one seven-field token per row of the session people
        /// table, in the same layout that gvdPeople_RowDataBound gives to the client SelectPerson
        /// call, so server-built and client-built selections can be read by the same parsers.
        /// Otherwise it returns an empty string.
        /// </summary>
        private string GetPeopleAllSelect()
        {
            string strData = string.Empty;
            string computar = string.Empty;
            string estatusProceso = string.Empty;
            if (hdnAllPeople.Value.Equals("ALL"))
            {
                DataTable people = this.PeopleSource.Copy();
                foreach (DataRow person in people.Rows)
                {
                    computar = (person["COMP_reporte"] != DBNull.Value) ? person["COMP_reporte"].ToString() : "False";
                    // The fifth field is "1" only when both id_estatus_persona and
                    // id_estatus_proceso are 1; a null COMP_reporte is written as "False".
                    estatusProceso = (person["id_estatus_persona"].ToString().Equals(1.ToString()) && person["id_estatus_proceso"].ToString().Equals("1")) ? "1" : "0";
                    // Example: a row with id_persona_proceso 5, null COMP_reporte, id_persona 9,
                    // level 3, both statuses 1 and proceso_activo true gives "5|False|9|3|1|1|1".
                    // Boolean.Parse means proceso_activo must hold text that parses as a boolean.
                    strData += person["id_persona_proceso"].ToString() + "|" + computar + "|" + person["id_persona"].ToString()
                        + "|" + person["id_nivel_organizacional"].ToString() + "|" + estatusProceso + "|" + person["id_estatus_persona"].ToString()+
                        "|" + (Boolean.Parse(person["proceso_activo"].ToString()) ? "1" : "0") + ",";
                }

                if (!strData.Equals(string.Empty))
                    strData = strData.Substring(0, strData.Length - 1);
            }
            else
                strData = string.Empty;

            return strData;
        }
        /// <summary>
        /// Same tokens as GetPeopleAllSelect, except that the seventh field is the raw
        /// id_estatus_proceso rather than the active-process flag. When not in "ALL" mode it
        /// returns hdnArrayPersonIDs as it stands, so the report uses whatever selection the client
        /// sent.
        /// </summary>
        private string GetPeopleForReport()
        {
            string strData = string.Empty;
            string computar = string.Empty;
            string estatusProceso = string.Empty;
            if (hdnAllPeople.Value.Equals("ALL"))
            {
                DataTable people = this.PeopleSource.Copy();
                foreach (DataRow person in people.Rows)
                {
                    computar = (person["COMP_reporte"] != DBNull.Value) ? person["COMP_reporte"].ToString() : "False";
                    estatusProceso = (person["id_estatus_persona"].ToString().Equals(1.ToString()) && person["id_estatus_proceso"].ToString().Equals("1")) ? "1" : "0";
                    strData += person["id_persona_proceso"].ToString() + "|" + computar + "|" + person["id_persona"].ToString()
                        + "|" + person["id_nivel_organizacional"].ToString() + "|" + estatusProceso + "|" + person["id_estatus_persona"].ToString() +
                        "|" + person["id_estatus_proceso"].ToString() + ",";
                }

                if (!strData.Equals(string.Empty))
                    strData = strData.Substring(0, strData.Length - 1);

            }
            else
                strData =  hdnArrayPersonIDs.Value;

            return strData;
        }
        /// <summary>
        /// The order matters: hdnCode and ConfigurePage prepare the controls, then the presenter is
        /// built and initialised. Only after that, on the first load, are filters restored into
        /// drop-downs that are by then available, and the search is run.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            hdnCode.Value = this.CurrentIdentity.Codigo_Rol;
            ConfigurePage();
            this.objPresenter = new AssessmentsPresenter(this, IsPostBack);
            this.objPresenter.Initialize();

            if (!IsPostBack)
            {
                IsSelectAll = false;
                // The first load restores filters only when the query string carries EventID or
                // FilterSaved; otherwise the page opens with no search.
                if ((Request.QueryString["EventID"] != null && Request.QueryString["EventID"] != string.Empty) || (Request.QueryString["FilterSaved"] != null && Request.QueryString["FilterSaved"] != string.Empty))
                {
                    if ((Request.QueryString["EventID"] != null && Request.QueryString["EventID"] != string.Empty))
                    {
                        // An EventID in the query string selects that event and replaces the saved
                        // filter string with one built from the current form, so older session
                        // filters are dropped. With only FilterSaved, the previous session string
                        // is reused as it is.
                        this.EventID = Int32.Parse(Request.QueryString["EventID"].ToString());
                        this.hdnRequestEventID.Value = Request.QueryString["EventID"].ToString();
                        this.SaveFilters();
                    }

                    this.SetFilters();
                    // The search runs only when a non-empty filter string exists in session.
                    if (SearchFilters != string.Empty)
                    {
                        this.objPresenter.GetSearchPeopleSearch();
                    }
                }
            }
            // Registered on every request so the client-side job position link display is applied
            // again after each postback.
            ScriptManager.RegisterStartupScript(this, GetType(), "showLinkJP", "DisplayJobPositionLink();", true);
        }
        protected void cb_Todos_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Unticking any single row puts the link back to its select-all text; ticking a row does
        /// not change it.
        /// </summary>
        protected void chkSelected_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chkPerson = (CheckBox)sender;

            if (!chkPerson.Checked)
            {
                lnkSelectAll.Text = "Seleccionar todos";
            }
        }
        /// <summary>
        /// Ignores a re-selection of the page already shown; otherwise it stores the new page,
        /// clears select-all and asks the presenter for that page.
        /// </summary>
        protected void ddlSelectedPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentPage == int.Parse(ddlSelectedPage.SelectedValue))
                return;

            this.CurrentPage = int.Parse(ddlSelectedPage.SelectedValue);
            IsSelectAll = false;
            this.objPresenter.GetSearchPeopleByPage();
        }
        /// <summary>
        /// For each data row, reads the row's ids and status columns, then sets the competences
        /// image, the level colour, the checkbox state and its client selection token, the
        /// per-person report links and the psychometry progress bar. Header and footer rows are
        /// skipped.
        /// </summary>
        protected void gdvPeople_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                string str_reporte, str_Order_X_Cat, id_status_person,id_process_Status, str_data;
                string str_activeProcess;
                string value_Active;
                str_reporte  = DataBinder.Eval(e.Row.DataItem, "id_persona").ToString();
                str_Order_X_Cat = DataBinder.Eval(e.Row.DataItem, "id_nivel_organizacional").ToString();
                str_data = DataBinder.Eval(e.Row.DataItem, "id_persona_proceso").ToString();
                string str_actual = DataBinder.Eval(e.Row.DataItem, "actual_pruebas").ToString();
                string str_total = DataBinder.Eval(e.Row.DataItem, "total_pruebas").ToString();
                id_status_person = DataBinder.Eval(e.Row.DataItem, "id_estatus_persona").ToString();
                id_process_Status = DataBinder.Eval(e.Row.DataItem, "id_estatus_proceso").ToString();
                string str_addScript = (DataBinder.Eval(e.Row.DataItem, "COMP_reporte") != DBNull.Value) ? DataBinder.Eval(e.Row.DataItem, "COMP_reporte").ToString() : "False";
                // Boolean.Parse requires proceso_activo to hold text that parses as a boolean; the
                // value becomes "1" or "0" in the client token.
                str_activeProcess = Boolean.Parse(DataBinder.Eval(e.Row.DataItem, "proceso_activo").ToString()) ? "1" : "0";
                value_Active = string.Empty;
                // Parses str_addScript, so a null COMP_reporte is read as false.
                bool bln_compReport = Boolean.Parse(str_addScript);
                // Parsed for every row before checking total_pruebas, so
                // porcentaje_avance_psicometria must be numeric even when no tests are scheduled.
                double porcentaje = double.Parse(DataBinder.Eval(e.Row.DataItem, "porcentaje_avance_psicometria").ToString());

                #region Mostrar Imagen de Comp Behavior Reporte
                Image imgComp = (Image)e.Row.FindControl("imgCompetencesReport");
                if (imgComp != null)
                {
                    imgComp.Visible = bln_compReport;
                }
                #endregion

                #region Mostrar Cuadro de color por Nivel Organizacional
                Panel PnlColor = (Panel)e.Row.FindControl("pnlColorComp");
                if (PnlColor != null)
                    PnlColor.BackColor = System.Drawing.Color.FromName(DataBinder.Eval(e.Row.DataItem, "color_comp").ToString());
                #endregion

                #region checkbox
                CheckBox chkPerson = (CheckBox)e.Row.FindControl("chkSelected");
                if (chkPerson != null)
                {
                    #region personStatus
                    // The active flag is "1" only when both the person status and the process
                    // status are 1; GetPeopleForMove lets only tokens with this flag through.
                    if (id_status_person.Equals(1.ToString()) && id_process_Status.Equals(1.ToString()))
                        value_Active = "1";
                    else
                        value_Active = "0";
                    #endregion
                    // The checkbox is restored only if hdnArrayPersonIDs holds an entry exactly
                    // equal to this five-field string; a longer token built for the same person
                    // does not match.
                    chkPerson.Checked = VerifyPersonChecked(str_data + "|" + str_addScript + "|" + str_reporte + "|" + str_Order_X_Cat + "|" + value_Active);
                    // The onclick token has seven fields: id_persona_proceso, COMP_reporte text,
                    // id_persona, level, active flag, person status and active-process flag.
                    // btnHideAddPerson_Click reads positions 0, 2 and 6 of it.
                    chkPerson.Attributes.Add("onclick", "SelectPerson(this,'" + str_data + "|" + str_addScript + "|" + str_reporte + "|" + str_Order_X_Cat + "|" + value_Active + "|" + id_status_person + "|" + str_activeProcess + "')");
                }
                #endregion

                #region Evaluation
                ImageButton img = (ImageButton)e.Row.FindControl("imgCompEVA");
                Label lbl = (Label)e.Row.FindControl("lblCompEVA");
                // Each report link passes id_persona_proceso as PP, so the three reports open for
                // this row's process rather than for the selection.
                if (img != null)
                    img.Attributes.Add("onclick", "OpenReport('/Reportes/ghEvaluate.ashx?PP=" + str_data + "&formato=pdf');");
                if (lbl != null)
                    lbl.Attributes.Add("onclick", "OpenReport('/Reportes/ghEvaluate.ashx?PP=" + str_data + "&formato=pdf');");
                #endregion

                #region Behavior Report
                ImageButton imgComportamiento = (ImageButton)e.Row.FindControl("imgCompCOMP");
                Label lblComportamiento = (Label)e.Row.FindControl("lblCompCOMP");
                if (imgComportamiento != null)
                {
                    imgComportamiento.Attributes.Add("onclick", "OpenReport('/Reportes/ghReportes.ashx?TR=COMPI&PP=" + str_data + "&formato=pdf');");
                }
                if (lblComportamiento != null)
                {
                    lblComportamiento.Attributes.Add("onclick", "OpenReport('/Reportes/ghReportes.ashx?TR=COMPI&PP=" + str_data + "&formato=pdf');");
                }
                #endregion

                #region Curriculum Report
                ImageButton imgCurriculum = (ImageButton)e.Row.FindControl("imgCompCur");
                Label lblCurriculum = (Label)e.Row.FindControl("lblCompCur");
                if (imgCurriculum != null)
                {
                    imgCurriculum.Attributes.Add("onclick", "OpenReport('/Reportes/ghEvaluate.ashx?TR=C&PP=" + str_data + "&formato=pdf');");
                }
                if (lblCurriculum != null)
                {
                    lblCurriculum.Attributes.Add("onclick", "OpenReport('/Reportes/ghEvaluate.ashx?TR=C&PP=" + str_data + "&formato=pdf');");
                }
                #endregion

                #region webprogressbar configuration
                WebProgressBar webProgressBar = (WebProgressBar)e.Row.FindControl("webPsichometryProgressBar");
                if (webProgressBar != null)
                {
                    // A total of "0" shows the default bar with its unscheduled text and no
                    // percentage. Otherwise the bar shows the percentage with a count label; for
                    // example, actual 3 and total 5 gives "3 / 5".
                    if (str_total.Equals("0"))
                    {
                        webProgressBar.ProgressBarStyle = "progress-bar-default";
                        webProgressBar.ProgressBarText = "Sin programar";
                    }
                    else
                    {
                        webProgressBar.ProgressPercentage = porcentaje;
                        webProgressBar.ProgressBarStyle = "progress-bar-blue";
                        webProgressBar.ProgressBarText = str_actual + " / " + str_total;
                    }
                }
                #endregion
            }
        }
        /// <summary>
        /// Builds the list of people to move and opens the move dialog, or shows an alert when
        /// nobody can be moved. In "ALL" mode it scans the session table and keeps only rows whose
        /// person and process statuses are both 1, writing four-field tokens. Otherwise it takes
        /// the client selection filtered by GetPeopleForMove.
        /// </summary>
        protected void btnHideMovePeople_Click(object sender, EventArgs e)
        {
            string peopleForMove = string.Empty;
            if (hdnAllPeople.Value.Equals("ALL"))
            {
                // CurrentPeople returns the stored table itself, so Copy keeps the loop off the
                // session data.
                DataTable people = this.CurrentPeople.Copy();
                foreach (DataRow person in people.Rows)
                {
                    if (person["id_estatus_persona"].ToString().Equals(1.ToString()) && person["id_estatus_proceso"].ToString().Equals("1"))
                        peopleForMove += person["id_persona_proceso"].ToString() + "|" + person["COMP_reporte"].ToString() + "|" + person["id_persona"].ToString() +
                            "|" + person["id_nivel_organizacional"].ToString() + ",";
                }

                if (!peopleForMove.Equals(string.Empty))
                    peopleForMove = peopleForMove.Substring(0, peopleForMove.Length - 1);
            }
            else
                peopleForMove = this.GetPeopleForMove();

            // An empty list means no selected person has both statuses at 1, so the dialog is not
            // shown.
            if (!peopleForMove.Equals(string.Empty))
            {
                movePeopleControl.DataForMove = peopleForMove;
                modMovePeople.Show();
            }
            else
            {
                ExecuteScriptInUpdatePanel("alert('La(s) persona(s) no puede(n) moverse de Puesto o Evento debido a que su expediente de evaluación ha sido concluido.');");
            }
        }
        /// <summary>
        /// The grid is searched again only when the move control reports success, so a failed move
        /// leaves the current listing as it is.
        /// </summary>
        protected void btnMovePeople_Click(object sender, EventArgs e)
        {
            if (!this.movePeopleControl.DataForMove.Equals(string.Empty))
            {
                if (this.movePeopleControl.MoveCurrentPeople())
                    this.objPresenter.GetSearchPeopleSearch();
            }
        }
        /// <summary>
        /// Clears the move control before hiding the dialog so the next opening does not show stale
        /// data.
        /// </summary>
        protected void btnCancelMovePeople_Click(object sender, EventArgs e)
        {
            movePeopleControl.ClearControls();
            modMovePeople.Hide();
        }
        /// <summary>
        /// Binds a page of people and resets the selection state. hdnAllPeople, hdnArrayPersonIDs
        /// and hdnSelectedRegisters are cleared so old tokens cannot refer to rows that are no
        /// longer shown. The table is stored in session for the report, move and select-all
        /// handlers.
        /// </summary>
        public void BindPeople(DataTable data)
        {        
            gdvPeople.DataSource = data;
            gdvPeople.DataBind();
            hdnAllPeople.Value = string.Empty;
            if (gdvPeople.Rows.Count > 0)
            {
                this.pnlPager.Visible = true;
                this.ddlSelectedPage.SelectedValue = CurrentPage.ToString();
                this.hdnArrayPersonIDs.Value = string.Empty;
                this.hdnSelectedRegisters.Value = string.Empty;
                // Writing CurrentPeople also replaces PeopleSource, because both use the same
                // session key.
                this.CurrentPeople = data.Copy();
                this.pnlListTitle.Visible = true;
                this.pnlOptionsListPanel.Visible = true;
                this.lblTitle.Visible = true;
                this.lnkSelectAll.Text = "Seleccionar todos";
                this.lblFoundRegisters.Text = this.TotalRows.ToString() + " registro(s) encontrado(s)";
                // Called last so checkbox visibility follows the chosen report type for the newly
                // bound rows.
                HideColumns();
            }
            else
            {
                // With no results, paging returns to page 1 and the page list is emptied.
                // hdnFoundRegisters is also cleared, so TotalRows reads 0 until the next search.
                this.CurrentPage = 1;
                this.ddlSelectedPage.Items.Clear();
                this.pnlPager.Visible = false;
                this.pnlListTitle.Visible = false;
                this.pnlOptionsListPanel.Visible = false;
                this.hdnFoundRegisters.Value = string.Empty;
            }
        }
        /// <summary>
        /// Fills the page drop-down and then drops its first entry. OnCommand treats the item count
        /// as the last page number, so the list must hold exactly one entry per page.
        /// </summary>
        public void BindPagesList(Dictionary<string, string> data)
        {
            // Bind all pages
            this.SetDictionaryInList(this.ddlSelectedPage, data);
            this.ddlSelectedPage.Items.RemoveAt(0);
        }
        /// <summary>
        /// EventID, LevelID and JobPositionID treat index 0 of their drop-downs as no selection, so
        /// these lists depend on the binding leaving a non-value entry at index 0.
        /// </summary>
        public void BindEvents(Dictionary<string, string> data)
        {
            // Bind all events
            this.SetDictionaryInList(this.ddlEvents, data, SelectionOptions.Ninguno);
        }
        public void BindJobPositions(Dictionary<string, string> data)
        {
            // Bind all job positions
            this.SetDictionaryInList(this.ddlJobPositions, data, SelectionOptions.Ninguno);
        }
        public void BindOrganizationalLevels(Dictionary<string, string> data)
        {
            // Bind all Levels
            this.SetDictionaryInList(this.ddlLevels, data, SelectionOptions.Ninguno);
        }
        /// <summary>
        /// With no selection, opens the add-person dialog in new-person mode (ActionType 0) and
        /// loads the interview when ShowInterview is set. With exactly one selected token, loads
        /// that person for copying (ActionType 1). With more than one, it alerts and stops.
        /// </summary>
        protected void btnHideAddPerson_Click(object sender, EventArgs e)
        {
            int selectedCount = 0;

            // Counts tokens by commas; an empty field counts as zero rather than one empty entry.
            if (!hdnArrayPersonIDs.Value.Equals(string.Empty))
                selectedCount = hdnArrayPersonIDs.Value.Split(',').Length;

            #region Verify Select
            if (selectedCount > 0)
            {
                if (selectedCount > 1)
                {
                    ExecuteScriptInUpdatePanel("alert('Si deseas realización de Copiar Persona, debes seleccionar solo 1 persona.')");
                    return;
                }
                // With a single token, splitting the whole field on '|' gives that token's fields.
                // For "5|False|9|3|1|1|1" this sets PersonID 9 and PersonProcessID 5, and the
                // seventh field 1 makes IsClosedProcess false. The token must have seven fields,
                // as client-built ones do.
                personalInformationControl.PersonID = int.Parse(this.hdnArrayPersonIDs.Value.Split('|')[2]);
                personalInformationControl.PersonProcessID = int.Parse(this.hdnArrayPersonIDs.Value.Split('|')[0]);
                personalInformationControl.IsClosedProcess = ((int.Parse(this.hdnArrayPersonIDs.Value.Split('|')[6]) == 1) ? false : true);
                personalInformationControl.ActionType = 1;
                personalInformationControl.LoadPersonalInformation();
               }
            else
            {
                personalInformationControl.ActionType = 0;
                if (ShowInterview)
                    personalInformationControl.LoadInterview();
            }
            #endregion

            modAddPerson.Show();
        }
        protected void btnSearchPeople_Click(object sender, EventArgs e)
        {
            this.objPresenter.GetSearchPeopleSearch();
        }
        /// <summary>
        /// Rebuilds the seleccionado flags in the session people table from the report selection,
        /// then produces the report chosen in ddlReportType. The dialog in modalMessage is hidden
        /// at the end on every path.
        /// </summary>
        protected void imgReports_Click(object sender, ImageClickEventArgs e)
        {
            string str_Params = string.Empty;

            // Report type value "1" switches to all-people mode, so GetPeopleForReport returns
            // every row instead of the client selection.
            if (ddlReportType.SelectedValue.Equals("1"))
                hdnAllPeople.Value = "ALL";
            else
                hdnAllPeople.Value = string.Empty;

            if (gdvPeople.Rows.Count > 0)
            {
                {
                    #region String setting up
                    DataTable dt = this.PeopleSource;
                    string forReport = this.GetPeopleForReport();
                    string[] arrayForReport = forReport.Split(',');

                    string[] arrayPersonIds = hdnArrayPersonIDs.Value.Split(',');

                    string[] values;

                    // All flags are cleared first so rows left over from an earlier selection are
                    // not reported again.
                    foreach (DataRow dr in dt.Rows)
                    {
                        dr["seleccionado"] = false;
                    }

                    foreach (string item in arrayForReport)
                    {
                        values = item.Split('|');
                        foreach (DataRow dr in dt.Rows)
                        {
                            if (dr["id_persona_proceso"].ToString() == values[0])
                            {
                                dr["seleccionado"] = true;
                            }
                        }
                    }

                    // The table is a copy returned by PeopleSource; it must be written back
                    // because the switch below reads the flags through PeopleSource again.
                    dt.AcceptChanges();
                    this.PeopleSource = dt;
                    #endregion

                    switch (ddlReportType.SelectedIndex)
                    {
                        case 1://All Competences report
                            // Index 1 opens the statistics PDF for the filters only when at least
                            // one stored row has COMP_reporte set; the selection flags are not
                            // checked here.
                            if (this.PeopleSource.Select("COMP_reporte = 1").Length > 0)
                            {
                                str_Params = "formato=pdf&company=" + this.CurrentCompanyConfiguration.CompanyID.ToString() + "&person=" + this.CurrentIdentity.Id_Persona.ToString();
                                if (this.EventID.HasValue)
                                    str_Params += "&event=" + this.EventID.Value.ToString();
                                if (this.LevelID.HasValue)
                                    str_Params += "&level=" + this.LevelID.Value.ToString();
                                if (this.BeginYieldRange.HasValue)
                                    str_Params += "&beginRange=" + this.BeginYieldRange.Value.ToString();
                                if (this.EndYieldRange.HasValue)
                                    str_Params += "&endRange=" + this.EndYieldRange.Value.ToString();
                                // This report formats dates MM/dd/yyyy, unlike the other report
                                // query strings, which use dd/MM/yyyy.
                                if (this.RegisterBeginDate.HasValue)
                                    str_Params += "&beginDate=" + this.RegisterBeginDate.Value.ToString("MM/dd/yyyy");
                                if (this.RegisterEndDate.HasValue)
                                    str_Params += "&endDate=" + this.RegisterEndDate.Value.ToString("MM/dd/yyyy");
                                if (this.PersonName != null)
                                    str_Params += "&personName=" + HttpUtility.UrlEncode(this.PersonName);
                                if (this.JobPositionID.HasValue)
                                    str_Params += "&puesto=" + this.JobPositionID.Value.ToString();

                                ExecuteScriptInUpdatePanel("showreport('../Reportes/ghEstadistico.ashx?', '" + str_Params + "');");
                            }
                            else
                                ExecuteScriptInUpdatePanel("alert('No se encontraron Resultados de Competencias para generar el reporte.');");
                            break;
                        case 2:// Excel Comparative
                            // Index 2 needs at least one flagged row. It raises CalculateResults
                            // before opening the Excel report; with no handler attached, no report
                            // is opened and no alert is shown.
                            if (this.PeopleSource.Select("seleccionado = 1").Length > 0)
                            {
                                if (CalculateResults != null)
                                {
                                    CalculateResults();
                                    if (this.EventID.HasValue)
                                        str_Params += "eventId=" + this.EventID.Value.ToString();
                                    if (this.JobPositionID.HasValue)
                                        str_Params += "&jobPosId=" + this.JobPositionID.Value.ToString();
                                    if (this.LevelID.HasValue)
                                        str_Params += "&levelID=" + this.LevelID.Value.ToString();
                                    if (this.BeginYieldRange.HasValue)
                                        str_Params += "&beginRange=" + this.BeginYieldRange.Value.ToString();
                                    if (this.EndYieldRange.HasValue)
                                        str_Params += "&endRange=" + this.EndYieldRange.Value.ToString();
                                    if (this.RegisterBeginDate.HasValue)
                                        str_Params += "&beginDate=" + this.RegisterBeginDate.Value.ToString("dd/MM/yyyy");
                                    if (this.RegisterEndDate.HasValue)
                                        str_Params += "&endDate=" + this.RegisterEndDate.Value.ToString("dd/MM/yyyy");
                                    if (this.BeginAge.HasValue)
                                        str_Params += "&ageIni=" + this.BeginAge.Value.ToString();
                                    if (this.EndAge.HasValue)
                                        str_Params += "&ageEnd=" + this.EndAge.Value.ToString();
                                    ExecuteScriptInUpdatePanel("showreport('../Reportes/reporteExcelCompetencias.aspx?', '" + str_Params + "');");
                                }
                            }
                            else
                                ExecuteScriptInUpdatePanel("alert('Por lo menos debes seleccionar una persona para visualizar un reporte.');");
                            break;
                        case 3:// Excel comparative Candidatos puesto
                            if (this.PeopleSource.Select("seleccionado = 1").Length > 0)
                            {
                                // Index 3 also needs job positions chosen in
                                // hdnJobPositionsCompare, which is checked before the event is
                                // raised.
                                if (!JobPositionsSelected.Equals(string.Empty))
                                {
                                    if (CalculateResults != null)
                                    {
                                        CalculateResults();
                                        if (this.EventID.HasValue)
                                            str_Params += "eventId=" + this.EventID.Value.ToString();
                                        if (this.JobPositionID.HasValue)
                                            str_Params += "&jobPosId=" + this.JobPositionID.Value.ToString();
                                        if (this.LevelID.HasValue)
                                            str_Params += "&levelID=" + this.LevelID.Value.ToString();
                                        if (this.BeginYieldRange.HasValue)
                                            str_Params += "&beginRange=" + this.BeginYieldRange.Value.ToString();
                                        if (this.EndYieldRange.HasValue)
                                            str_Params += "&endRange=" + this.EndYieldRange.Value.ToString();
                                        if (this.RegisterBeginDate.HasValue)
                                            str_Params += "&beginDate=" + this.RegisterBeginDate.Value.ToString("dd/MM/yyyy");
                                        if (this.RegisterEndDate.HasValue)
                                            str_Params += "&endDate=" + this.RegisterEndDate.Value.ToString("dd/MM/yyyy");
                                        // The age bounds are sent under the genderIni and
                                        // genderEnd keys for this report.
                                        if (this.BeginAge.HasValue)
                                            str_Params += "&genderIni=" + this.BeginAge.Value.ToString();
                                        if (this.EndAge.HasValue)
                                            str_Params += "&genderEnd=" + this.EndAge.Value.ToString();
                                        ExecuteScriptInUpdatePanel("showreport('../Reportes/reporteExcelCompetenciasComparativo.aspx?', '" + str_Params + "');");
                                    }
                                }
                                else
                                    ExecuteScriptInUpdatePanel("alert('Debes seleccionar por lo menos un puesto si deseas visualizar el reporte.');");
                            }
                            else
                                ExecuteScriptInUpdatePanel("alert('Por lo menos debes seleccionar una persona para visualizar un reporte.');");
                            break;
                        case 4:// Curriculum report
                            if (this.PeopleSource.Select("seleccionado = 1").Length > 0)
                            {
                                string strProcess = string.Empty;

                                // Index 4 takes process ids from hdnArrayPersonIDs, not from the
                                // "ALL" list, and skips entries with an empty first field. Each id
                                // is URL-encoded and joined with '|'; for example, tokens starting
                                // 5 and 8 give PP=5|8.
                                foreach (string item in arrayPersonIds)
                                {
                                    string[] arrayValues = item.Split('|');

                                    if (arrayValues[0].Length > 0)
                                    {
                                        if (strProcess.Length == 0)
                                            strProcess = HttpUtility.UrlEncode(arrayValues[0]);
                                        else
                                            strProcess += "|" + HttpUtility.UrlEncode(arrayValues[0]);
                                    }
                                }

                                // JavaScriptStringEncode keeps the id list safe to place inside
                                // the single-quoted script literal.
                                ExecuteScriptInUpdatePanel("showreport('../Reportes/ghEvaluate.ashx?','TR=C&PP=" + HttpUtility.JavaScriptStringEncode(strProcess) + "&formato=pdf');");
                            }
                            else
                                ExecuteScriptInUpdatePanel("alert('Por lo menos debes seleccionar una persona para visualizar un reporte.');");
                            break;
                    }
                }
            }
            else
                ExecuteScriptInUpdatePanel("alert('Debes realizar una búsqueda de candidatos previamente y seleccionar por lo menos uno.');");

            this.modalMessage.Hide();
        }
        /// <summary>
        /// Applies the report type to the grid. Index 3 marks the comparative mode in a hidden
        /// field, and HideColumns is called to update the checkboxes. The select-all link text is
        /// then restored from IsSelectAll, because HideColumns resets it. With no rows, a client
        /// script puts the list back to value 0 and shows an alert.
        /// </summary>
        protected void ddlReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (gdvPeople.Rows.Count > 0)
            {
                #region disable load jobposition panel
                if (ddlReportType.SelectedIndex == 3)
                {
                    hdnIsComparative.Value = "true";
                }
                else
                {
                    hdnIsComparative.Value = "false";
                }
                #endregion
                HideColumns();
                if (IsSelectAll)
                    lnkSelectAll.Text = "Deseleccionar todos";
                else
                    lnkSelectAll.Text = "Seleccionar todos";
            }
            else
                ExecuteScriptInUpdatePanel("document.getElementById('" + ddlReportType.ClientID + "').value = 0; alert('Para visualizar un reporte, debe realizar una búsqueda.');");
        }
        /// <summary>
        /// Handles the previous and next buttons. Paging stops at page 1 and at the last page,
        /// which is taken as the number of items in the page drop-down; select-all is cleared on
        /// each move.
        /// </summary>
        protected void OnCommand(object sender, CommandEventArgs e)
        {
            switch (e.CommandName)
            {
                case "BACK_PAGE":
                    if (this.CurrentPage == 1) return;
                    this.CurrentPage--;
                    IsSelectAll = false;
                    this.objPresenter.GetSearchPeopleByPage();
                    break;
                case "NEXT_PAGE":
                    if (this.CurrentPage == this.ddlSelectedPage.Items.Count) return;
                    this.CurrentPage++;
                    IsSelectAll = false;
                    this.objPresenter.GetSearchPeopleByPage();
                    break;
            }
        }
        protected void btnReportList_Click(object sender, EventArgs e)
        {
            this.ReportExport();
        }
        #endregion //events
        #region properties
        /// <summary>
        /// Index 0 of the events list counts as no event. The setter ignores null, so clearing the
        /// event is not possible through this property.
        /// </summary>
        public int? EventID
        {
            get
            {
                return this.ddlEvents.SelectedIndex == 0 ? null : (int?)int.Parse(this.ddlEvents.SelectedValue);
            }
            set
            {
                if (value.HasValue)
                    this.ddlEvents.SelectedValue = value.Value.ToString();
            }
        }
        /// <summary>
        /// Unlike EventID, the setter writes value.ToString() even for null, which is an empty
        /// string.
        /// </summary>
        public int? LevelID
        {
            get
            {
                return this.ddlLevels.SelectedIndex == 0 ? null : (int?)int.Parse(this.ddlLevels.SelectedValue);
            }
            set
            {
                this.ddlLevels.SelectedValue = value.ToString();
            }
        }
        public int? JobPositionID
        {
            get
            {
                return this.ddlJobPositions.SelectedIndex == 0 ? null : (int?)int.Parse(this.ddlJobPositions.SelectedValue);
            }
            set
            {
                this.ddlJobPositions.SelectedValue = value.ToString();
            }
        }
        /// <summary>
        /// Empty text means no bound; non-empty text must parse as an integer, and ConfigurePage
        /// attaches a keypress filter to limit it to digits.
        /// </summary>
        public int? BeginAge
        {
            get
            {
                return this.txtBeginAge.Text.Equals(string.Empty) ? null : (int?)int.Parse(this.txtBeginAge.Text);
            }
            set
            {
                this.txtBeginAge.Text = value.ToString();
            }
        }
        public int? EndAge
        {
            get
            {
                return this.txtEndAge.Text.Equals(string.Empty) ? null : (int?)int.Parse(this.txtEndAge.Text);
            }
            set
            {
                this.txtEndAge.Text = value.ToString();
            }
        }
        /// <summary>
        /// Page number kept in a hidden field; an empty field reads as page 1.
        /// </summary>
        public int CurrentPage
        {
            get
            {
                return this.hdnCurrentPage.Value.Equals(string.Empty) ? 1 : int.Parse(this.hdnCurrentPage.Value);
            }
            set
            {
                this.hdnCurrentPage.Value = value.ToString();
            }
        }
        /// <summary>
        /// Total match count written by the search and shown by BindPeople; an empty field reads as
        /// 0.
        /// </summary>
        public int TotalRows
        {
            get
            {
                return this.hdnFoundRegisters.Value.Equals(string.Empty) ? 0 : int.Parse(this.hdnFoundRegisters.Value);
            }
            set
            {
                this.hdnFoundRegisters.Value = value.ToString();
            }
        }
        public double? BeginYieldRange
        {
            get
            {
                return this.txtBeginYieldRange.Text.Equals(string.Empty) ? null : (double?)double.Parse(this.txtBeginYieldRange.Text);
            }
            set
            {
                this.txtBeginYieldRange.Text = value.ToString();
            }
        }
        public double? EndYieldRange
        {
            get
            {
                return this.txtEndYieldRange.Text.Equals(string.Empty) ? null : (double?)double.Parse(this.txtEndYieldRange.Text);
            }
            set
            {
                this.txtEndYieldRange.Text = value.ToString();
            }
        }
        public string PersonName
        {
            get
            {
                return this.txtPersonName.Text;
            }
            set
            {
                this.txtPersonName.Text = value;
            }
        }
        /// <summary>
        /// Reflects the checked state of cb_Todos, which has no server-side change handling of its
        /// own.
        /// </summary>
        public bool ViewAllLevels
        {
            get
            {
                return this.cb_Todos.Checked;
            }
        }
        /// <summary>
        /// Reads the begin date strictly as dd/MM/yyyy. Text that does not parse is replaced in the
        /// box by a fixed fallback date, and that date is returned, so a bad entry silently becomes
        /// a very early begin bound.
        /// </summary>
        public DateTime? RegisterBeginDate
        {
            get
            {
                if (txtBeginRegisterDate.Text.Equals(string.Empty))
                    return null;

                try
                {
                    return DateTime.ParseExact(txtBeginRegisterDate.Text, "dd/MM/yyyy", null);
                }
                catch (Exception)
                {
                    txtBeginRegisterDate.Text = "01/01/2000";
                    return DateTime.ParseExact(txtBeginRegisterDate.Text, "dd/MM/yyyy", null);
                }
            }
            set
            {
                // Writes the date as dd/MM/yyyy, the format the getter reads back.
                this.txtBeginRegisterDate.Text = value.HasValue ? value.Value.ToString("dd/MM/yyyy") : string.Empty;
            }
        }
        /// <summary>
        /// Same as RegisterBeginDate, but the fallback for unparseable text is a far-future date,
        /// so a bad entry becomes an open end bound.
        /// </summary>
        public DateTime? RegisterEndDate
        {
            get
            {
                if (this.txtEndRegisterDate.Text.Equals(string.Empty))
                    return null;

                try
                {
                    return DateTime.ParseExact(txtEndRegisterDate.Text, "dd/MM/yyyy", null);
                }
                catch (Exception)
                {
                    txtEndRegisterDate.Text = "31/12/2100";
                    return DateTime.ParseExact(txtEndRegisterDate.Text, "dd/MM/yyyy", null);
                }
            }
            set
            {
                this.txtEndRegisterDate.Text = value.HasValue ? value.Value.ToString("dd/MM/yyyy") : string.Empty;
            }
        }
        /// <summary>
        /// Returns a copy of the session job positions table. When none is stored, it returns an
        /// empty table with the eight expected columns so callers can still read the schema.
        /// Changes to the returned table persist only through the setter.
        /// </summary>
        public DataTable JobPositionsSource
        {
            get
            {
                if (GetSessionValue(JOBPOSITIONS_SOURCE) != null)
                    return ((DataTable)GetSessionValue(JOBPOSITIONS_SOURCE)).Copy();
                else
                {
                    DataTable data = new DataTable();
                    data.Columns.Add("id_puesto");
                    data.Columns.Add("puesto");
                    data.Columns.Add("id_perfil");
                    data.Columns.Add("id_nivel_organizacional");
                    data.Columns.Add("id_baremo_tmn");
                    data.Columns.Add("id_baremo_gdn");
                    data.Columns.Add("id_baremo_bta");
                    data.Columns.Add("id_configuracion_comp");

                    return data;
                }
            }
            set { AddSessionValue(JOBPOSITIONS_SOURCE, value); }
        }
        /// <summary>
        /// Returns a copy of the stored people table, or null before any search has stored one.
        /// Callers that call Copy or Rows on it rely on a search having run first.
        /// </summary>
        public DataTable PeopleSource
        {
            get
            {
                if (GetSessionValue(PEOPLE_SOURCE) != null)
                    return ((DataTable)GetSessionValue(PEOPLE_SOURCE)).Copy();
                else
                    return null;
            }
            set { AddSessionValue(PEOPLE_SOURCE, value); }
        }
        /// <summary>
        /// The getter reads the report drop-down (index 3), while the setter writes only the hidden
        /// field, so setting the property does not change what the getter returns.
        /// </summary>
        public bool IsComparativeReport
        {
            get { return ddlReportType.SelectedIndex == 3 ? true : false; }
            set { hdnIsComparative.Value = value.ToString(); }
        }
        /// <summary>
        /// Saved filter string from SaveFilters; reads as empty when nothing is stored.
        /// </summary>
        public string SearchFilters
        {
            get
            {
                return (GetSessionValue(FILTERS_STRING) != null) ? GetSessionValue(FILTERS_STRING).ToString() : string.Empty;
            }
            set
            {
                AddSessionValue(FILTERS_STRING, value);
            }
        }
        public string FitersSearched
        {
            get { return (hdnFiltersSearched.Value); }
            set { hdnFiltersSearched.Value = value; }
        }
        /// <summary>
        /// Job positions picked for the comparative report; report type 3 refuses to run while this
        /// is empty.
        /// </summary>
        public string JobPositionsSelected
        {
            get { return hdnJobPositionsCompare.Value; }
        }
        #endregion //properties

        #region reportEvents
        /// <summary>
        /// Raised by the Excel report cases of imgReports_Click just before the report opens; when
        /// no handler is attached, those reports are skipped.
        /// </summary>
        public event SaveHandler CalculateResults;
        #endregion //reportEvents

        /// <summary>
        /// Opens the job position picker popup; btnCancelJobPosition_Click closes it.
        /// </summary>
        protected void lnkJobPositions_Click(object sender, EventArgs e)
        {
            ampprogrammaticModalPopup1.Show();
        }

        protected void btnCancelJobPosition_Click(object sender, EventArgs e)
        {
            ampprogrammaticModalPopup1.Hide();
        }
    }
}
