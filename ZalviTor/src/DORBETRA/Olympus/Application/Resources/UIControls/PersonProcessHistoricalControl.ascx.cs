/*
 * Lists a person's process history rows in a GridView and opens psychometric, competence,
 * interview and comparative reports from them. Which grid columns show depends on a per-user
 * column table kept in session (a code plus an active flag), on the hosting page's psychometrics,
 * competences and interview switches, and on the values in the page's CurrentModules.
 * ShowUserColumns sets column visibility by enum index, and DTGPersonHistData_RowCreated builds a
 * grouped header row that must line up with those same columns. Each row's test images send a
 * seven-field, pipe-separated string to client script, and the ID properties read HdnParameters
 * with that same field order. A presenter created in Page_Load or LoadControl drives the control,
 * and report commands either register an OpenReport startup script for PDF or redirect the
 * response to a report handler.
 */
namespace DORBETRA.Olympus.Application.Resources.UIControls
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using AjaxControlToolkit;
    using Model;
    using DORBETRA.Olympus.Application.Utils;
    using DORBETRA.Olympus.Presenters.CustomControls;
    using DORBETRA.Olympus.Views.CustomControls.Interfaces;
    using SecurityManager.Security;
    using Image = System.Web.UI.WebControls.Image;

    /// <summary>
    /// Personprocesshistoricalcontrol Class.
    /// </summary>
    public class PersonProcessHistoricalControl : UserControl, IPersonProcessHistoricalControlView
    {
        #region Enums

        /// <summary>
        /// Each member's numeric value is the index of a column in DTGPersonHistData. Members count
        /// up from 0 in declaration order, so FR is 0, EPR 5, RP 6, REN 21 and PP 22, while GRC is
        /// pinned to 37. ShowUserColumns indexes Columns with these values, so the grid's markup
        /// columns must stay in this order.
        /// </summary>
        public enum UserColumns
        {
            /// <summary>
            /// FR is index 0, the first grid column; RowCreated gives its extra header cell the
            /// text "F. Registro".
            /// </summary>
            FR,
            E,
            P,
            VE,
            EA,
            EPR,
            RP,
            EP,
            CP,
            CLP,
            RIP,
            RC,
            EC,
            CC,
            CLC,
            IDS,
            REC,
            RE,
            EE,
            CE,
            CLE,
            REN,
            /// <summary>
            /// PP (22) is the first of fifteen consecutive per-test columns, 22 to 36, which
            /// ShowUserColumns walks by offset from this value.
            /// </summary>
            PP,
            /// <summary>
            /// Pinned to 37 so it follows the last per-test column (22 + 14 = 36); its visibility
            /// changes only together with REC.
            /// </summary>
            GRC = 37
        }

        #endregion

        #region Controls

        /// <summary>
        /// Holds the id of a process row to highlight; AffectedPersonProcessID reads empty text as
        /// 0, which means no row is highlighted.
        /// </summary>
        protected HiddenField hdnAffectedPersonProcessID;
        protected HtmlGenericControl DivPrincipal;
        protected Label lblTitle;
        protected HtmlGenericControl DivHeader;
        protected Image imgCheckMark;
        protected Image imgCheckMarkBlue;
        protected Image imgCheckMarkEmpty;
        protected LinkButton imgSectionReport;
        protected PopupControlExtender ppeSectionReportFormats;
        protected Panel pnlSectionReportFormats;
        protected CheckBoxList chlSectionReport2;
        protected Panel imgVerReporte;
        protected PopupControlExtender ppeReportFormats;
        protected Panel pnlReportFormats;
        protected Label lblFileFormatText;
        protected ImageButton lnkMMPIPdfReport;
        protected LinkButton lnkPDF;
        protected ImageButton lnkMMPIWordReport;
        protected LinkButton lnkWord;
        protected ImageButton ImageButton1;
        protected LinkButton LinkButton1;
        protected ImageButton ImageButton2;
        protected LinkButton LinkButton2;
        protected HiddenField hdnCurrentImagePath;
        /// <summary>
        /// Text "True" or "False" behind ShowCompetencesForComparative; empty text means false.
        /// </summary>
        protected HiddenField hdnShowComp;
        /// <summary>
        /// Column visibility is set by index through the UserColumns enum, and RowCreated inserts
        /// an extra header row above the grid's own header.
        /// </summary>
        protected GridView DTGPersonHistData;
        protected UpdatePanel udpReportViewer;
        /// <summary>
        /// Pipe-separated parameters: field 0 exam id, 1 process id, 2 to 4 the ids read by
        /// TmnBaremoID, GdnBaremoID and BtaBaremoID, 5 the test id and 6 the abbreviation. Empty
        /// text makes the numeric properties return 0 and SelectedAbbreviation return empty.
        /// </summary>
        protected HiddenField HdnParameters;
        protected HiddenField HdnShowBtnCompetences;
        protected HiddenField HdnPersonID;
        protected HiddenField HdnExamID;
        protected HiddenField HdnPersonProcessID;
        protected HiddenField HdnBaremoBta;
        protected HiddenField HdnBaremoTmn;
        protected HiddenField HdnBaremoGdn;
        protected HiddenField HdnPrueba;
        /// <summary>
        /// Comma-separated section keys, exposed as SectionsReport and sent URL-encoded as the
        /// section parameter of the COMPI report.
        /// </summary>
        protected HiddenField hdnSecciones;

        #endregion

        #region Member Variables

        /// <summary>
        /// m_Is tracking.
        /// </summary>
        private bool _isTracking = false;

        /// <summary>
        /// The object presenter.
        /// </summary>
        private PersonProcessHistoricalControlPresenter objPresenter;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a value Is tracking.
        /// </summary>
        /// <value>A System.Boolean value.</value>
        public bool IsTracking
        {
            // When true, the relative report URLs built for OpenReport go up two folders ("../..")
            // instead of one; cloud mode ignores this flag.
            get { return this._isTracking; }
            set { this._isTracking = value; }
        }

        /// <summary>
        /// Gets or sets a value Sections report.
        /// </summary>
        /// <value>A System.String value.</value>
        public string SectionsReport { get { return this.hdnSecciones.Value; } set { this.hdnSecciones.Value = value; } }

        /// <summary>
        /// Gets a value Indicating whether show competence.
        /// </summary>
        /// <value>A System.Boolean value.</value>
        public bool ShowCompetence
        {
            get
            {
                // Read from the hosting page, so the control must sit on a BasePage; every cast to
                // BasePage in this class throws InvalidCastException on any other page type.
                return ((BasePage)this.Page).ShowCompetences;
            }
        }

        public string SelectedAbbreviation
        {
            get
            {
                // Empty parameters give an empty abbreviation, and OnCommand skips VIEW_IND_REPORT
                // in that case.
                if (this.HdnParameters.Value.Equals(string.Empty)) return string.Empty;
                // Field 6 of HdnParameters, where the row image scripts put the test code such as
                // P3. Text with fewer than seven fields makes this index throw
                // IndexOutOfRangeException.
                return this.HdnParameters.Value.Split('|')[6];
            }
        }

        public bool ShowCompetencesForComparative
        {
            get
            {
                // The empty check runs first, so bool.Parse never sees empty text; any other text
                // that is not "True" or "False" (any letter case) throws FormatException.
                return !this.hdnShowComp.Value.Equals(string.Empty) && bool.Parse(this.hdnShowComp.Value);
            }
            set
            {
                this.hdnShowComp.Value = value.ToString();
            }
        }
        #endregion
        private Dictionary<String, String> CurrentModules
        {
            get
            {
                // Only the values of this dictionary are consulted, by ShowUserColumns and by the
                // header row, to decide which per-test columns exist.
                return ((BasePage)this.Page).CurrentModules;
            }
        }
        #region IPersonProcessHistoricalControlView Members

        /// <summary>
        /// Section report bind.
        /// </summary>
        /// <param name="sections">The sections.</param>
        public void SectionReportBind(Dictionary<string, string> sections)
        {
            // Each dictionary key becomes an item value and each dictionary value its visible
            // text. For example, {"7": "Summary"} gives one item showing "Summary" with value "7".
            chlSectionReport2.DataTextField = "Value";
            chlSectionReport2.DataValueField = "Key";
            chlSectionReport2.DataSource = sections;
            // DataBind replaces the existing items, so Page_Load adds the per-item attributes and
            // the first-load selection only after sections are initialized.
            chlSectionReport2.DataBind();
        }
        #endregion
        #region Enum

        /// <summary>
        /// Shows or hides the grid columns according to the user's column configuration.
        /// </summary>
        private void ShowUserColumns()
        {
            // Reads UserColumnsSource, so the session table must already hold rows with codigo and
            // a boolean bit_activo; the cast to bool throws for any other column type. Rows are
            // applied in order, so if a code appears twice, the later row's flag wins.
            int i;
            string sColumnHeader;
            foreach (DataRow UserColumn in this.UserColumnsSource.Rows)
            {
                switch (UserColumn["codigo"].ToString())
                {
                    // The first six codes (FR, E, P, VE, EA and EPR, which is handled further
                    // down) follow bit_activo alone, with no page switch gating them.
                    case "FR":
                        this.DTGPersonHistData.Columns[(int)UserColumns.FR].Visible = (bool)UserColumn["bit_activo"];
                        break;

                    case "E":
                        this.DTGPersonHistData.Columns[(int)UserColumns.E].Visible = (bool)UserColumn["bit_activo"];
                        break;

                    case "P":
                        this.DTGPersonHistData.Columns[(int)UserColumns.P].Visible = (bool)UserColumn["bit_activo"];
                        break;

                    case "VE":
                        this.DTGPersonHistData.Columns[(int)UserColumns.VE].Visible = (bool)UserColumn["bit_activo"];
                        break;

                    case "EA":
                        this.DTGPersonHistData.Columns[(int)UserColumns.EA].Visible = (bool)UserColumn["bit_activo"];
                        break;

                    // Psychometric columns show only when the page enables psychometrics and the
                    // row is active; with psychometrics off they stay hidden whatever bit_activo
                    // says.
                    case "RP":
                        this.DTGPersonHistData.Columns[(int)UserColumns.RP].Visible = ((BasePage)this.Page).ShowPsychometrics ? (bool)UserColumn["bit_activo"] : false;
                        break;

                    case "EP":
                        this.DTGPersonHistData.Columns[(int)UserColumns.EP].Visible = ((BasePage)this.Page).ShowPsychometrics ? (bool)UserColumn["bit_activo"] : false;
                        break;

                    case "CP":
                        this.DTGPersonHistData.Columns[(int)UserColumns.CP].Visible = ((BasePage)this.Page).ShowPsychometrics ? (bool)UserColumn["bit_activo"] : false;
                        break;

                    case "CLP":
                        this.DTGPersonHistData.Columns[(int)UserColumns.CLP].Visible = ((BasePage)this.Page).ShowPsychometrics ? (bool)UserColumn["bit_activo"] : false;
                        break;

                    case "RIP":
                        this.DTGPersonHistData.Columns[(int)UserColumns.RIP].Visible = ((BasePage)this.Page).ShowPsychometrics ? (bool)UserColumn["bit_activo"] : false;
                        break;

                    // Competence columns, RC to REC (indexes 11 to 16), are gated the same way by
                    // ShowCompetences.
                    case "RC":
                        this.DTGPersonHistData.Columns[(int)UserColumns.RC].Visible = ((BasePage)this.Page).ShowCompetences ? (bool)UserColumn["bit_activo"] : false;
                        break;

                    case "EC":
                        this.DTGPersonHistData.Columns[(int)UserColumns.EC].Visible = ((BasePage)this.Page).ShowCompetences ? (bool)UserColumn["bit_activo"] : false;
                        break;

                    case "CC":
                        this.DTGPersonHistData.Columns[(int)UserColumns.CC].Visible = ((BasePage)this.Page).ShowCompetences ? (bool)UserColumn["bit_activo"] : false;
                        break;

                    case "CLC":
                        this.DTGPersonHistData.Columns[(int)UserColumns.CLC].Visible = ((BasePage)this.Page).ShowCompetences ? (bool)UserColumn["bit_activo"] : false;
                        break;

                    case "IDS":
                        this.DTGPersonHistData.Columns[(int)UserColumns.IDS].Visible = ((BasePage)this.Page).ShowCompetences ? (bool)UserColumn["bit_activo"] : false;
                        break;

                    case "REC":
                        this.DTGPersonHistData.Columns[(int)UserColumns.REC].Visible = ((BasePage)this.Page).ShowCompetences ? (bool)UserColumn["bit_activo"] : false;
                        // The comparative chart column GRC follows REC's rule, but only when
                        // comparative mode is on; otherwise it keeps the visibility it already
                        // had.
                        if (ShowCompetencesForComparative)
                            this.DTGPersonHistData.Columns[(int)UserColumns.GRC].Visible = ((BasePage)this.Page).ShowCompetences ? (bool)UserColumn["bit_activo"] : false;
                        break;

                    // Interview columns, RE to REN (indexes 17 to 21), are gated by ShowInterview.
                    case "RE":
                        this.DTGPersonHistData.Columns[(int)UserColumns.RE].Visible = ((BasePage)this.Page).ShowInterview ? (bool)UserColumn["bit_activo"] : false;
                        break;

                    case "EE":
                        this.DTGPersonHistData.Columns[(int)UserColumns.EE].Visible = ((BasePage)this.Page).ShowInterview ? (bool)UserColumn["bit_activo"] : false;
                        break;

                    case "CE":
                        this.DTGPersonHistData.Columns[(int)UserColumns.CE].Visible = ((BasePage)this.Page).ShowInterview ? (bool)UserColumn["bit_activo"] : false;
                        break;

                    case "CLE":
                        this.DTGPersonHistData.Columns[(int)UserColumns.CLE].Visible = ((BasePage)this.Page).ShowInterview ? (bool)UserColumn["bit_activo"] : false;
                        break;

                    case "REN":
                        this.DTGPersonHistData.Columns[(int)UserColumns.REN].Visible = ((BasePage)this.Page).ShowInterview ? (bool)UserColumn["bit_activo"] : false;
                        break;

                    case "PP":
                        // When PP is active, each of the fifteen columns from index 22 is shown
                        // only if its header text, mapped by UIUtils.GetCodeNameByAbreviation, is
                        // among the values of CurrentModules. When PP is inactive this block does
                        // nothing, so those columns keep their markup or earlier visibility.
                        if ((bool)UserColumn["bit_activo"])
                            for (i = 0; i <= 14; i++)
                            {
                                // With PP at 22 and i running from 0 to 14, the loop reads columns
                                // 22 to 36; for example, i = 3 checks column 25. It stops just
                                // before GRC at 37.
                                sColumnHeader = this.DTGPersonHistData.Columns[(int)UserColumns.PP + i].HeaderText;
                                if (CurrentModules.ContainsValue(UIUtils.GetCodeNameByAbreviation(sColumnHeader)))
                                    this.DTGPersonHistData.Columns[(int)UserColumns.PP + i].Visible = true;
                                else
                                    this.DTGPersonHistData.Columns[(int)UserColumns.PP + i].Visible = false;
                            }
                        break;
                    // EPR is index 5 even though it is handled last here; the order of cases does
                    // not matter because each one addresses its column by enum value.
                    case "EPR":
                        this.DTGPersonHistData.Columns[(int)UserColumns.EPR].Visible = (bool)UserColumn["bit_activo"];
                        break;
                    // Unknown codes fall through without effect, so a column whose code is absent
                    // from the table keeps its markup visibility.
                    default:
                        break;
                }
            }
        }
        #endregion
        #region IPersonProcessHistoricalControlView Members

        /// <summary>
        /// Reports the row command.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e System.Web.UI.WebControls.CommandEventArgs.</param>
        protected void Report_RowCommand(object sender, CommandEventArgs e)
        {
            // The command name picks the report, and the argument is "processId|format" or
            // "processId|format|language", for example "125|pdf|E".
            string ReportName = e.CommandName;
            string[] ReportData = e.CommandArgument.ToString().Split('|');
            var appPath = String.Empty;
            // Without a third field the language defaults to "E"; with fewer than two fields, the
            // later ReportData[1] access throws IndexOutOfRangeException.
            string sLanguage = ReportData.Length == 3 ? ReportData[2] : "E";

            // Commands other than COMPI and ENT are ignored.
            switch (ReportName)
            {
                // PDF is opened through the client function OpenReport via a startup script; any
                // other format redirects the current response to the same handler.
                case "COMPI":
                    if (ReportData[1].Equals("pdf"))
                    {
                        HttpBrowserCapabilities oBrowser = System.Web.HttpContext.Current.Request.Browser;
                        // In cloud mode appPath stays empty, giving a root-relative
                        // "/Reportes/..." URL. Otherwise, with IsTracking true and argument
                        // "125|pdf", the URL becomes
                        // "../../Reportes/ghReportes.ashx?TR=COMPI&PP=125&section=...&formato=pdf&lng=E".
                        if (!((BasePage)this.Page).IsCloud)
                            appPath = this.IsTracking ? "../.." : "..";
                        // The section list is URL-encoded because it contains commas, and the
                        // whole URL is JavaScript-string-encoded so it fits inside OpenReport's
                        // single-quoted argument. Only the first script registered during a
                        // request with this page type and the "JScript" key is emitted.
                        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "JScript", "OpenReport('" + HttpUtility.JavaScriptStringEncode(appPath + "/Reportes/ghReportes.ashx?TR=" + "COMPI" + "&PP=" + ReportData[0] + "&section=" + HttpUtility.UrlEncode(this.SectionsReport) + "&formato=" + ReportData[1] + "&lng=" + sLanguage) + "')", true);
                    }
                    else
                    {
                        // Response.Redirect resolves "~/" against the application root, so this
                        // branch needs no appPath.
                        Response.Redirect("~/Reportes/ghReportes.ashx?TR=" + "COMPI" + "&PP=" + ReportData[0] + "&section=" + HttpUtility.UrlEncode(this.SectionsReport) + "&formato=" + ReportData[1] + "&lng=" + sLanguage);
                    }
                    break;
                // Interview reports always open through OpenReport, whatever the format, with
                // TR=ENTC and no section or language parameter.
                case "ENT":
                    HttpBrowserCapabilities oBrowser1 = System.Web.HttpContext.Current.Request.Browser;
                    if (!((BasePage)this.Page).IsCloud)
                        appPath = this.IsTracking ? "../.." : "..";
                    // Uses the same appPath rule as COMPI; field 1 of the argument is sent as the
                    // format.
                    ScriptManager.RegisterStartupScript(this.Page, Page.GetType(), "JScript", "OpenReport('" + HttpUtility.JavaScriptStringEncode(appPath + "/Reportes/ghReportes.ashx?TR=" + "ENTC" + "&PP=" + ReportData[0] + "&formato=" + ReportData[1]) + "')", true);
                    break;
            }
        }

        /// <summary>
        /// Page load.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e System.EventArgs.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // These handlers return VerifyOpenReport()'s result, so a false result cancels the
            // button's postback.
            lnkMMPIPdfReport.Attributes.Add("onclick", "return VerifyOpenReport()");
            lnkMMPIWordReport.Attributes.Add("onclick", "return VerifyOpenReport()");

            lnkPDF.Attributes.Add("onclick", "return VerifyOpenReport()");
            lnkWord.Attributes.Add("onclick", "return VerifyOpenReport()");

            // A new presenter is created on every request, postbacks included, because the field
            // does not survive between requests.
            objPresenter = new PersonProcessHistoricalControlPresenter(this);

            // The section checklist and its client script are set up only when competences are
            // enabled; otherwise chlSectionReport2 and hdnSecciones are left alone.
            if (((BasePage)this.Page).ShowCompetences)
            {
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "ShowSection",
                                                "$('#dDocumentss').show();", true);
                // Sections are initialized before the loop below, which adds onclick attributes to
                // whatever items the checklist holds at that point.
                objPresenter.InitializeSections(IsPostBack);
                foreach (var oDocTreeItem in chlSectionReport2.Items)
                {
                    var item = (ListItem)oDocTreeItem;
                    // Each item calls AgregaDocumentos with its own key. ListItem attributes are
                    // not kept in view state, so they are added again on every load.
                    item.Attributes.Add("onclick",
                                        "AgregaDocumentos(this,'" + item.Value.ToString() + "');");
                }
                // Items are selected only on the first load, so postbacks do not reselect sections
                // the user cleared.
                if (!IsPostBack)
                {
                    foreach (var oDocTreeItem in chlSectionReport2.Items)
                    {
                        var item = (ListItem)oDocTreeItem;
                        item.Selected = true;
                        // Keys are appended with a trailing comma; for example, keys "1", "2" and
                        // "5" give "1,2,5,".
                        this.hdnSecciones.Value += item.Value + ",";
                    }

                    // Drops the last comma, so "1,2,5," becomes "1,2,5". An empty list is left
                    // empty, so Substring never gets a negative length.
                    this.hdnSecciones.Value = this.hdnSecciones.Value.Equals(string.Empty) ? this.hdnSecciones.Value
                        : this.hdnSecciones.Value.Substring(0, this.hdnSecciones.Value.Length - 1);
                }
            }
            // The presenter's Initialize, the visibility settings and the column rules run only on
            // the first load; postbacks skip them here.
            if (!IsPostBack)
            {
                // Always receives false here, because this branch runs only when IsPostBack is
                // false.
                objPresenter.Initialize(IsPostBack);
                // The header block shows only when psychometrics are enabled.
                this.DivHeader.Visible = this.ShowPsicometria;
                // The report link shows when either psychometrics or competences are enabled;
                // BindHistoricalData may override this later.
                this.imgVerReporte.Visible = this.ShowPsicometria || this.ShowCompetencias;
                // The whole control is hidden when both the person id and the process id are 0,
                // which is what empty hidden fields parse to.
                if ((this.PersonID == 0) && (this.PersonProcessID == 0))
                    this.DivPrincipal.Visible = false;
                else
                    this.DivPrincipal.Visible = true;
                // Applied after Initialize, so the user column rules decide visibility last on the
                // first load.
                ShowUserColumns();
            }
        }

        /// <summary>
        /// Loads the control.
        /// </summary>
        public void LoadControl()
        {
            // Unlike Page_Load, this initializes on postbacks too, passing the current IsPostBack,
            // and shows the main panel without checking the ids.
            objPresenter = new PersonProcessHistoricalControlPresenter(this);
            objPresenter.Initialize(IsPostBack);
            this.DivPrincipal.Visible = true;
        }

        /// <summary>
        /// Ons the command.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e System.Web.UI.WebControls.CommandEventArgs.</param>
        protected void OnCommand(object sender, CommandEventArgs e)
        {
            // Retrieve the value of the CommandArgument property.
            String[] ReportData = e.CommandArgument.ToString().Split('|');
            var appPath = String.Empty;
            // VIEW_INT_REPORT arguments are "processId|format|language", while VIEW_IND_REPORT
            // arguments are "format|language". The language is therefore field 2 or field 1,
            // defaulting to "E" when that field is missing.
            string sLanguage = e.CommandName == "VIEW_INT_REPORT" ? (ReportData.Length == 3 ? ReportData[2] : "E") : (ReportData.Length == 2 ? ReportData[1] : "E");

            // Commands other than the two below are ignored.
            switch (e.CommandName)
            {
                case "VIEW_IND_REPORT":
                    // Without a selected abbreviation, which happens when HdnParameters is empty,
                    // the individual report command does nothing.
                    if (!String.IsNullOrEmpty(SelectedAbbreviation))
                    {
                        // The format is field 0 of the argument here, and the ids come from
                        // HdnParameters rather than from the argument. For example, HdnParameters
                        // "40|125|..." sends PP=125 and IDE=40.
                        if (ReportData[0].Equals("pdf"))
                        {
                            HttpBrowserCapabilities oBrowser = System.Web.HttpContext.Current.Request.Browser;
                            if (!((BasePage)this.Page).IsCloud)
                                appPath = this.IsTracking ? "../.." : "..";
                            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "JScript", "OpenReport('" + HttpUtility.JavaScriptStringEncode(appPath + "/Reportes/ghReportes.ashx?TR=" +
                                                            HttpUtility.UrlEncode(this.SelectedAbbreviation) + "&PP=" + this.PersonProcessID + "&IDE=" + this.ExamID +
                                                            "&formato=" + ReportData[0] + "&lng=" + sLanguage) + "')", true);
                        }
                        else
                        {
                            // Non-PDF formats redirect the current response; the abbreviation is
                            // URL-encoded, while the ids are written as integers.
                            Response.Redirect("~/Reportes/ghReportes.ashx?TR=" + HttpUtility.UrlEncode(this.SelectedAbbreviation) + "&PP=" +
                                              this.PersonProcessID + "&IDE=" + this.ExamID + "&formato=" + ReportData[0] + "&lng=" + sLanguage);
                        }
                    }
                    break;

                case "VIEW_INT_REPORT":
                    // The format is field 1 here because field 0 holds the process id.
                    if (ReportData[1].Equals("pdf"))
                    {
                        HttpBrowserCapabilities oBrowser = System.Web.HttpContext.Current.Request.Browser;
                        // Uses the same appPath rule as Report_RowCommand: empty in cloud mode,
                        // otherwise ".." or "../.." depending on IsTracking.
                        if (!((BasePage)this.Page).IsCloud)
                            appPath = this.IsTracking ? "../.." : "..";
                        // The integral report uses a separate handler, ghReporteIntegral.ashx,
                        // with TR=INT and the process id from the argument.
                        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "JScript", "OpenReport('" + HttpUtility.JavaScriptStringEncode(appPath + "/Reportes/ghReporteIntegral.ashx?TR=" +
                                                            "INT" + "&PP=" + ReportData[0] + "&formato=" + ReportData[1] + "&lng=" + sLanguage) + "')", true);
                    }
                    else
                    {
                        Response.Redirect("~/Reportes/ghReporteIntegral.ashx?TR=" + "INT" + "&PP=" + ReportData[0] + "&formato=" + ReportData[1] + "&lng=" + sLanguage);
                    }
                    break;
            }
        }

        /// <summary>
        /// Ds the test data.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e System.Web.UI.WebControls.GridViewRowEventArgs.</param>
        protected void DTGPersonHistData_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Only data rows get images; header, footer and pager rows pass through untouched.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Each FindControl result is cast to Image, so every row must contain all sixteen
                // controls with these ids; a missing one makes the first property access on it
                // throw NullReferenceException.
                var ImAplicaPrueba = (Image)e.Row.FindControl("lnkIab");
                var ImAplicaPruebaTMN = (Image)e.Row.FindControl("lnkTmn");
                var ImAplicaPruebaBTA = (Image)e.Row.FindControl("lnkBta");
                var ImAplicaPruebaGDN = (Image)e.Row.FindControl("lnkGdn");
                var ImAplicaPruebaCLE = (Image)e.Row.FindControl("lnkCle");
                var ImAplicaPruebaVPSW = (Image)e.Row.FindControl("lnkVps");
                var ImAplicaPruebaIPM = (Image)e.Row.FindControl("lnkIpm");
                var ImAplicaPruebaVALL = (Image)e.Row.FindControl("lnkVal");
                var ImAplicaPruebaRAV = (Image)e.Row.FindControl("lnkRav");
                var ImAplicaPruebaCP = (Image)e.Row.FindControl("lnkCpi");
                var ImAplicaPruebaBAR = (Image)e.Row.FindControl("lnkBar");
                var ImAplicaPruebaLIFO = (Image)e.Row.FindControl("lnkLIFO");
                var ImAplicaPruebaPPV = (Image)e.Row.FindControl("lnkPPV");
                var ImAplicaPruebaCOMP = (Image)e.Row.FindControl("lnkComp");
                var ImAplicaPruebaCPShort = (Image)e.Row.FindControl("lnkCpiShort");
                var ImAplicaPruebaWON = (Image)e.Row.FindControl("lnkWON");

                // Each test's icon comes from three boolean columns. If X_reporte is true, the
                // icon is blue when X_RET is true and plain otherwise; if X_reporte is false, it
                // is the empty mark when X_prueba is true and no image otherwise. Each value must
                // parse as a boolean; DBNull yields empty text, and bool.Parse then throws
                // FormatException.
                ImAplicaPrueba.ImageUrl = bool.Parse(DataBinder.Eval(e.Row.DataItem, "IA_reporte").ToString()) ? bool.Parse(DataBinder.Eval(e.Row.DataItem, "IA_RET").ToString()) ? "~/Resources/Images/check-mark-blue.PNG" : "~/Resources/Images/check-mark.PNG" : bool.Parse(DataBinder.Eval(e.Row.DataItem, "IA_prueba").ToString()) ? "~/Resources/Images/check-mark-empty.PNG" : "";
                // The image is hidden whenever X_prueba is false, which also covers the empty-URL
                // case above.
                ImAplicaPrueba.Visible = bool.Parse(DataBinder.Eval(e.Row.DataItem, "IA_prueba").ToString());
                // The click passes seven pipe-separated fields in the order HdnParameters is read:
                // the test value, process id, three ids (tmn, gdn, bta), test id and code.
                // Returning false stops the image click from doing anything further. The trailing
                // code, P3 here, matches the AbreviaturaPrueba member that RowCreated checks for
                // this test's header cell.
                ImAplicaPrueba.Attributes.Add("onclick", "ChangeImages(this,'" + DataBinder.Eval(e.Row.DataItem, "IA").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_persona_proceso").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_tmn").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_gdn").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_bta").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "IA_TESTID").ToString() + "|P3'); ShowEnglishReport(); return false;");

                // The other tests repeat the same three steps with their own prefix and code: TMN
                // P6, BTA P5, GDN P2, CLE P1, VPSW P4, MMPI P7, VALL P8, RAV P9, CP P10, BAR P11,
                // LIFO P12, PPV P13, CPShort P14 and WON P15.
                ImAplicaPruebaTMN.ImageUrl = bool.Parse(DataBinder.Eval(e.Row.DataItem, "TMN_reporte").ToString()) ? bool.Parse(DataBinder.Eval(e.Row.DataItem, "TMN_RET").ToString()) ? "~/Resources/Images/check-mark-blue.PNG" : "~/Resources/Images/check-mark.PNG" : bool.Parse(DataBinder.Eval(e.Row.DataItem, "TMN_prueba").ToString()) ? "~/Resources/Images/check-mark-empty.PNG" : "";
                ImAplicaPruebaTMN.Visible = bool.Parse(DataBinder.Eval(e.Row.DataItem, "TMN_prueba").ToString());
                ImAplicaPruebaTMN.Attributes.Add("onclick", "ChangeImages(this,'" + DataBinder.Eval(e.Row.DataItem, "TMN").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_persona_proceso").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_tmn").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_gdn").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_bta").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "TMN_TESTID").ToString() + "|P6');  ShowEnglishReport(); return false;");

                ImAplicaPruebaBTA.ImageUrl = bool.Parse(DataBinder.Eval(e.Row.DataItem, "BTA_reporte").ToString()) ? bool.Parse(DataBinder.Eval(e.Row.DataItem, "BTA_RET").ToString()) ? "~/Resources/Images/check-mark-blue.PNG" : "~/Resources/Images/check-mark.PNG" : bool.Parse(DataBinder.Eval(e.Row.DataItem, "BTA_prueba").ToString()) ? "~/Resources/Images/check-mark-empty.PNG" : "";
                ImAplicaPruebaBTA.Visible = bool.Parse(DataBinder.Eval(e.Row.DataItem, "BTA_prueba").ToString());
                ImAplicaPruebaBTA.Attributes.Add("onclick", "ChangeImages(this,'" + DataBinder.Eval(e.Row.DataItem, "BTA").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_persona_proceso").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_tmn").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_gdn").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_bta").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "BTA_TESTID").ToString() + "|P5'); ShowEnglishReport(); return false;");
                ImAplicaPruebaGDN.ImageUrl = bool.Parse(DataBinder.Eval(e.Row.DataItem, "GDN_reporte").ToString()) ? bool.Parse(DataBinder.Eval(e.Row.DataItem, "GDN_RET").ToString()) ? "~/Resources/Images/check-mark-blue.PNG" : "~/Resources/Images/check-mark.PNG" : bool.Parse(DataBinder.Eval(e.Row.DataItem, "GDN_prueba").ToString()) ? "~/Resources/Images/check-mark-empty.PNG" : "";
                ImAplicaPruebaGDN.Visible = bool.Parse(DataBinder.Eval(e.Row.DataItem, "GDN_prueba").ToString());
                ImAplicaPruebaGDN.Attributes.Add("onclick", "ChangeImages(this,'" + DataBinder.Eval(e.Row.DataItem, "GDN").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_persona_proceso").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_tmn").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_gdn").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_bta").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "GDN_TESTID").ToString() + "|P2'); ShowEnglishReport(); return false;");
                ImAplicaPruebaCLE.ImageUrl = bool.Parse(DataBinder.Eval(e.Row.DataItem, "CLE_reporte").ToString()) ? bool.Parse(DataBinder.Eval(e.Row.DataItem, "CLE_RET").ToString()) ? "~/Resources/Images/check-mark-blue.PNG" : "~/Resources/Images/check-mark.PNG" : bool.Parse(DataBinder.Eval(e.Row.DataItem, "CLE_prueba").ToString()) ? "~/Resources/Images/check-mark-empty.PNG" : "";
                ImAplicaPruebaCLE.Visible = bool.Parse(DataBinder.Eval(e.Row.DataItem, "CLE_prueba").ToString());
                ImAplicaPruebaCLE.Attributes.Add("onclick", "ChangeImages(this,'" + DataBinder.Eval(e.Row.DataItem, "CLE").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_persona_proceso").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_tmn").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_gdn").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_bta").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "CLE_TESTID").ToString() + "|P1'); ShowEnglishReport(); return false;");
                ImAplicaPruebaVPSW.ImageUrl = bool.Parse(DataBinder.Eval(e.Row.DataItem, "VPSW_reporte").ToString()) ? bool.Parse(DataBinder.Eval(e.Row.DataItem, "VPSW_RET").ToString()) ? "~/Resources/Images/check-mark-blue.PNG" : "~/Resources/Images/check-mark.PNG" : bool.Parse(DataBinder.Eval(e.Row.DataItem, "VPSW_prueba").ToString()) ? "~/Resources/Images/check-mark-empty.PNG" : "";
                ImAplicaPruebaVPSW.Visible = bool.Parse(DataBinder.Eval(e.Row.DataItem, "VPSW_prueba").ToString());
                ImAplicaPruebaVPSW.Attributes.Add("onclick", "ChangeImages(this,'" + DataBinder.Eval(e.Row.DataItem, "VPSW").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_persona_proceso").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_tmn").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_gdn").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_bta").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "VPSW_TESTID").ToString() + "|P4'); ShowEnglishReport(); return false;");
                ImAplicaPruebaIPM.ImageUrl = bool.Parse(DataBinder.Eval(e.Row.DataItem, "MMPI_reporte").ToString()) ? bool.Parse(DataBinder.Eval(e.Row.DataItem, "MMPI_RET").ToString()) ? "~/Resources/Images/check-mark-blue.PNG" : "~/Resources/Images/check-mark.PNG" : bool.Parse(DataBinder.Eval(e.Row.DataItem, "MMPI_prueba").ToString()) ? "~/Resources/Images/check-mark-empty.PNG" : "";
                ImAplicaPruebaIPM.Visible = bool.Parse(DataBinder.Eval(e.Row.DataItem, "MMPI_prueba").ToString());
                ImAplicaPruebaIPM.Attributes.Add("onclick", "ChangeImages(this,'" + DataBinder.Eval(e.Row.DataItem, "MMPI").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_persona_proceso").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_tmn").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_gdn").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_bta").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "MMPI_TESTID").ToString() + "|P7'); ShowEnglishReport(); return false;");
                ImAplicaPruebaVALL.ImageUrl = bool.Parse(DataBinder.Eval(e.Row.DataItem, "VALL_reporte").ToString()) ? bool.Parse(DataBinder.Eval(e.Row.DataItem, "VALL_RET").ToString()) ? "~/Resources/Images/check-mark-blue.PNG" : "~/Resources/Images/check-mark.PNG" : bool.Parse(DataBinder.Eval(e.Row.DataItem, "VALL_prueba").ToString()) ? "~/Resources/Images/check-mark-empty.PNG" : "";
                ImAplicaPruebaVALL.Visible = bool.Parse(DataBinder.Eval(e.Row.DataItem, "VALL_prueba").ToString());
                ImAplicaPruebaVALL.Attributes.Add("onclick", "ChangeImages(this,'" + DataBinder.Eval(e.Row.DataItem, "VALL").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_persona_proceso").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_tmn").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_gdn").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_bta").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "VALL_TESTID").ToString() + "|P8'); ShowEnglishReport(); return false;");
                ImAplicaPruebaRAV.ImageUrl = bool.Parse(DataBinder.Eval(e.Row.DataItem, "RAV_reporte").ToString()) ? bool.Parse(DataBinder.Eval(e.Row.DataItem, "RAV_RET").ToString()) ? "~/Resources/Images/check-mark-blue.PNG" : "~/Resources/Images/check-mark.PNG" : bool.Parse(DataBinder.Eval(e.Row.DataItem, "RAV_prueba").ToString()) ? "~/Resources/Images/check-mark-empty.PNG" : "";
                ImAplicaPruebaRAV.Visible = bool.Parse(DataBinder.Eval(e.Row.DataItem, "RAV_prueba").ToString());
                ImAplicaPruebaRAV.Attributes.Add("onclick", "ChangeImages(this,'" + DataBinder.Eval(e.Row.DataItem, "RAV").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_persona_proceso").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_tmn").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_gdn").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_bta").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "RAV_TESTID").ToString() + "|P9'); ShowEnglishReport(); return false;");
                ImAplicaPruebaCP.ImageUrl = bool.Parse(DataBinder.Eval(e.Row.DataItem, "CP_reporte").ToString()) ? bool.Parse(DataBinder.Eval(e.Row.DataItem, "CP_RET").ToString()) ? "~/Resources/Images/check-mark-blue.PNG" : "~/Resources/Images/check-mark.PNG" : bool.Parse(DataBinder.Eval(e.Row.DataItem, "CP_prueba").ToString()) ? "~/Resources/Images/check-mark-empty.PNG" : "";
                ImAplicaPruebaCP.Visible = bool.Parse(DataBinder.Eval(e.Row.DataItem, "CP_prueba").ToString());
                ImAplicaPruebaCP.Attributes.Add("onclick", "ChangeImages(this,'" + DataBinder.Eval(e.Row.DataItem, "CP").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_persona_proceso").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_tmn").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_gdn").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_bta").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "CP_TESTID").ToString() + "|P10'); ShowEnglishReport(); return false;");
                ImAplicaPruebaBAR.ImageUrl = bool.Parse(DataBinder.Eval(e.Row.DataItem, "BAR_reporte").ToString()) ? bool.Parse(DataBinder.Eval(e.Row.DataItem, "BAR_RET").ToString()) ? "~/Resources/Images/check-mark-blue.PNG" : "~/Resources/Images/check-mark.PNG" : bool.Parse(DataBinder.Eval(e.Row.DataItem, "BAR_prueba").ToString()) ? "~/Resources/Images/check-mark-empty.PNG" : "";
                ImAplicaPruebaBAR.Visible = bool.Parse(DataBinder.Eval(e.Row.DataItem, "BAR_prueba").ToString());
                ImAplicaPruebaBAR.Attributes.Add("onclick", "ChangeImages(this,'" + DataBinder.Eval(e.Row.DataItem, "BAR").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_persona_proceso").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_tmn").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_gdn").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_bta").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "BAR_TESTID").ToString() + "|P11'); ShowEnglishReport(); return false;"); ;
                ImAplicaPruebaLIFO.ImageUrl = bool.Parse(DataBinder.Eval(e.Row.DataItem, "LIFO_reporte").ToString()) ? bool.Parse(DataBinder.Eval(e.Row.DataItem, "LIFO_RET").ToString()) ? "~/Resources/Images/check-mark-blue.PNG" : "~/Resources/Images/check-mark.PNG" : bool.Parse(DataBinder.Eval(e.Row.DataItem, "LIFO_prueba").ToString()) ? "~/Resources/Images/check-mark-empty.PNG" : "";
                ImAplicaPruebaLIFO.Visible = bool.Parse(DataBinder.Eval(e.Row.DataItem, "LIFO_prueba").ToString());
                ImAplicaPruebaLIFO.Attributes.Add("onclick", "ChangeImages(this,'" + DataBinder.Eval(e.Row.DataItem, "LIFO").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_persona_proceso").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_tmn").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_gdn").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_bta").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "LIFO_TESTID").ToString() + "|P12'); ShowEnglishReport(); return false;"); ;
                ImAplicaPruebaPPV.ImageUrl = bool.Parse(DataBinder.Eval(e.Row.DataItem, "PPV_reporte").ToString()) ? bool.Parse(DataBinder.Eval(e.Row.DataItem, "PPV_RET").ToString()) ? "~/Resources/Images/check-mark-blue.PNG" : "~/Resources/Images/check-mark.PNG" : bool.Parse(DataBinder.Eval(e.Row.DataItem, "PPV_prueba").ToString()) ? "~/Resources/Images/check-mark-empty.PNG" : "";
                ImAplicaPruebaPPV.Visible = bool.Parse(DataBinder.Eval(e.Row.DataItem, "PPV_prueba").ToString());
                ImAplicaPruebaPPV.Attributes.Add("onclick", "ChangeImages(this,'" + DataBinder.Eval(e.Row.DataItem, "PPV").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_persona_proceso").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_tmn").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_gdn").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_bta").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "PPV_TESTID").ToString() + "|P13'); ShowEnglishReport(); return false;");

                ImAplicaPruebaCPShort.ImageUrl = bool.Parse(DataBinder.Eval(e.Row.DataItem, "CPShort_reporte").ToString()) ? bool.Parse(DataBinder.Eval(e.Row.DataItem, "CPShort_RET").ToString()) ? "~/Resources/Images/check-mark-blue.PNG" : "~/Resources/Images/check-mark.PNG" : bool.Parse(DataBinder.Eval(e.Row.DataItem, "CPShort_prueba").ToString()) ? "~/Resources/Images/check-mark-empty.PNG" : "";
                ImAplicaPruebaCPShort.Visible = bool.Parse(DataBinder.Eval(e.Row.DataItem, "CPShort_prueba").ToString());
                ImAplicaPruebaCPShort.Attributes.Add("onclick", "ChangeImages(this,'" + DataBinder.Eval(e.Row.DataItem, "CPShort").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_persona_proceso").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_tmn").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_gdn").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_bta").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "CPShort_TESTID").ToString() + "|P14'); ShowEnglishReport(); return false;");
                ImAplicaPruebaWON.ImageUrl = bool.Parse(DataBinder.Eval(e.Row.DataItem, "WON_reporte").ToString()) ? bool.Parse(DataBinder.Eval(e.Row.DataItem, "WON_RET").ToString()) ? "~/Resources/Images/check-mark-blue.PNG" : "~/Resources/Images/check-mark.PNG" : bool.Parse(DataBinder.Eval(e.Row.DataItem, "WON_prueba").ToString()) ? "~/Resources/Images/check-mark-empty.PNG" : "";
                ImAplicaPruebaWON.Visible = bool.Parse(DataBinder.Eval(e.Row.DataItem, "WON_prueba").ToString());
                ImAplicaPruebaWON.Attributes.Add("onclick", "ChangeImages(this,'" + DataBinder.Eval(e.Row.DataItem, "WON").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_persona_proceso").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_tmn").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_gdn").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_bta").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "WON_TESTID").ToString() + "|P15'); ShowEnglishReport(); return false;");

                // The comparison image has only two states, plain when COMP_reporte is true and
                // empty otherwise, and its visibility is not changed here.
                ImAplicaPruebaCOMP.ImageUrl = bool.Parse(DataBinder.Eval(e.Row.DataItem, "COMP_reporte").ToString()) ? "~/Resources/Images/check-mark.PNG" : "~/Resources/Images/check-mark-empty.PNG";
                // Sends -1 as both the test value and the test id and COMPI as the code, the same
                // command name Report_RowCommand handles, and does not call ShowEnglishReport.
                ImAplicaPruebaCOMP.Attributes.Add("onclick", "ChangeImages(this,'-1|" + DataBinder.Eval(e.Row.DataItem, "id_persona_proceso").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_tmn").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_gdn").ToString() + "|" + DataBinder.Eval(e.Row.DataItem, "id_baremo_bta").ToString() + "|-1|COMPI'); return false;");
                // Highlights the row whose process id equals AffectedPersonProcessID; a value of
                // 0, the result of an empty field, disables the check.
                if (AffectedPersonProcessID > 0)
                {
                    // DataBinder.Eval returns the boxed value, so this unboxing cast needs an
                    // Int32 column and throws InvalidCastException for other numeric types.
                    var iPersonProcessID = (int)DataBinder.Eval(e.Row.DataItem, "id_persona_proceso");
                    if (AffectedPersonProcessID == iPersonProcessID)
                        e.Row.BackColor = Color.FromName("#F6F39D");
                }
            }
        }

        /// <summary>
        /// Adds a second header row above the grid's own header. It holds one cell per active
        /// ungrouped column and one spanning cell per enabled group (psychometrics, competences,
        /// interview), each with a nested two-row table: the group title over one sub-header per
        /// active code. Cells are appended in the enum's column order, so their count and order
        /// must match the visible grid columns for the headers to line up.
        /// </summary>
        protected void DTGPersonHistData_RowCreated(object sender, GridViewRowEventArgs e)
        {
            // Only the header row triggers this, and it reads UserColumnsSource, so the session
            // table must be present here as well.
            if (e.Row.RowType == DataControlRowType.Header)
            {
                // The sender is the grid itself, used at the end to reach its inner table.
                var gridView = (GridView)sender;
                var gvr = new GridViewRow(0, 0, DataControlRowType.Header, DataControlRowState.Insert);

                // Each ungrouped cell is added only when its code has an active row, mirroring the
                // visibility ShowUserColumns gives indexes 0 to 5.
                if (UserColumnsSource.Select("codigo = 'FR' AND bit_activo = 1").Length > 0)
                {
                    var cell = new TableCell();
                    cell.Text = "";
                    cell.Text = "F. Registro";
                    cell.ToolTip = "Fecha de Registro de la Persona en el Proceso asociado";
                    cell.BackColor = Color.FromName("#709FCD");
                    gvr.Cells.Add(cell);
                }

                if (UserColumnsSource.Select("codigo = 'E' AND bit_activo = 1").Length > 0)
                {
                    var cell = new TableCell();
                    cell.Text = "";
                    cell.Text = "Edad";
                    cell.ToolTip = "Edad de la Persona en el Proceso asociado";
                    cell.BackColor = Color.FromName("#709FCD");
                    gvr.Cells.Add(cell);
                }

                if (UserColumnsSource.Select("codigo = 'P' AND bit_activo = 1").Length > 0)
                {
                    var cell = new TableCell();
                    cell.Text = "";
                    cell.Text = "Puesto";
                    cell.ToolTip = "Nombre del Puesto con el que se evaluó a la Persona";
                    cell.BackColor = Color.FromName("#709FCD");
                    gvr.Cells.Add(cell);
                }

                if (UserColumnsSource.Select("codigo = 'VE' AND bit_activo = 1").Length > 0)
                {
                    var cell = new TableCell();
                    cell.Text = "";
                    cell.Text = "Vacante / Evento";
                    cell.ToolTip = "Nombre del Evento o Vacante donde se clasificó a la Persona";
                    cell.BackColor = Color.FromName("#709FCD");
                    gvr.Cells.Add(cell);
                }

                if (UserColumnsSource.Select("codigo = 'EA' AND bit_activo = 1").Length > 0)
                {
                    var cell = new TableCell();
                    cell.Text = "";
                    cell.Text = "Estatus Persona";
                    cell.ToolTip = "Estatus actual de la Persona.";
                    cell.BackColor = Color.FromName("#709FCD");
                    gvr.Cells.Add(cell);
                }

                // EPR is added right after EA, matching its enum index 5, even though
                // ShowUserColumns handles it last.
                if (UserColumnsSource.Select("codigo = 'EPR' AND bit_activo = 1").Length > 0)
                {
                    var cell = new TableCell();
                    cell.Text = "";
                    cell.Text = "Estatus Proceso";
                    cell.ToolTip = "Estatus actual de la Proceso.";
                    cell.BackColor = Color.FromName("#709FCD");
                    gvr.Cells.Add(cell);
                }

                // The group is built only with psychometrics enabled, matching ShowUserColumns,
                // which hides these columns otherwise.
                if (((BasePage)this.Page).ShowPsychometrics)
                {
                    // iCount is the number of matching rows; for example, RP and CP active gives
                    // 2, so the title cell and the outer cell each span two grid columns. Because
                    // rows are counted, a code with two active rows adds two to the span.
                    var iCount = UserColumnsSource.Select("(codigo = 'RP' AND bit_activo = 1) OR (codigo = 'EP' AND bit_activo = 1) OR (codigo = 'CP' AND bit_activo = 1) OR (codigo = 'CLP' AND bit_activo = 1) OR (codigo = 'RIP' AND bit_activo = 1)").Length;

                    // With no active code in the group, no cell is added at all.
                    if (iCount > 0)
                    {
                        // The nested table fills the outer cell, with zero padding and spacing, so
                        // its sub-headers sit directly over the grid columns.
                        var oTable = new Table();

                        oTable.Width = Unit.Percentage(100);
                        oTable.CellPadding = 0;
                        oTable.CellSpacing = 0;
                        oTable.BackColor = Color.Transparent;

                        var tableRow = new TableRow();

                        var tableCell = new TableCell();
                        tableCell.Text = "Psicometría";
                        // The title spans every sub-header placed in the nested table's second
                        // row.
                        tableCell.ColumnSpan = iCount;
                        tableCell.Attributes.Add("style", "padding: 2px;");
                        tableCell.HorizontalAlign = HorizontalAlign.Center;
                        tableCell.BackColor = Color.FromName("#709FCD");
                        tableRow.Cells.Add(tableCell);

                        oTable.Rows.Add(tableRow);

                        tableRow = new TableRow();

                        // Sub-headers are added only for active codes, in the order of grid
                        // columns RP to RIP (indexes 6 to 10).
                        if (UserColumnsSource.Select("codigo = 'RP' AND bit_activo = 1").Length > 0)
                        {
                            tableCell = new TableCell();
                            tableCell.Text = "%Rend.";
                            tableCell.Width = Unit.Pixel(47);
                            tableCell.BackColor = Color.FromName("#709FCD");
                            tableCell.HorizontalAlign = HorizontalAlign.Center;
                            tableCell.Attributes.Add("style", "border-right: solid 1px #E0DFE3; border-top: solid 1px #E0DFE3; padding: 2px;");
                            tableCell.ToolTip = "Rendimiento de Psicometría";
                            tableRow.Cells.Add(tableCell);
                        }

                        if (UserColumnsSource.Select("codigo = 'EP' AND bit_activo = 1").Length > 0)
                        {
                            tableCell = new TableCell();
                            tableCell.Text = "%Excd.";
                            tableCell.Width = Unit.Pixel(47);
                            tableCell.BackColor = Color.FromName("#709FCD");
                            tableCell.HorizontalAlign = HorizontalAlign.Center;
                            tableCell.Attributes.Add("style", "border-right: solid 1px #E0DFE3; border-top: solid 1px #E0DFE3; padding: 2px;");
                            tableCell.ToolTip = "Excedente de Psicometría";
                            tableRow.Cells.Add(tableCell);
                        }

                        if (UserColumnsSource.Select("codigo = 'CP' AND bit_activo = 1").Length > 0)
                        {
                            tableCell = new TableCell();
                            tableCell.Text = "Color";
                            tableCell.Width = Unit.Pixel(67);
                            tableCell.BackColor = Color.FromName("#709FCD");
                            tableCell.HorizontalAlign = HorizontalAlign.Center;
                            tableCell.Attributes.Add("style", "border-right: solid 1px #E0DFE3; border-top: solid 1px #E0DFE3; padding: 2px;");
                            tableCell.ToolTip = "Color de Psicometría";
                            tableRow.Cells.Add(tableCell);
                        }

                        if (UserColumnsSource.Select("codigo = 'CLP' AND bit_activo = 1").Length > 0)
                        {
                            tableCell = new TableCell();
                            tableCell.Text = "Clasif.";
                            tableCell.Width = Unit.Pixel(98);
                            tableCell.BackColor = Color.FromName("#709FCD");
                            tableCell.HorizontalAlign = HorizontalAlign.Center;
                            tableCell.Attributes.Add("style", "border-right: solid 1px #E0DFE3; border-top: solid 1px #E0DFE3; padding: 2px;");
                            tableCell.ToolTip = "Clasificación de Psicometría";
                            tableRow.Cells.Add(tableCell);
                        }

                        if (UserColumnsSource.Select("codigo = 'RIP' AND bit_activo = 1").Length > 0)
                        {
                            tableCell = new TableCell();
                            tableCell.Text = "Reporte";
                            tableCell.Width = Unit.Pixel(58);
                            tableCell.BackColor = Color.FromName("#709FCD");
                            tableCell.HorizontalAlign = HorizontalAlign.Center;
                            // The last sub-header of each group has no right border, unlike the
                            // ones before it.
                            tableCell.Attributes.Add("style", "border-top: solid 1px #E0DFE3; padding: 2px;");
                            tableCell.ToolTip = "Reporte Integral de Psicometría";
                            tableRow.Cells.Add(tableCell);
                        }

                        oTable.Rows.Add(tableRow);

                        // The outer cell holds the nested table and spans iCount grid columns; of
                        // the two background assignments, the second (#507CD1) takes effect.
                        var cell = new TableCell();
                        cell.ColumnSpan = iCount;
                        cell.BackColor = Color.FromName("#709FCD");
                        cell.BackColor = Color.FromName("#507CD1");
                        cell.Controls.Add(oTable);
                        gvr.Cells.Add(cell);
                    }
                }
                // The competence group works the same way over six codes, RC to REC (indexes 11 to
                // 16), including IDS.
                if (((BasePage)this.Page).ShowCompetences)
                {
                    // With all six codes active, iCount is 6 and the group spans six grid columns.
                    var iCount = UserColumnsSource.Select("(codigo = 'RC' AND bit_activo = 1) OR (codigo = 'EC' AND bit_activo = 1) OR (codigo = 'CC' AND bit_activo = 1) OR (codigo = 'CLC' AND bit_activo = 1) OR (codigo = 'REC' AND bit_activo = 1) OR (codigo = 'IDS' AND bit_activo = 1)").Length;

                    if (iCount > 0)
                    {
                        var oTable = new Table();

                        oTable.Width = Unit.Percentage(100);
                        oTable.CellPadding = 0;
                        oTable.CellSpacing = 0;
                        oTable.BackColor = Color.Transparent;

                        var tableRow = new TableRow();

                        var tableCell = new TableCell();
                        tableCell.Text = "Competencias";
                        tableCell.ColumnSpan = iCount;
                        tableCell.Attributes.Add("style", "padding: 2px;");
                        tableCell.HorizontalAlign = HorizontalAlign.Center;
                        tableCell.BackColor = Color.FromName("#709FCD");
                        tableRow.Cells.Add(tableCell);

                        oTable.Rows.Add(tableRow);

                        tableRow = new TableRow();

                        if (UserColumnsSource.Select("codigo = 'RC' AND bit_activo = 1").Length > 0)
                        {
                            tableCell = new TableCell();
                            tableCell.Text = "%Rend.";
                            tableCell.Width = Unit.Pixel(47);
                            tableCell.BackColor = Color.FromName("#709FCD");
                            tableCell.HorizontalAlign = HorizontalAlign.Center;
                            tableCell.Attributes.Add("style", "border-right: solid 1px #E0DFE3; border-top: solid 1px #E0DFE3; padding: 2px;");
                            tableCell.ToolTip = "Rendimiento de Competencias";
                            tableRow.Cells.Add(tableCell);
                        }

                        if (UserColumnsSource.Select("codigo = 'EC' AND bit_activo = 1").Length > 0)
                        {
                            tableCell = new TableCell();
                            tableCell.Text = "%Excd.";
                            tableCell.Width = Unit.Pixel(47);
                            tableCell.BackColor = Color.FromName("#709FCD");
                            tableCell.HorizontalAlign = HorizontalAlign.Center;
                            tableCell.Attributes.Add("style", "border-right: solid 1px #E0DFE3; border-top: solid 1px #E0DFE3; padding: 2px;");
                            tableCell.ToolTip = "Excedente de Competencias";
                            tableRow.Cells.Add(tableCell);
                        }

                        if (UserColumnsSource.Select("codigo = 'CC' AND bit_activo = 1").Length > 0)
                        {
                            tableCell = new TableCell();
                            tableCell.Text = "Color";
                            tableCell.Width = Unit.Pixel(67);
                            tableCell.BackColor = Color.FromName("#709FCD");
                            tableCell.HorizontalAlign = HorizontalAlign.Center;
                            tableCell.Attributes.Add("style", "border-right: solid 1px #E0DFE3; border-top: solid 1px #E0DFE3; padding: 2px;");
                            tableCell.ToolTip = "Color de Competencias";
                            tableRow.Cells.Add(tableCell);
                        }

                        if (UserColumnsSource.Select("codigo = 'CLC' AND bit_activo = 1").Length > 0)
                        {
                            tableCell = new TableCell();
                            tableCell.Text = "Clasif.";
                            tableCell.Width = Unit.Pixel(98);
                            tableCell.BackColor = Color.FromName("#709FCD");
                            tableCell.HorizontalAlign = HorizontalAlign.Center;
                            tableCell.Attributes.Add("style", "border-right: solid 1px #E0DFE3; border-top: solid 1px #E0DFE3; padding: 2px;");
                            tableCell.ToolTip = "Clasificación de Competencias";
                            tableRow.Cells.Add(tableCell);
                        }

                        if (UserColumnsSource.Select("codigo = 'IDS' AND bit_activo = 1").Length > 0)
                        {
                            tableCell = new TableCell();
                            tableCell.Text = "Solidez";
                            tableCell.Width = Unit.Pixel(58);
                            tableCell.BackColor = Color.FromName("#709FCD");
                            tableCell.HorizontalAlign = HorizontalAlign.Center;
                            tableCell.Attributes.Add("style", "border-right: solid 1px #E0DFE3; border-top: solid 1px #E0DFE3; padding: 2px;");
                            tableCell.ToolTip = "Solidez de Resultados de Competencias";
                            tableRow.Cells.Add(tableCell);
                        }

                        if (UserColumnsSource.Select("codigo = 'REC' AND bit_activo = 1").Length > 0)
                        {
                            tableCell = new TableCell();
                            tableCell.Text = "Reporte";
                            tableCell.Width = Unit.Pixel(58);
                            tableCell.BackColor = Color.FromName("#709FCD");
                            tableCell.HorizontalAlign = HorizontalAlign.Center;
                            tableCell.Attributes.Add("style", "border-top: solid 1px #E0DFE3; padding: 2px;");
                            tableCell.ToolTip = "Reporte de Competencias";
                            tableRow.Cells.Add(tableCell);
                        }

                        oTable.Rows.Add(tableRow);

                        var cell = new TableCell();
                        cell.ColumnSpan = iCount;
                        cell.BackColor = Color.FromName("#709FCD");
                        cell.BackColor = Color.FromName("#507CD1");
                        cell.Controls.Add(oTable);
                        gvr.Cells.Add(cell);
                    }
                }

                // The interview group covers RE to REN (indexes 17 to 21) under the ShowInterview
                // switch.
                if (((BasePage)this.Page).ShowInterview)
                {
                    var iCount = UserColumnsSource.Select("(codigo = 'RE' AND bit_activo = 1) OR (codigo = 'EE' AND bit_activo = 1) OR (codigo = 'CE' AND bit_activo = 1) OR (codigo = 'CLE' AND bit_activo = 1) OR (codigo = 'REN' AND bit_activo = 1)").Length;

                    if (iCount > 0)
                    {
                        var oTable = new Table();

                        oTable.Width = Unit.Percentage(100);
                        oTable.CellPadding = 0;
                        oTable.CellSpacing = 0;
                        oTable.BackColor = Color.Transparent;

                        var tableRow = new TableRow();

                        var tableCell = new TableCell();
                        tableCell.Text = "Entrevista";
                        tableCell.ColumnSpan = iCount;
                        tableCell.Attributes.Add("style", "padding: 2px;");
                        tableCell.HorizontalAlign = HorizontalAlign.Center;
                        tableCell.BackColor = Color.FromName("#709FCD");
                        tableRow.Cells.Add(tableCell);

                        oTable.Rows.Add(tableRow);

                        tableRow = new TableRow();

                        if (UserColumnsSource.Select("codigo = 'RE' AND bit_activo = 1").Length > 0)
                        {
                            tableCell = new TableCell();
                            tableCell.Text = "%Rend.";
                            tableCell.Width = Unit.Pixel(47);
                            tableCell.BackColor = Color.FromName("#709FCD");
                            tableCell.HorizontalAlign = HorizontalAlign.Center;
                            tableCell.Attributes.Add("style", "border-right: solid 1px #E0DFE3; border-top: solid 1px #E0DFE3; padding: 2px;");
                            tableCell.ToolTip = "Rendimiento de Entrevista";
                            tableRow.Cells.Add(tableCell);
                        }

                        if (UserColumnsSource.Select("codigo = 'EE' AND bit_activo = 1").Length > 0)
                        {
                            tableCell = new TableCell();
                            tableCell.Text = "%Excd.";
                            tableCell.Width = Unit.Pixel(47);
                            tableCell.BackColor = Color.FromName("#709FCD");
                            tableCell.HorizontalAlign = HorizontalAlign.Center;
                            tableCell.Attributes.Add("style", "border-right: solid 1px #E0DFE3; border-top: solid 1px #E0DFE3; padding: 2px;");
                            tableCell.ToolTip = "Excedente de Entrevista";
                            tableRow.Cells.Add(tableCell);
                        }

                        if (UserColumnsSource.Select("codigo = 'CE' AND bit_activo = 1").Length > 0)
                        {
                            tableCell = new TableCell();
                            tableCell.Text = "Color";
                            tableCell.Width = Unit.Pixel(67);
                            tableCell.BackColor = Color.FromName("#709FCD");
                            tableCell.HorizontalAlign = HorizontalAlign.Center;
                            tableCell.Attributes.Add("style", "border-right: solid 1px #E0DFE3; border-top: solid 1px #E0DFE3; padding: 2px;");
                            tableCell.ToolTip = "Color de Entrevista";
                            tableRow.Cells.Add(tableCell);
                        }

                        if (UserColumnsSource.Select("codigo = 'CLE' AND bit_activo = 1").Length > 0)
                        {
                            tableCell = new TableCell();
                            tableCell.Text = "Clasif.";
                            tableCell.Width = Unit.Pixel(98);
                            tableCell.BackColor = Color.FromName("#709FCD");
                            tableCell.HorizontalAlign = HorizontalAlign.Center;
                            tableCell.Attributes.Add("style", "border-right: solid 1px #E0DFE3; border-top: solid 1px #E0DFE3; padding: 2px;");
                            tableCell.ToolTip = "Clasificación de Entrevista";
                            tableRow.Cells.Add(tableCell);
                        }

                        if (UserColumnsSource.Select("codigo = 'REN' AND bit_activo = 1").Length > 0)
                        {
                            tableCell = new TableCell();
                            tableCell.Text = "Reporte";
                            tableCell.Width = Unit.Pixel(58);
                            tableCell.BackColor = Color.FromName("#709FCD");
                            tableCell.HorizontalAlign = HorizontalAlign.Center;
                            tableCell.Attributes.Add("style", "border-top: solid 1px #E0DFE3; padding: 2px;");
                            tableCell.ToolTip = "Reporte de Entrevista";
                            tableRow.Cells.Add(tableCell);
                        }

                        oTable.Rows.Add(tableRow);

                        var cell = new TableCell();
                        cell.ColumnSpan = iCount;
                        cell.BackColor = Color.FromName("#709FCD");
                        cell.BackColor = Color.FromName("#507CD1");
                        cell.Controls.Add(oTable);
                        gvr.Cells.Add(cell);
                    }
                }

                // Per-test header cells need both psychometrics and an active PP row; if either is
                // off, none is added.
                if (((BasePage)this.Page).ShowPsychometrics)
                {
                    if (UserColumnsSource.Select("codigo = 'PP' AND bit_activo = 1").Length > 0)
                    {
                        // Each cell depends on its module being among CurrentModules' values.
                        // Cells are added in the order P3, P6, P5, P2, P1, P4, then P7 to P15,
                        // which must follow the order of the visible per-test grid columns.
                        if (CurrentModules.ContainsValue(AbreviaturaPrueba.P3.ToString()))
                        {
                            var cell = new TableCell();
                            cell.Text = "IA";
                            cell.ToolTip = "Inteligencia Abstracta";
                            cell.BackColor = Color.FromName("#709FCD");
                            gvr.Cells.Add(cell);
                        }

                        if (CurrentModules.ContainsValue(AbreviaturaPrueba.P6.ToString()))
                        {
                            var cell = new TableCell();
                            cell.Text = "TMN";
                            cell.ToolTip = "Inteligencia Terman";
                            cell.BackColor = Color.FromName("#709FCD");
                            gvr.Cells.Add(cell);
                        }
                        if (CurrentModules.ContainsValue(AbreviaturaPrueba.P5.ToString()))
                        {
                            var cell = new TableCell();
                            cell.Text = "BTA";
                            cell.ToolTip = "Inteligencia Beta";
                            cell.BackColor = Color.FromName("#709FCD");
                            gvr.Cells.Add(cell);
                        }
                        if (CurrentModules.ContainsValue(AbreviaturaPrueba.P2.ToString()))
                        {
                            var cell = new TableCell();
                            cell.Text = "GDN";
                            cell.ToolTip = "Personalidad Gordon";
                            cell.BackColor = Color.FromName("#709FCD");
                            gvr.Cells.Add(cell);
                        }
                        if (CurrentModules.ContainsValue(AbreviaturaPrueba.P1.ToString()))
                        {
                            var cell = new TableCell();
                            cell.Text = "CLE";
                            cell.ToolTip = "Comportamiento Cleaver";
                            cell.BackColor = Color.FromName("#709FCD");
                            gvr.Cells.Add(cell);
                        }
                        if (CurrentModules.ContainsValue(AbreviaturaPrueba.P4.ToString()))
                        {
                            var cell = new TableCell();
                            cell.Text = "VPSW";
                            cell.ToolTip = "Valores DORBETRA";
                            cell.BackColor = Color.FromName("#709FCD");
                            gvr.Cells.Add(cell);
                        }
                        if (CurrentModules.ContainsValue(AbreviaturaPrueba.P7.ToString()))
                        {
                            var cell = new TableCell();
                            cell.Text = "IPM";
                            cell.ToolTip = "Personalidad IPM";
                            cell.BackColor = Color.FromName("#709FCD");
                            gvr.Cells.Add(cell);
                        }
                        if (CurrentModules.ContainsValue(AbreviaturaPrueba.P8.ToString()))
                        {
                            var cell = new TableCell();
                            cell.Text = "VALL";
                            cell.ToolTip = "Valores Allport";
                            cell.BackColor = Color.FromName("#709FCD");
                            gvr.Cells.Add(cell);
                        }
                        if (CurrentModules.ContainsValue(AbreviaturaPrueba.P9.ToString()))
                        {
                            var cell = new TableCell();
                            cell.Text = "RAV";
                            cell.ToolTip = "Inteligencia Raven";
                            cell.BackColor = Color.FromName("#709FCD");
                            gvr.Cells.Add(cell);
                        }
                        if (CurrentModules.ContainsValue(AbreviaturaPrueba.P10.ToString()))
                        {
                            var cell = new TableCell();
                            cell.Text = "CP";
                            cell.ToolTip = "Personalidad CP";
                            cell.BackColor = Color.FromName("#709FCD");
                            gvr.Cells.Add(cell);
                        }
                        if (CurrentModules.ContainsValue(AbreviaturaPrueba.P11.ToString()))
                        {
                            var cell = new TableCell();
                            cell.Text = "BAR";
                            cell.ToolTip = "Inteligencia Barsit";
                            cell.BackColor = Color.FromName("#709FCD");
                            gvr.Cells.Add(cell);
                        }
                        if (CurrentModules.ContainsValue(AbreviaturaPrueba.P12.ToString()))
                        {
                            var cell = new TableCell();
                            cell.Text = "LIFO";
                            cell.ToolTip = "Comportamiento LIFO";
                            cell.BackColor = Color.FromName("#709FCD");
                            // LIFO, PPV, CP(C) and WON header cells get a width of 30 (an int
                            // converts to a pixel Unit); the earlier test cells have no width set.
                            cell.Width = 30;
                            gvr.Cells.Add(cell);
                        }
                        if (CurrentModules.ContainsValue(AbreviaturaPrueba.P13.ToString()))
                        {
                            var cell = new TableCell();
                            cell.Text = "PPV";
                            cell.ToolTip = "Personalidad PPV";
                            cell.BackColor = Color.FromName("#709FCD");
                            cell.Width = 30;
                            gvr.Cells.Add(cell);
                        }
                        if (CurrentModules.ContainsValue(AbreviaturaPrueba.P14.ToString()))
                        {
                            var cell = new TableCell();
                            cell.Text = "CP(C)";
                            cell.ToolTip = "Personalidad CP Corto";
                            cell.BackColor = Color.FromName("#709FCD");
                            cell.Width = 30;
                            gvr.Cells.Add(cell);
                        }
                        if (CurrentModules.ContainsValue(AbreviaturaPrueba.P15.ToString()))
                        {
                            var cell = new TableCell();
                            cell.Text = "WON";
                            cell.ToolTip = "Inteligencia WON";
                            cell.BackColor = Color.FromName("#709FCD");
                            cell.Width = 30;
                            gvr.Cells.Add(cell);
                        }
                    }
                }
                // The comparative chart header appears under the same conditions as GRC in
                // ShowUserColumns: competences on, comparative mode on and REC active.
                if (((BasePage)this.Page).ShowCompetences && ShowCompetencesForComparative)
                {
                    if (UserColumnsSource.Select("codigo = 'REC' AND bit_activo = 1").Length > 0)
                    {
                        var cell = new TableCell();
                        cell.Text = "COMP";
                        cell.ToolTip = "Gráfica de Competencias";
                        cell.BackColor = Color.FromName("#709FCD");
                        gvr.Cells.Add(cell);
                    }
                }

                // White, bold, centered text applies to the whole added row.
                gvr.ForeColor = Color.White;
                gvr.CssClass = "bold";
                gvr.HorizontalAlign = HorizontalAlign.Center;
                // gridView.Controls[0] is the grid's inner table, so inserting at position 0
                // places this row above the standard header.
                gridView.Controls[0].Controls.AddAt(0, gvr);
            }
        }

        /// <summary>
        /// Binds the historical data.
        /// </summary>
        /// <param name="DtTrack">The dt track.</param>
        public void BindHistoricalData(DataTable DtTrack)
        {
            // Sets the source, applies the user column rules, then binds. DtTrack must not be
            // null, since its Rows are read after binding.
            this.DTGPersonHistData.DataSource = DtTrack;
            ShowUserColumns();
            this.DTGPersonHistData.DataBind();

            // Any row shows both the title and the report link, and an empty table hides both,
            // overriding what Page_Load set for imgVerReporte.
            if (DtTrack.Rows.Count > 0)
            {
                this.lblTitle.Visible = true;
                this.imgVerReporte.Visible = true;
            }
            else
            {
                this.lblTitle.Visible = false;
                this.imgVerReporte.Visible = false;
            }

            // Cleared on every bind, so no earlier path carries over to the new data.
            this.hdnCurrentImagePath.Value = string.Empty;
        }

        /// <summary>
        /// Gets the color from hex.
        /// </summary>
        /// <param name="HexColor">The hex color.</param>
        /// <returns>A System.Drawing.Color value.</returns>
        public Color GetColorFromHex(string HexColor)
        {
            // An empty string gives Transparent; otherwise "#" is prefixed, so "709FCD" becomes
            // #709FCD. Text that ColorTranslator.FromHtml cannot read throws.
            if (HexColor != "")
                return System.Drawing.ColorTranslator.FromHtml("#" + HexColor);
            else
                return Color.Transparent;
        }

        /// <summary>
        /// Shows the report.
        /// </summary>
        /// <param name="ShowLinkReport">The show link report.</param>
        public void ShowReport(bool ShowLinkReport)
        {
            // Has the same effect as the ShowLinkReport setter; a later BindHistoricalData call
            // can change it again.
            this.imgVerReporte.Visible = ShowLinkReport;
        }

        /// <summary>
        /// Views the report.
        /// </summary>
        /// <param name="ReportType">The report type.</param>
        /// <param name="PruebaID">The prueba ID.</param>
        public void ViewReport(string ReportType, int PruebaID, string formato)
        {
            // "integral" is matched in any letter case through ToLower. Any other type redirects
            // to the individual report using SelectedAbbreviation, PersonProcessID and ExamID from
            // HdnParameters, with no language parameter.
            if (ReportType.ToLower().Equals("integral"))
                Response.Redirect("~/Reportes/ghReporteIntegral.ashx?TR=" + "INT" + "&PP=" + this.PersonProcessID.ToString() + "&formato=" + formato);
            else
                Response.Redirect("~/Reportes/ghReportes.ashx?TR=" + HttpUtility.UrlEncode(SelectedAbbreviation) + "&PP=" + this.PersonProcessID.ToString() + "&IDE=" + this.ExamID.ToString() + "&formato=" + formato);
        }
        #endregion
        #region Properties

        /// <summary>
        /// Gets the exam ID.
        /// </summary>
        /// <value>A System.Int32 value.</value>
        public int ExamID
        {
            get
            {
                // Field 0 of HdnParameters; empty text gives 0, and non-numeric text throws
                // FormatException.
                if (this.HdnParameters.Value != "")
                    return int.Parse(this.HdnParameters.Value.Split('|')[0]);
                else
                    return 0;
            }
        }

        /// <summary>
        /// Gets the person process ID.
        /// </summary>
        /// <value>A System.Int32 value.</value>
        public int PersonProcessID
        {
            get
            {
                // Field 1, the same process id the row scripts place second.
                if (this.HdnParameters.Value != "")
                    return int.Parse(this.HdnParameters.Value.Split('|')[1]);
                else
                    return 0;
            }
        }

        /// <summary>
        /// Gets or sets the person ID.
        /// </summary>
        /// <value>A System.Int32 value.</value>
        public int PersonID
        {
            get
            {
                // Kept in its own hidden field, separate from HdnParameters; empty text gives 0,
                // and the setter stores the number as text.
                if (this.HdnPersonID.Value != "")
                    return int.Parse(this.HdnPersonID.Value);
                else
                    return 0;
            }
            set { this.HdnPersonID.Value = value.ToString(); }
        }

        /// <summary>
        /// Gets the tmn baremo ID.
        /// </summary>
        /// <value>A System.Int32 value.</value>
        public int TmnBaremoID
        {
            get
            {
                // Field 2 of HdnParameters.
                if (this.HdnParameters.Value != "")
                    return int.Parse(this.HdnParameters.Value.Split('|')[2]);
                else
                    return 0;
            }
        }

        /// <summary>
        /// Gets the bta baremo ID.
        /// </summary>
        /// <value>A System.Int32 value.</value>
        public int BtaBaremoID
        {
            get
            {
                // Field 4; the Gdn id sits before it in field 3, the order the row scripts write
                // them.
                if (this.HdnParameters.Value != "")
                    return int.Parse(this.HdnParameters.Value.Split('|')[4]);
                else
                    return 0;
            }
        }

        /// <summary>
        /// Gets the gdn baremo ID.
        /// </summary>
        /// <value>A System.Int32 value.</value>
        public int GdnBaremoID
        {
            get
            {
                // Field 3, between the Tmn id in field 2 and the Bta id in field 4.
                if (this.HdnParameters.Value != "")
                    return int.Parse(this.HdnParameters.Value.Split('|')[3]);
                else
                    return 0;
            }
        }

        /// <summary>
        /// Gets the prueba ID.
        /// </summary>
        /// <value>A System.Int32 value.</value>
        public int PruebaID
        {
            get
            {
                // Field 5, the test id written by the row scripts (-1 for the comparison image).
                if (this.HdnParameters.Value != "")
                    return int.Parse(this.HdnParameters.Value.Split('|')[5]);
                else
                    return 0;
            }
        }

        /// <summary>
        /// Gets the company ID.
        /// </summary>
        /// <value>A System.Int32 value.</value>
        public int CompanyID
        {
            get
            {
                // Read from the company configuration held by the hosting BasePage.
                return ((BasePage)this.Page).CurrentCompanyConfiguration.CompanyID;
            }
        }

        /// <summary>
        /// Gets a value Indicating whether show psicometria.
        /// </summary>
        /// <value>A System.Boolean value.</value>
        public bool ShowPsicometria
        {
            get
            {
                // The same switch ShowUserColumns and RowCreated use to gate psychometric columns.
                return ((BasePage)this.Page).ShowPsychometrics;
            }
        }

        /// <summary>
        /// Gets a value Indicating whether show competencias.
        /// </summary>
        /// <value>A System.Boolean value.</value>
        public bool ShowCompetencias
        {
            get
            {
                // The same switch that gates competence columns, the section checklist and the
                // comparative column.
                return ((BasePage)this.Page).ShowCompetences;
            }
        }

        /// <summary>
        /// Gets a value Indicating whether show entrevista.
        /// </summary>
        /// <value>A System.Boolean value.</value>
        public bool ShowEntrevista
        {
            get
            {
                // Parsed from the configuration entry "Modulo_Entrevista"; text other than "True"
                // or "False" throws FormatException. The grid's own interview gating uses the
                // page's ShowInterview instead.
                return bool.Parse(((BasePage)this.Page).CurrentCompanyConfiguration.ConfigurationParameters["Modulo_Entrevista"]);
            }
        }

        /// <summary>
        /// Sets a value Width str.
        /// </summary>
        /// <value>A System.String value.</value>
        public string WidthStr
        {
            set
            {
                // Adds a CSS width to the main div, for example "800px" or "100%"; the value is
                // used as given.
                this.DivPrincipal.Style.Add("width", value.ToString());
            }
        }

        /// <summary>
        /// Sets a value Show link report.
        /// </summary>
        /// <value>A System.Boolean value.</value>
        public bool ShowLinkReport
        {
            set
            {
                // Toggles the report link directly; Page_Load and BindHistoricalData can override
                // it later.
                this.imgVerReporte.Visible = value;
            }
        }

        /// <summary>
        /// Gets or sets a value Show btn competences.
        /// </summary>
        /// <value>A System.Boolean value.</value>
        public bool ShowBtnCompetences
        {
            get
            {
                // An empty field means false; otherwise the text is parsed with bool.Parse.
                if (HdnShowBtnCompetences.Value != "")
                    return bool.Parse(HdnShowBtnCompetences.Value);
                else
                    return false;
            }
            set
            {
                HdnShowBtnCompetences.Value = value.ToString();
            }
        }

        /// <summary>
        /// Gets a value Indicating whether show psicometria puestos.
        /// </summary>
        /// <value>A System.Boolean value.</value>
        public bool ShowPsicometriaPuestos
        {
            get
            {
                // Parsed from the configuration entry "bit_psi_puestos" in the same way as
                // ShowEntrevista.
                return bool.Parse(((BasePage)this.Page).CurrentCompanyConfiguration.ConfigurationParameters["bit_psi_puestos"]);

            }
        }

        /// <summary>
        /// Gets or sets the affected person process.
        /// </summary>
        /// <value>The affected person process.</value>
        public int AffectedPersonProcessID
        {
            get
            {
                // Empty text gives 0, which DTGPersonHistData_RowDataBound treats as no highlight.
                return this.hdnAffectedPersonProcessID.Value.Equals(string.Empty) ? 0 : int.Parse(this.hdnAffectedPersonProcessID.Value);
            }
            set
            {
                this.hdnAffectedPersonProcessID.Value = value.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the user columns source.
        /// </summary>
        /// <value>The user columns source.</value>
        public DataTable UserColumnsSource
        {
            get
            {
                // Stored under the session key "USER_COLUMNS", so every instance of this control
                // in the same session sees the same column rules. The table needs the codigo and
                // bit_activo columns that ShowUserColumns and RowCreated read.
                return (DataTable)((BasePage)this.Page).GetSessionValue("USER_COLUMNS");
            }
            set
            {
                ((BasePage)this.Page).AddSessionValue("USER_COLUMNS", value);
            }
        }

        /// <summary>
        /// Gets or sets the color of the company TEST.
        /// </summary>
        /// <value>The color of the company TEST.</value>
        public DataTable CompanyTest
        {
            get
            {
                // Stored in session under "COMPANY_TESTS".
                return (DataTable)((BasePage)this.Page).GetSessionValue("COMPANY_TESTS");
            }
            set
            {
                ((BasePage)this.Page).AddSessionValue("COMPANY_TESTS", value);
            }
        }

        /// <summary>
        /// Gets the current identity.
        /// </summary>
        /// <value>The current identity.</value>
        public IDorbetraIdentity CurrentIdentity
        {
            // Taken from the hosting page.
            get { return ((BasePage)this.Page).CurrentIdentity; }
        }

        /// <summary>
        /// Gets or sets the key code.
        /// </summary>
        /// <value>The key code.</value>
        public string KeyCode
        {
            get
            {
                // The session indexer yields null for a missing key, so reading before a value is
                // set throws NullReferenceException.
                return ((BasePage)this.Page).Session["KEYCODE"].ToString();
            }
            set
            {
                ((BasePage)this.Page).Session["KEYCODE"] = value;
            }
        }
        #endregion
    }
}
