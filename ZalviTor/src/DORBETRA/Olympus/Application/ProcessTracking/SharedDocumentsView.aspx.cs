/*
 * Code-behind for a page that lists shared documents grouped by vacancy. On each load a new
 * presenter is created, and it pushes data back through the ISharedDocumentsView members. The page
 * binds an outer repeater of vacancies; each holds a grid whose rows unpack pipe- and
 * comma-separated strings into small child repeaters. Which grid columns show comes from a
 * user-configured table kept through the session helpers, applied on first load and again after
 * saving the configuration. Downloads take two steps: OnCommand asks the presenter for the bytes
 * and parks them in Session, then btnHide_Click streams them as an attachment.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using System.Drawing;
using System.Collections.Generic;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using System.Web.UI.DataVisualization.Charting;



namespace DORBETRA.Olympus.Application.ProcessTracking
{
    public partial class SharedDocumentsView : BasePage, ISharedDocumentsView
    {
        #region Properties
        
        /// <summary>
        /// Key under which the column configuration table is stored and read by UserColumnsSource.
        /// </summary>
        private const String COLUMNS_DOCUMENTS = "COLUMNS_DOCUMENTS";
        /// <summary>
        /// Recreated on every Page_Load, so it holds no state across requests.
        /// </summary>
        private SharedDocumentsViewPresenter objPresenter;
        /// <summary>
        /// Full document table for all vacancies; rptSharedDocuments_ItemDataBound filters it per
        /// vacancy, so it must be set before the outer repeater binds.
        /// </summary>
        private DataTable _SharedDocumentsListData;
        private Object _vacancyListData;
        /// <summary>
        /// Bytes and name of the file last fetched through GetCurriculumV or GetDVFileBind; plain
        /// fields, so they start out null on every request.
        /// </summary>
        private byte[] _Curriculum;
        private String _CurriculumName;
        private int _personId;
        private int _documentId;
      
        #region ISharedDocumentsView data

        /// <summary>
        /// Unlike the other view properties, which live in page fields and are lost after each
        /// request, this one goes through GetSessionValue/AddSessionValue under COLUMNS_DOCUMENTS,
        /// so ShowUserColumns can read it on later postbacks.
        /// </summary>
        public DataTable UserColumnsSource
        {
            get { return (DataTable)GetSessionValue(COLUMNS_DOCUMENTS); }
            set { AddSessionValue(COLUMNS_DOCUMENTS, value); }
        }

        public DataTable SharedDocumentsListData
        {
            get { return _SharedDocumentsListData; }
            set { _SharedDocumentsListData = value; }
        }
        public Object VacanyListData
        {
            get { return _vacancyListData; }
            set { _vacancyListData = value; }
        }
        public byte[] Curriculum
        {
            get { return _Curriculum; }
            set { _Curriculum = value; }
        }
        public String CurriculumName
        {
            get { return _CurriculumName; }
            set { _CurriculumName = value; }
        }
        public int personId
        {
            get { return _personId; }
            set { _personId = value; }
        }
        public int DocumentId
        {
            get { return _documentId; }
            set { _documentId = value; }
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised by btnSaveConfiguration_Click after the column control saves; only fires when
        /// something has subscribed.
        /// </summary>
        public event SearchHandler SearchUserColumns;

        #endregion

        #endregion
        protected void Page_Load(object sender, EventArgs e)
        {
            // The presenter is built before anything else so that Initialize can call back into
            // the view's bind methods during this load.
            objPresenter = new SharedDocumentsViewPresenter(this, IsPostBack);
            objPresenter.Initialize();///hace el call a la logic
            
            // These are set after Initialize, so the presenter's first round of work runs before
            // the column and report-section controls receive company and user.
            usrColumnsControl.CurrentCompany = CurrentCompanyConfiguration;
            usrColumnsControl.CurrentUser = CurrentIdentity;

            ucReportSection.CompanyID = CurrentCompanyConfiguration.CompanyID;
 
            // When ShowCompetences is true, a startup script makes the #ddDocuments element
            // visible on the client.
            if (ShowCompetences)
            {
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "ShowSections", "$('#ddDocuments').show();", true);
            }  

            // ShowUserColumns walks the repeater items that already exist, so it only affects
            // grids bound earlier in this request; on postbacks the visibility is reapplied by
            // btnSaveConfiguration_Click instead.
            if (!IsPostBack)
            {
                ShowUserColumns();
            }
        }
       
        #region Public Methods

        /// <summary>
        /// data must enumerate KeyValuePair&lt;int, string&gt; items, because
        /// rptSharedDocuments_ItemDataBound casts each item to that type and uses Key as the
        /// vacancy id.
        /// </summary>
        public void SharedDocumentsBind(Object data, DataTable dataList)
        {
            // Assigned before DataBind because ItemDataBound fires during DataBind and filters
            // this table.
            SharedDocumentsListData = dataList;
            VacanyListData = data;

            rptSharedDocuments.DataSource = data;
            rptSharedDocuments.DataBind();

            // The total counts every row in dataList, not the repeater items; for example, 3
            // vacancies holding 10 rows show "10" followed by DEFAULT_FOUND_REGISTER_TEXT.
            lblTotalRows.Text  = dataList.Rows.Count.ToString() + DEFAULT_FOUND_REGISTER_TEXT;
        }

        /// <summary>
        /// Only the first row is used; an empty table leaves Curriculum and CurriculumName
        /// unchanged, which on a fresh page means null.
        /// </summary>
        public void GetCurriculumV(DataTable data)
        {
            if (data.Rows.Count > 0)
            {
                Curriculum = (byte[])data.Rows[0]["curriculum"];
                CurriculumName = data.Rows[0]["nombre_archivo"].ToString();
            }
        }
        /// <summary>
        /// Same first-row rule as GetCurriculumV, but the bytes come from the archivo_binario
        /// column.
        /// </summary>
        public void GetDVFileBind(DataTable data)
        {
            if (data.Rows.Count > 0)
            {
                Curriculum = (byte[])data.Rows[0]["archivo_binario"];
                CurriculumName = data.Rows[0]["nombre_archivo"].ToString();
            }
        }

        public void BindColumns(DataTable data)
        {
            UserColumnsSource = data;
        }

        /// <summary>
        /// An empty string gives Color.Transparent; anything else goes to ColorTranslator.FromHtml,
        /// so "#FF0000" yields red.
        /// </summary>
        public Color GetColorFromHex(String HexColor)
        {
            if (HexColor != "")
                return ColorTranslator.FromHtml(HexColor);
            else
                return Color.Transparent;
        }

        private void ReportExport()
        {
            // Opens the report through the client function showreport2, with the current user id
            // as the only parameter; when the repeater has no vacancies, an alert is shown
            // instead.
            if (rptSharedDocuments.Items.Count > 0)
            {
                String parameters = "UsuarioId=" + CurrentCredentials.UserID.ToString();
                ScriptManager.RegisterStartupScript(this.Page, GetType(),
                          "msListado", "showreport2('../../Reportes/ghDocumentosCompartidos.ashx?', '" + parameters + "');", true);
            }
            else
                ScriptManager.RegisterStartupScript(this.Page, GetType(),
                          "msEensaje", "alert('No existen elementos para generar el reporte solicitado.')", true);
        }

        /// <summary>
        /// For every vacancy grid, each configuration row maps its trimmed codigo to a fixed column
        /// index (0 for NE through 16 for ENT), so the grid's column order must match these
        /// indices. bit_activo is cast straight to Boolean and becomes the column's visibility;
        /// unknown codes are ignored, and a code repeated later in the table overrides the earlier
        /// one. UserColumnsSource must be set whenever the repeater has items.
        /// </summary>
        private void ShowUserColumns()
        {
            RepeaterItemCollection DocumentsItemCollection = rptSharedDocuments.Items;
            
            foreach (System.Web.UI.WebControls.RepeaterItem DocumentsItem in DocumentsItemCollection)
            {
                GridView gdv = (GridView)DocumentsItem.FindControl("gdvSharedDocuments");
                
                foreach (System.Data.DataRow row in UserColumnsSource.Rows)
                {
                    switch (row["codigo"].ToString().Trim())
                    {
                        case "NE":
                            gdv.Columns[0].Visible = (Boolean)row["bit_activo"]; //name
                            break;
                        case "VAC":
                            gdv.Columns[1].Visible = (Boolean)row["bit_activo"];
                            break;
                        case "RGV":
                            gdv.Columns[2].Visible = (Boolean)row["bit_activo"]; //report
                            break;
                        case "REC":
                            gdv.Columns[3].Visible = (Boolean)row["bit_activo"]; //Recommended
                            break;
                        case "EST":
                            gdv.Columns[4].Visible = (Boolean)row["bit_activo"];
                                break;

                        case "RPSI":
                            gdv.Columns[5].Visible = (Boolean)row["bit_activo"]; // Psychometria
                            break;
                        case "CPSI":
                            gdv.Columns[6].Visible = (Boolean)row["bit_activo"]; // PsicDetail
                            break;

                        case "RCOM":
                            gdv.Columns[7].Visible = (Boolean)row["bit_activo"]; //Competences
                            break;
                        case "CCOMP":
                            gdv.Columns[8].Visible = (Boolean)row["bit_activo"]; //DetailCompe
                            break;
                        case "SOL": gdv.Columns[9].Visible = (Boolean)row["bit_activo"]; //Solicitdo
                            break;
                        case "RENT": gdv.Columns[10].Visible = (Boolean)row["bit_activo"]; //Entrevista
                            break;
                        case "CENT": gdv.Columns[11].Visible = (Boolean)row["bit_activo"]; //DetalleEntrevista
                            break;
                        case "CV": gdv.Columns[12].Visible = (Boolean)row["bit_activo"]; //CV
                            break;
                        case "DV": gdv.Columns[13].Visible = (Boolean)row["bit_activo"]; //DV
                            break;
                        case "PSI": gdv.Columns[14].Visible = (Boolean)row["bit_activo"]; //PSICOMETRIA
                            break;
                        case "COMP": gdv.Columns[15].Visible = (Boolean)row["bit_activo"]; //COMPETENCIAS
                            break;
                        case "ENT": gdv.Columns[16].Visible = (Boolean)row["bit_activo"]; //ENTREVISTA
                            break;  
                    }
                }
            }
        }
        #endregion

        #region Repeater
        protected void rptSharedDocuments_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Header, footer and separator items carry no data item and are skipped.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                Label lblVacancyName = (Label)e.Item.FindControl("lblVacancyName");
                // The vacancy label shows the pair's Value in upper case.
                lblVacancyName.Text = ((KeyValuePair<int, string>)e.Item.DataItem).Value.ToUpper();

                GridView gdvSharedDocuments = (GridView)e.Item.FindControl("gdvSharedDocuments");

                // The filter compares id_puesto with the pair's Key, e.g. "id_puesto = 12". The
                // count check is needed because CopyToDataTable throws when no rows match; in that
                // case an empty table is bound so the grid still renders.
                if (SharedDocumentsListData.Select("id_puesto = " + ((KeyValuePair<int, string>)e.Item.DataItem).Key).Count() > 0)
                    gdvSharedDocuments.DataSource = SharedDocumentsListData.Select("id_puesto = " + ((KeyValuePair<int, string>)e.Item.DataItem).Key).CopyToDataTable();
                else
                    gdvSharedDocuments.DataSource = new DataTable();                

                gdvSharedDocuments.DataBind();
            
            }
        }
        #endregion

        #region Gridview
        /// <summary>
        /// Each data row carries five packed strings, one per document kind. Items are separated by
        /// '|' and fields by ','. For example, "15,cv.pdf|16,cv2.docx" becomes two CV rows, (15,
        /// cv.pdf) and (16, cv2.docx). Every item needs at least as many fields as its table has
        /// columns; extra fields are dropped. An empty string disables that kind's link and binds
        /// its repeater to an empty table.
        /// </summary>
        protected void gdvSharedDocuments_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            System.Data.DataTable dCurriculum = new System.Data.DataTable();
            System.Data.DataTable dDV = new System.Data.DataTable();
            System.Data.DataTable dReportPsic = new System.Data.DataTable();
            System.Data.DataTable dReportComp = new System.Data.DataTable();
            System.Data.DataTable dReportEnt = new System.Data.DataTable();

            // The tables above are built for every row type, but they are filled and used only for
            // data rows.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                ImageButton btnCurriculum = (ImageButton)e.Row.FindControl("ibtnCurriculum");

                Repeater rptDV = (Repeater)e.Row.FindControl("rptDV");
                Repeater rptReportPsi = (Repeater)e.Row.FindControl("rptPSI");
                Repeater rptReportComp = (Repeater)e.Row.FindControl("rptCOM");
                Repeater rptReportEnt = (Repeater)e.Row.FindControl("rptENT");//: Type: System.Web.UI.WebControls.Repeater
                Repeater rptCV = (Repeater)e.Row.FindControl("rptCV");//: Type: System.Web.UI.WebControls.Repeater

                LinkButton lnkCV = (LinkButton)e.Row.FindControl("lnkCV");//: Type: System.Web.UI.WebControls.LinkButton
                LinkButton lnkDV = (LinkButton)e.Row.FindControl("lnkDV");//: Type: System.Web.UI.WebControls.LinkButton 
                LinkButton lnkReportPsi = (LinkButton)e.Row.FindControl("lnkReport");//: Type: System.Web.UI.WebControls.LinkButton
                LinkButton lnkReportComp = (LinkButton)e.Row.FindControl("lnkCOMP");//: Type: System.Web.UI.WebControls.LinkButton
                LinkButton lnkReportEnt = (LinkButton)e.Row.FindControl("lnkEntrevista");//: Type: System.Web.UI.WebControls.LinkButton

                // A database null becomes an empty string through DBNull.ToString, so it takes the
                // "not available" branch below.
                String curriculum = DataBinder.Eval(e.Row.DataItem, "curriculum").ToString();
                String arrayDocuments = DataBinder.Eval(e.Row.DataItem, "NombreDocumento").ToString();
                String reportsPsic = DataBinder.Eval(e.Row.DataItem, "ReportePsicometria").ToString();
                String reportsComp = DataBinder.Eval(e.Row.DataItem, "ReporteCompetencias").ToString();
                String reportsEnt = DataBinder.Eval(e.Row.DataItem, "ReporteEntrevista").ToString();

                #region Separación de Currículum disponibles
                dCurriculum.Columns.Add(new DataColumn("id_persona"));
                dCurriculum.Columns.Add(new DataColumn("nombreDocumento"));
               
                if (!curriculum.Equals(string.Empty))
                {
                    // Two fields per item: id_persona and nombreDocumento.
                    string[] valuesCV = curriculum.Split('|');
                    foreach (string itemCV in valuesCV)
                    {
                        string[] valueItemCV = itemCV.Split(',');
                        dCurriculum.Rows.Add(valueItemCV[0], valueItemCV[1]);
                    }
                }
                else
                {
                    // The link is disabled and its underline removed, so it reads as plain text.
                    lnkCV.Text = "Curriculum no disponible";
                    lnkCV.Enabled = false;
                    lnkCV.Attributes.Add("style", "text-decoration:none");
                }
              
                rptCV.DataSource = dCurriculum;
                rptCV.DataBind();
                #endregion

                #region Separación de Documentos Vinculados disponibles
                dDV.Columns.Add(new DataColumn("id_personaDV"));
                dDV.Columns.Add(new DataColumn("id_documentoDV"));
                dDV.Columns.Add(new DataColumn("nombreDocumento"));
                dDV.Columns.Add(new DataColumn("fecheVigencia"));

                // Four fields per item, in the column order above.
                if (!arrayDocuments.Equals(string.Empty))
                { 
                string[] valuesDV = arrayDocuments.Split('|');
                
                        foreach (string itemDV in valuesDV)
                        {
                            string[] valueItemDV = itemDV.Split(',');
                            dDV.Rows.Add(valueItemDV[0], valueItemDV[1], valueItemDV[2],valueItemDV[3]);
                        }
                    }
                else
                {
                    lnkDV.Text = "Documentos Vinculados no disponibles";
                    lnkDV.Enabled = false;
                    lnkDV.Attributes.Add("style", "text-decoration:none");
                }            
            
                rptDV.DataSource = dDV;
                rptDV.DataBind();
                #endregion

                #region Separación de Reportes disponibles Psicometria
                dReportPsic.Columns.Add(new DataColumn("codigo"));
                dReportPsic.Columns.Add(new DataColumn("id_documento_vinculado"));
                dReportPsic.Columns.Add(new DataColumn("nombre_documento"));
                dReportPsic.Columns.Add(new DataColumn("id_persona_proceso"));
                dReportPsic.Columns.Add(new DataColumn("id_empresa"));
                dReportPsic.Columns.Add(new DataColumn("abreviatura"));
                dReportPsic.Columns.Add(new DataColumn("id_examen_persona"));

                // Seven fields per item, in the column order above.
                if (!reportsPsic.Equals(string.Empty))
                {
                    string[] valuesReports = reportsPsic.Split('|');
                   
                        foreach (string itemReports in valuesReports)
                        {
                            string[] valueItemReports = itemReports.Split(',');
                            dReportPsic.Rows.Add(valueItemReports[0], valueItemReports[1], valueItemReports[2], valueItemReports[3], valueItemReports[4], valueItemReports[5], valueItemReports[6]);
                        }
                    }
                else
                {
                    lnkReportPsi.Text = "Reportes de Psicometría no disponibles";
                    lnkReportPsi.Enabled = false;
                    lnkReportPsi.Attributes.Add("style", "text-decoration:none");
                }
                
                rptReportPsi.DataSource = dReportPsic;
                rptReportPsi.DataBind();
                #endregion

                #region Separación de Reportes disponibles Competencias
                dReportComp.Columns.Add(new DataColumn("nombre_documento"));
                dReportComp.Columns.Add(new DataColumn("id_persona_proceso"));

                // Two fields per item: nombre_documento and id_persona_proceso.
                if (!reportsComp.Equals(string.Empty))
                {
                    string[] valuesCompetence = reportsComp.Split('|');

                    foreach (string itemCompetence in valuesCompetence)
                    {
                        string[] valueItemCompetence = itemCompetence.Split(',');
                        dReportComp.Rows.Add(valueItemCompetence[0], valueItemCompetence[1]);
                    }
                }
                else
                {
                    lnkReportComp.Text = "Reportes de Competencias no disponibles";
                    lnkReportComp.Enabled = false;
                    lnkReportComp.Attributes.Add("style", "text-decoration:none");
                }

                rptReportComp.DataSource = dReportComp;
                rptReportComp.DataBind();
                #endregion

                #region Separación de Reportes disponibles Entrevistas
                dReportEnt.Columns.Add(new DataColumn("nombre_documento"));
                dReportEnt.Columns.Add(new DataColumn("id_persona_proceso"));
                dReportEnt.Columns.Add(new DataColumn("id_persona"));
                dReportEnt.Columns.Add(new DataColumn("codigo"));
                
                // Four fields per item, in the column order above.
                if (!reportsEnt.Equals(string.Empty))
                {
                    string[] valuesEntrevista = reportsEnt.Split('|');
                    foreach (string itemEntrevista in valuesEntrevista)
                    {
                        string[] valueItemEntrevista = itemEntrevista.Split(',');
                        dReportEnt.Rows.Add(valueItemEntrevista[0], valueItemEntrevista[1], valueItemEntrevista[2], valueItemEntrevista[3]);
                    }
                }
                else
                {
                    lnkReportEnt.Text = "Reportes de Entrevistas no disponibles";
                    lnkReportEnt.Enabled = false;
                    lnkReportEnt.Attributes.Add("style", "text-decoration:none");
                }

                rptReportEnt.DataSource = dReportEnt;
                rptReportEnt.DataBind();
                #endregion
            }
        }
        protected void gdvSharedDocuments_RowCreated(object sender, GridViewRowEventArgs e)
        {
        }
        #endregion

        #region Events Control
        #region btnSaveConfiguration
        /// <summary>
        /// The configuration is saved first, so the event handler can reload it. ShowUserColumns
        /// then reapplies visibility from UserColumnsSource, which BindColumns sets, and Update
        /// refreshes the panel.
        /// </summary>
        protected void btnSaveConfiguration_Click(object sender, EventArgs e)
        {
            usrColumnsControl.Save();

            if (SearchUserColumns != null)
            {
                SearchUserColumns();
                ShowUserColumns();
                upaSharedDocuments.Update();
            }
        }
        #endregion
        #region Exportar
        protected void btnReportList_Click(object sender, EventArgs e)
        {
            // The startup script registered by ReportExport is sent as part of this response,
            // together with the refreshed panel.
            ReportExport();
            upaSharedDocuments.Update();
        }
        #endregion
        #region Ok Button
        protected void btnHide_Click(object sender, EventArgs e)
        {
            // Reads what OnCommand stored. Nothing is written when no file was found or it has
            // zero bytes, and the normal page response goes out instead.
            Curriculum = (byte[])Session["Curriculum"];
            CurriculumName = (Session["CurriculumName"]) != null ? Session["CurriculumName"].ToString() : string.Empty;

            if (Curriculum != null)
            {
                if (Curriculum.Length > 0)
                {
                    Response.Clear();
                    Response.ClearHeaders();
                    Response.AddHeader("Content-Disposition", "attachment; filename=" + CurriculumName);

                    // The extension is the text after the last dot. With no dot, LastIndexOf
                    // returns -1 and the whole name is used, so it falls to the default. The match
                    // is case-sensitive: "cv.pdf" gives "pdf", while "CV.PDF" also falls to the
                    // default.
                    string extension = CurriculumName.Substring(CurriculumName.LastIndexOf('.') + 1);
                    string contentType = string.Empty;

                    switch (extension)
                    {
                        case "jpg":
                            contentType = "image/jpg";
                            break;

                        case "jpeg":
                            contentType = "image/jpeg";
                            break;

                        case "doc":
                            contentType = "application/doc";
                            break;

                        case "docx":
                            contentType = "application/doc";
                            break;

                        case "pdf":
                            contentType = "application/pdf";
                            break;

                        case "gif":
                            contentType = "image/gif";
                            break;

                        case "jpe":
                            contentType = "image/jpe";
                            break;

                        default:
                            contentType = "image/jpg";
                            break;

                    }

                    Response.ContentType = contentType;
                    Response.BinaryWrite(Curriculum); // a file
                    Response.Expires = -1;
                    // The bytes are flushed first, then the remaining buffered output is discarded
                    // and suppressed. CompleteRequest ends processing so the page markup is not
                    // appended to the file.
                    Response.Flush();
                    Response.Clear();
                    Response.ClearContent();
                    Response.BufferOutput = false;
                    Response.SuppressContent = true;

                    HttpContext.Current.ApplicationInstance.CompleteRequest();
                }
            }
        }
        #endregion
        #region OnCommand Curricullum
        protected void OnCommand(object sender, CommandEventArgs e)
        {
            // Both entries are cleared up front, so a lookup that finds nothing, or an unknown
            // command, leaves no earlier file for btnHide_Click to send.
            Session["Curriculum"] = null;
            Session["CurriculumName"] = null;

            switch (e.CommandName)
            {
                case "CURRICULUM":

                    // CommandArgument must be a plain integer; int.Parse throws otherwise.
                    personId = int.Parse(e.CommandArgument.ToString());

                    objPresenter.GetCurriculum();

                    // Curriculum and CurriculumName hold whatever GetCurriculumV left in them
                    // during the presenter call, or null if it never ran with rows.
                    Session["Curriculum"] = Curriculum;
                    Session["CurriculumName"] = CurriculumName;

                    ScriptManager.RegisterStartupScript(this.Page, GetType(),
                           "msjCV", "downloadDocument();",true);
                break;

                case "DV":

                // The argument packs two integers as "person|document"; for example, "42|7" sets
                // personId 42 and DocumentId 7 before the presenter call.
                string[] argumentDV = e.CommandArgument.ToString().Split('|');

                personId = int.Parse(argumentDV[0]);
                DocumentId = int.Parse(argumentDV[1]);

                objPresenter.GetDVFile();

                Session["Curriculum"] = Curriculum;
                Session["CurriculumName"] = CurriculumName;

                ScriptManager.RegisterStartupScript(this.Page, GetType(),
                           "msjDV", "downloadDocument();", true);
                break;
            }
        }
        #endregion
        #region OnCommand Report
        protected void Report_RowCommand(object sender, CommandEventArgs e)
        {
            // The argument is split on '|', and its layout depends on the command name. Language
            // defaults to "E" unless an optional last part is present.
            String report = e.CommandName;
            String[] parameters = e.CommandArgument.ToString().Split('|');
            String language = "E";

            switch (report)
            {
                case "Psi":

                    // Layout used: [0] report code, [1] IDE, [3] PP, [4] format, [5] selector, and
                    // optionally [6] language. For example, "P1|9|x|120|pdf|XX" gives
                    // ghReportes.ashx?TR=P1&PP=120&IDE=9&formato=pdf&lng=E.
                    if (parameters.Length == 7)
                        language = parameters[6].ToString();

                    // The "pdf" format opens the report on the client through OpenReport. Other
                    // formats redirect this response to the handler, and those URLs carry no lng
                    // parameter.
                    if (parameters[4].Equals("pdf"))
                    {
                        if (parameters[5].Equals("RI"))
                        {
                            ScriptManager.RegisterStartupScript(Page,
                            Page.GetType(), "JScript", "OpenReport('../../Reportes/ghReporteIntegral.ashx?TR=INT&PP="
                            + parameters[3] + "&formato=" + parameters[4] + "&lng=" + language + "')", true);
                        }
                        else
                        {
                            ScriptManager.RegisterStartupScript(Page,
                                Page.GetType(), "JScript", "OpenReport('../../Reportes/ghReportes.ashx?TR=" + parameters[0].ToString()
                                  + "&PP=" + parameters[3].ToString() + "&IDE=" + parameters[1].ToString()
                                  + "&formato=" + parameters[4] + "&lng=" + language + "')", true);
                        }
                    }
                    else
                    {
                        if (parameters[5].Equals("RI"))
                            Response.Redirect("~/Reportes/ghReporteIntegral.ashx?TR=INT&PP=" + parameters[3].ToString() + "&formato=" + parameters[4]);
                        else
                            Response.Redirect("~/Reportes/ghReportes.ashx?TR=" + parameters[0].ToString()
                                  + "&PP=" + parameters[3].ToString()
                                  + "&IDE=" + parameters[1].ToString()
                                  + "&formato=" + parameters[4]);
                       
                    }
                break;

                case "COMP":
                    
                    // Layout used: [0] PP, [1] format, and optionally [2] language. The section
                    // list is taken from ucReportSection, and both branches pass lng.
                    if (parameters.Length == 3)
                        language = parameters[2];

                    if (parameters[1].Equals("pdf"))
                    {
                        ScriptManager.RegisterStartupScript(Page,
                        Page.GetType(), "JScript", "OpenReport('../../Reportes/ghReportes.ashx?TR=" + ReportsType.COMPI.ToString()
                          + "&PP=" + parameters[0] + "&section=" + ucReportSection.arraySections 
                          + "&formato=" + parameters[1] + "&lng=" + language + "')", true);
                    }
                    else
                    {
                        Response.Redirect("~/Reportes/ghReportes.ashx?TR=" + ReportsType.COMPI.ToString()
                              + "&PP=" + parameters[0] 
                              + "&section=" + ucReportSection.arraySections 
                              + "&formato=" + parameters[1] + "&lng=" + language);
                    }

                break;

                case "ENT":
                    
                    // When [2] is "EP", [0] and [1] go to the professional interview handler.
                    // Otherwise [0] is PP and [3] the format, so the argument needs at least four
                    // parts.
                    if (parameters[2].Equals("EP"))
                    {
                        ScriptManager.RegisterStartupScript(Page,
                            Page.GetType(), "JScript", "OpenReport('../../Reportes/ghEntrevistaProfesional.ashx?personProcesID="
                            + parameters[0] + "&personID=" + parameters[1] + "')", true);
                    }
                    else
                    {
                        if (parameters[3].Equals("pdf"))
                        {
                            ScriptManager.RegisterStartupScript(Page,
                                Page.GetType(), "JScript", "OpenReport('../../Reportes/ghReportes.ashx?TR=" + ReportsType.ENTC.ToString()
                                + "&PP=" + parameters[0] + "&formato=" + parameters[3] + "')", true);
                        }
                        else
                            Response.Redirect("~/Reportes/ghReportes.ashx?TR=" + ReportsType.ENTC.ToString()
                                                          + "&PP=" + parameters[0]
                                                          + "&formato=" + parameters[3]);
                    }
                break;
            }
        }
        #endregion
        #region Language
        /// <summary>
        /// Returns an inline style: "display:none;" for P3, P5, P6 and P11, and the floating layout
        /// style for any other value. value must not be null.
        /// </summary>
        public string HideEnglishElement(object value)
        {
            string show = "float: left; padding: 2px 0px 0px 10px";

            switch (value.ToString())
            {
                case "P3":
                    show = "display:none;";
                    break;
                case "P5":
                    show = "display:none;";
                    break;
                case "P6":
                    show = "display:none;";
                    break;
                case "P11":
                    show = "display:none;";
                    break;
            }

            return show;
        }
        #endregion
        #endregion
    }
}
