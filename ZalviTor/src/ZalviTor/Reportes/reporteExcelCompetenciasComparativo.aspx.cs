/*
 * Builds an Excel download that compares people's competency results profile by profile. Page_Load
 * reads the filters and the language from the posted form and binds a filters grid and an outer
 * profile grid. It then renders form1 as HTML and sends it with an Excel content type. Binding
 * each outer row loads that profile's competencies and results and reshapes them into a table with
 * numbered c/r column pairs. It then binds a nested results grid whose row-created and row-bound
 * handlers read the shared fields dtCompetenciasOrdenado and dtResultsOrdenado, so those handlers
 * see the right data only while the outer row that filled them is binding.
 */
using System;
using DORBETRA.Olympus.Application;
using System.Data;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;
using DORBETRA.Olympus.Presenters.Reports;
using MultiLanguageControls;
using DORBETRA.Olympus.Presenters.Utils;
using System.Collections.Generic;
using System.Threading;
using System.Globalization;
using System.Linq;
using ModelIntermediateClasses;
using SecurityManager.Security;
using ZalviTor.Common;

namespace ZalviTor.Reportes
{
    using CrystalReports = MultiLanguageControls.CrystalReports;

    public partial class reporteExcelCompetenciasComparativo : BasePage
    {
        private CrystalReportsPresenter objPresenter = new CrystalReportsPresenter();        
        /// <summary>
        /// Raw per-person results for the profile whose outer row is binding; each outer row
        /// overwrites it.
        /// </summary>
        private DataTable dtResults;
        /// <summary>
        /// Reshaped results: 6 leading columns, one c/r pair per competency, then 5 or 6 trailing
        /// columns. It always keeps estatus, even when the bound copy drops it, and the nested
        /// grid's cell indices depend on that.
        /// </summary>
        private DataTable dtResultsOrdenado;
        /// <summary>
        /// Competencies of the profile currently binding, before reordering.
        /// </summary>
        private DataTable dtCompetencias;
        /// <summary>
        /// Competencies in display order, central ones first. The header builder and the c1..cN
        /// numbering both follow this order.
        /// </summary>
        private DataTable dtCompetenciasOrdenado;
        /// <summary>
        /// Stays true for the two roles checked in Page_Load. False selects the reduced layout,
        /// which has no status or solidity column and shows the profile's puesto as the origin.
        /// </summary>
        private Boolean bMuestraTodoMenosUV = true;
        /// <summary>
        /// Set once in Page_Load and passed to every per-profile query.
        /// </summary>
        private Int32 companyID = 0;
        private SecurityController SecObj = new SecurityController();    
        PresenterUtils objUtilPresenter = new PresenterUtils();
        /// <summary>
        /// Localized classification names and values, used to translate each result's
        /// clasificacion.
        /// </summary>
        private Lista_Clasificacion[] listClasificacion;
        /// <summary>
        /// UI culture name ("en-US" or "es-MX") passed to the culture-aware queries.
        /// </summary>
        private String Culture;   
     
        protected void Page_Load(object sender, EventArgs e)
        {
            // Any role other than these two switches every handler to the reduced layout.
            if (!CurrentCredentials.Codigo_Rol.Equals(ROL_FA) &&
               !CurrentCredentials.Codigo_Rol.Equals(ROL_SOP)) //SSP no muestro las columnas
                bMuestraTodoMenosUV = false;

            // companyID is required: a missing or non-numeric value makes int.Parse throw before
            // anything is rendered.
            companyID = CompanyConfiguration.CurrentCompanyConfiguration.GetCompanyCalculate(int.Parse( Request.Form["companyID"]));
            // A missing language field or "0" becomes an empty string, which falls through to
            // es-MX below.
            String language = ((Request.Form["language"] != "0") && (Request.Form["language"] != null)) ? Request.Form["language"].ToString() : String.Empty;
            // Only "I" selects en-US. CurrentCulture is not changed, so the later float and date
            // parsing still uses the thread's existing culture.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(language.Equals("I") ? "en-US" : "es-MX", true);
            Culture = Thread.CurrentThread.CurrentUICulture.Name;
            // Loaded before the outer grid binds, because the row handler looks up every
            // clasificacion in this list.
            listClasificacion = objPresenter.GetClasification(Culture);

            // Binding raises the outer row handler for each profile, so the role flag, companyID,
            // Culture and listClasificacion must already be set above.
            gvRepeater.DataSource = objPresenter.GetPerfilesComparativo(CurrentIdentity.UserID);
            gvRepeater.DataBind();

            // For IDs, "0" or a missing field means no filter. For dates and ranges, an empty or
            // missing field means no filter. Gender, career and university treat only a missing
            // field as no filter, so "0" is passed on as 0. Any other non-numeric or non-date text
            // makes Parse throw.
            int? iVacancy = (Request.Form["vacancyID"] != "0") && (Request.Form["vacancyID"] != null) ? (int?)int.Parse(Request.Form["vacancyID"].ToString()) : null;
            int? iVacancyStatus = (Request.Form["vacancyStatusID"] != "0") && (Request.Form["vacancyStatusID"] != null) ? (int?)int.Parse(Request.Form["vacancyStatusID"].ToString()) : null;
            int? iPersonProcessStatus = (Request.Form["personProcessStatusID"] != "0") && (Request.Form["personProcessStatusID"] != null) ? (int?)int.Parse(Request.Form["personProcessStatusID"].ToString()) : null;
            int? iElement = (Request.Form["elementID"] != "0") && (Request.Form["elementID"] != null) ? (int?)int.Parse(Request.Form["elementID"].ToString()) : null;
            int? iLevel = (Request.Form["levelID"] != "0") && (Request.Form["levelID"] != null) ? (int?)int.Parse(Request.Form["levelID"].ToString()) : null;
            DateTime? iBeginEvaluationDate = (Request.Form["beginEvaluationDate"] != "") && (Request.Form["beginEvaluationDate"] != null) ? (DateTime?)DateTime.Parse(Request.Form["beginEvaluationDate"].ToString()) : null;
            DateTime? iEndEvaluationDate = (Request.Form["endEvaluationDate"] != "") && (Request.Form["endEvaluationDate"] != null) ? (DateTime?)DateTime.Parse(Request.Form["endEvaluationDate"].ToString()) : null;
            int? iBeginRange = (Request.Form["beginRange"] != "") && (Request.Form["beginRange"] != null) ? (int?)int.Parse(Request.Form["beginRange"].ToString()) : null;
            int? iEndRange = (Request.Form["endRange"] != "") && (Request.Form["endRange"] != null) ? (int?)int.Parse(Request.Form["endRange"].ToString()) : null;
            int? iEvent = (Request.Form["eventId"] != "0") && (Request.Form["eventId"] != null) ? (int?)int.Parse(Request.Form["eventId"].ToString()) : null;
            int? iJobPosition = (Request.Form["jobPositionID"] != "0") && (Request.Form["jobPositionID"] != null) ? (int?)int.Parse(Request.Form["jobPositionID"].ToString()) : null;
            int? iGenderIni = (Request.Form["genderIni"] != null) ? (int?)int.Parse(Request.Form["genderIni"].ToString()) : null;
            int? iGenderEnd = (Request.Form["genderEnd"] != null) ? (int?)int.Parse(Request.Form["genderEnd"].ToString()) : null;
            int? iCarrer = (Request.Form["carrerID"] != null) ? (int?)int.Parse(Request.Form["carrerID"].ToString()) : null;
            int? iUniversity = (Request.Form["universityID"] != null) ? (int?)int.Parse(Request.Form["universityID"].ToString()) : null;

            // Passes all fifteen optional filters so the filters grid can echo the criteria behind
            // the report.
            gvFiltros.DataSource = objPresenter.GetFiltrosExcel(iVacancy, iVacancyStatus, iPersonProcessStatus, iElement, iLevel, iBeginEvaluationDate, iEndEvaluationDate, iBeginRange, iEndRange, iEvent, iJobPosition, iGenderIni, iGenderEnd, iCarrer, iUniversity);
            
            gvFiltros.DataBind();

            // Clearing with buffering on drops anything already written, so the file starts with
            // the style block and the rendered form.
            Response.Clear();
            Response.Buffer = true;
            // Names the download Reporte.xls. The Excel content type makes the browser hand the
            // HTML to a spreadsheet application.
            Response.AddHeader("Content-Disposition", "inline;filename=Reporte.xls");
            Response.Charset = "";            
            Response.ContentType = "application/vnd.ms-excel";
            Response.ContentEncoding = System.Text.Encoding.Default;
            // Of the two Charset assignments, this later one, UTF-8, is the value the response
            // keeps.
            Response.Charset = "UTF-8";                  
            StringWriter sw = new StringWriter();
            HtmlTextWriter hw = new HtmlTextWriter(sw);
            // Renders form1 and its child controls into a string instead of into the normal page
            // output. The nested grids' handlers have already run during the DataBind calls above.
            form1.RenderControl(hw);

            // mso-number-format:\@ tells Excel to treat cells with the textmode class as text, so
            // their values are not converted to numbers.
            String style = "<style> .textmode { mso-number-format:\\@; } </style>";

            Response.Write(style);
            Response.Output.Write(sw.ToString());
            // Response.End stops the request after the flush, so the page's normal rendering
            // cannot append a second copy of the HTML.
            Response.Flush();
            Response.End();      
        }

        /// <summary>
        /// Handles binding of each outer profile row. It fills the shared fields for that profile,
        /// binds the nested gvResultados, and sets the level, position and color-count labels.
        /// Header and footer rows are ignored.
        /// </summary>
        protected void Repeater_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            { 
                int id_perfil = (int)DataBinder.Eval(e.Row.DataItem, "id_perfil");
                GridView gvResultados = (GridView)e.Row.FindControl("gvResultados");

                // Supplies the nivel and puesto labels; an empty result leaves those labels as
                // they were.
                DataTable dtPerfiles = objPresenter.GetPuestoNivelFromPerfil(id_perfil);
                // Both queries overwrite the shared fields, so the nested grid bound below must
                // use them before the next outer row replaces them.
                dtCompetencias = objPresenter.GetExcelProfile(CurrentIdentity.UserID, companyID, id_perfil, Culture);                
                dtResults = objPresenter.GetCompareExcelResults(CurrentIdentity.UserID,id_perfil, companyID);
                                
                if (dtPerfiles.Rows.Count > 0)
                {
                    ((Label)e.Row.FindControl("lblNivel")).Text = dtPerfiles.Rows[0]["nivel"].ToString();
                    ((Label)e.Row.FindControl("lblPuesto")).Text = dtPerfiles.Rows[0]["puesto"].ToString();
                }
                
                // Clone copies only the schema. The rows below are copied as strings and converted
                // back to each column's type when assigned.
                dtCompetenciasOrdenado = dtCompetencias.Clone();
                // Central competencies come first and non-central ones after, each group sorted by
                // nombre. Example: central {Team, Drive} and non-central {Analysis} become Drive,
                // Team, Analysis, so Analysis ends up as c3/r3.
                DataRow[] drCentrales = dtCompetencias.Select("bit_central = 1", "nombre");
                foreach (DataRow drCompetencia in drCentrales)
                {
                    DataRow drCompetenciaOrdenada = dtCompetenciasOrdenado.NewRow();
                    drCompetenciaOrdenada["id_var_competencia"] = drCompetencia["id_var_competencia"].ToString();
                    drCompetenciaOrdenada["nombre"] = drCompetencia["nombre"].ToString();
                    drCompetenciaOrdenada["bit_central"] = drCompetencia["bit_central"].ToString();
                    drCompetenciaOrdenada["valor"] = drCompetencia["valor"].ToString();
                    drCompetenciaOrdenada["clave"] = drCompetencia["clave"].ToString();
                    dtCompetenciasOrdenado.Rows.Add(drCompetenciaOrdenada);
                }
                // A row whose bit_central is neither 1 nor 0, such as null, matches neither filter
                // and is left out of the report.
                DataRow[] drNoCentrales = dtCompetencias.Select("bit_central = 0", "nombre");
                foreach (DataRow drCompetencia in drNoCentrales)
                {
                    DataRow drCompetenciaOrdenada = dtCompetenciasOrdenado.NewRow();
                    drCompetenciaOrdenada["id_var_competencia"] = drCompetencia["id_var_competencia"].ToString();
                    drCompetenciaOrdenada["nombre"] = drCompetencia["nombre"].ToString();
                    drCompetenciaOrdenada["bit_central"] = drCompetencia["bit_central"].ToString();
                    drCompetenciaOrdenada["valor"] = drCompetencia["valor"].ToString();
                    drCompetenciaOrdenada["clave"] = drCompetencia["clave"].ToString();
                    dtCompetenciasOrdenado.Rows.Add(drCompetenciaOrdenada);
                }

                // Column order matters: the nested grid finds cells by position. Its indices are
                // 2·i+4 for c_i and 2·i+5 for r_i, counted from this layout.
                dtResultsOrdenado = new DataTable();
                dtResultsOrdenado.Columns.Add("consecutivo");
                dtResultsOrdenado.Columns.Add("identificador");
                dtResultsOrdenado.Columns.Add("nombre_persona");
                dtResultsOrdenado.Columns.Add("vacante_origen");
                dtResultsOrdenado.Columns.Add("fecha_aplicacion");
                dtResultsOrdenado.Columns.Add("estatus");

                // One pair per ordered competency: c holds the result and r holds the yield,
                // numbered 1..N in display order.
                for (int i = 1; i <= dtCompetenciasOrdenado.Rows.Count; i++)
                {
                    dtResultsOrdenado.Columns.Add("c" + i.ToString());
                    dtResultsOrdenado.Columns.Add("r" + i.ToString());
                }
                dtResultsOrdenado.Columns.Add("rendimiento");
                dtResultsOrdenado.Columns.Add("excedente");
                // Solidity exists only in the full layout, which is why the offsets in
                // gvResultados_RowDataBound differ by one between layouts.
                if (bMuestraTodoMenosUV)
                    dtResultsOrdenado.Columns.Add("solidez");
                dtResultsOrdenado.Columns.Add("color");
                dtResultsOrdenado.Columns.Add("clasificacion");
                dtResultsOrdenado.Columns.Add("diferencia_rendimiento");
                // Each raw result row becomes one output row; the competency values are regrouped
                // into numbered pairs.
                foreach (DataRow drResults in dtResults.Rows)
                {
                    DataRow drResultadoOrdenado = dtResultsOrdenado.NewRow();
                    drResultadoOrdenado["consecutivo"] = drResults["id_temporal"].ToString();
                    drResultadoOrdenado["identificador"] = drResults["identificador"].ToString();                  
                    // The stored name is passed through the presenter's decrypt call before it is
                    // shown.
                    drResultadoOrdenado["nombre_persona"] = objUtilPresenter.GetDecryptFullName(drResults["nombre_persona"].ToString());
                    drResultadoOrdenado["vacante_origen"] = bMuestraTodoMenosUV ? drResults["vacante_origen"].ToString() : ((Label)e.Row.FindControl("lblPuesto")).Text; //Si solo ve por UV se envía puesto de UVs lblPuesto
                    drResultadoOrdenado["fecha_aplicacion"] = drResults["fecha_evaluacion"].ToString();
                    drResultadoOrdenado["estatus"] = drResults["estatus"].ToString();
                    // The first matching prefix wins and the status is replaced by its localized
                    // text. A status matching none of the three prefixes is kept as it came.
                    if (drResults["estatus"].ToString().StartsWith("En")) {
                        drResultadoOrdenado["estatus"] = CrystalReports.EvaluateInDiagnostic;
                    }
                    else if (drResults["estatus"].ToString().StartsWith("Contra")) {
                        drResultadoOrdenado["estatus"] = CrystalReports.EvaluateHired;
                    }
                    else if (drResults["estatus"].ToString().StartsWith("Descar")) {
                        drResultadoOrdenado["estatus"] = CrystalReports.EvaluateNotConsidered;
                    }
                    Int32 indice = 0;
                    foreach (DataRow drCompetencia in dtCompetenciasOrdenado.Rows)
                    {
                        indice++;
                        // The raw results carry one c<id> and one rn<id> column per competency id.
                        // A competency without those columns makes the indexer throw.
                        drResultadoOrdenado["c" + indice.ToString()] = drResults["c" + drCompetencia["id_var_competencia"].ToString()].ToString();
                        drResultadoOrdenado["r" + indice.ToString()] = drResults["rn" + drCompetencia["id_var_competencia"].ToString()].ToString();
                    }
                    drResultadoOrdenado["rendimiento"] = drResults["rendimiento"].ToString();
                    drResultadoOrdenado["excedente"] = drResults["excedente"].ToString();
                    // Only the exact text "SI" is localized; any other value is copied unchanged.
                    if (bMuestraTodoMenosUV)
                        drResultadoOrdenado["solidez"] = drResults["solidez_resultados"].ToString().Equals("SI") ? CrystalReports.Yes : drResults["solidez_resultados"].ToString();
                    drResultadoOrdenado["color"] = drResults["color"].ToString();
                    // Translates the name through the localized list. SingleOrDefault returns null
                    // when no entry matches and throws when more than one entry has the same
                    // nombre.
                    drResultadoOrdenado["clasificacion"] = listClasificacion.Where(p => p.nombre == drResults["clasificacion"].ToString()).Select(p => p.valor).SingleOrDefault();
                    drResultadoOrdenado["diferencia_rendimiento"] = drResults["diferencia_rendimiento"].ToString();
                    dtResultsOrdenado.Rows.Add(drResultadoOrdenado);
                }
                // Only the bound copy loses estatus in the reduced layout. dtResultsOrdenado keeps
                // it, so its column count is one more than the grid's.
                if (bMuestraTodoMenosUV)
                    gvResultados.DataSource = dtResultsOrdenado;
                else
                { 
                    //Si muestra todos los grupos no se remueve la columna de estatus
                    DataTable dt = dtResultsOrdenado.Copy();
                    dt.Columns.Remove("estatus");
                    dt.AcceptChanges();
                    gvResultados.DataSource = dt;
                }
                // Binding raises gvResultados_RowCreated and gvResultados_RowDataBound now, while
                // the shared fields still describe this profile.
                gvResultados.DataBind();
                
                // Counts per traffic-light color for this profile's summary labels.
                int totalAzul = 0;
                int totalAmarillo = 0;
                int totalRojo = 0;
                int totalNaranja = 0;
                int totalVerde = 0;
                // StartsWith is checked against the whole "name|hex" string. A row whose color
                // starts with none of the five names is counted in no total, including lblTotal.
                foreach (DataRow drResultadoOrdenado in dtResultsOrdenado.Rows) {
                    if (drResultadoOrdenado["color"].ToString().StartsWith("Verde"))
                        totalVerde++;
                    if (drResultadoOrdenado["color"].ToString().StartsWith("Azul"))
                        totalAzul++;
                    if (drResultadoOrdenado["color"].ToString().StartsWith("Amarillo"))
                        totalAmarillo++;
                    if (drResultadoOrdenado["color"].ToString().StartsWith("Naranja"))
                        totalNaranja++;
                    if (drResultadoOrdenado["color"].ToString().StartsWith("Rojo"))
                        totalRojo++;
                }

                ((Label)e.Row.FindControl("lblAmarillo")).Text = totalAmarillo.ToString();
                ((Label)e.Row.FindControl("lblAzul")).Text = totalAzul.ToString();
                ((Label)e.Row.FindControl("lblRojo")).Text = totalRojo.ToString();
                ((Label)e.Row.FindControl("lblNaranja")).Text = totalNaranja.ToString();
                ((Label)e.Row.FindControl("lblVerde")).Text = totalVerde.ToString();
                ((Label)e.Row.FindControl("lblTotal")).Text = (totalVerde+totalAmarillo+totalAzul+totalNaranja+totalRojo).ToString();

                // In the reduced layout, hides the second row of the result table and drops two
                // rows of the color distribution table.
                if (!bMuestraTodoMenosUV) { 
                HtmlTable tblDistribColores = (HtmlTable)e.Row.FindControl("tbDistColores");
                    
                HtmlTable tblReportResultColor = (HtmlTable)e.Row.FindControl("table");
                tblReportResultColor.Rows[1].Visible = false;                
                //Si se eliminan los grups no se muestran los colores naranja y rojo
                if (tblDistribColores.Rows.Count > 9) {                    
                    // Removing index 9 before 8 keeps index 8 pointing at the same row it had
                    // before the first removal.
                    tblDistribColores.Rows.RemoveAt(9);                    
                    tblDistribColores.Rows.RemoveAt(8);
                }
                }
            }
        }      

        /// <summary>
        /// Formats each data row of a nested results grid and builds its footer of averages. Cell
        /// positions come from the shared dtResultsOrdenado, so this handler assumes the grid shows
        /// the bound table's columns in order.
        /// </summary>
        protected void gvResultados_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            Int32 colCompetencias = dtResultsOrdenado.Columns.Count;
            // Full layout has 12 fixed columns, reduced has 11 (estatus still counted). Example:
            // three competencies in the full layout give 6+6+6=18 columns and (18-12)/2=3. In the
            // reduced layout they give 17 columns and (17-11)/2=3.
            Int32 nCompetenciasAplicadas = (colCompetencias - (bMuestraTodoMenosUV ? 12 : 11))/2;

            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Rows with an empty color keep their raw cell text and get no background.
                if (DataBinder.Eval(e.Row.DataItem, "color").ToString() != "")
                {
                    string color;
                    // The color field has the form "name|hex". In the Lite product, asterisks in
                    // the name part become spaces before matching.
                    if(!SecObj.ProductLite)
                        color = DataBinder.Eval(e.Row.DataItem, "color").ToString().Split('|')[0].ToString();
                    else
                        color = DataBinder.Eval(e.Row.DataItem, "color").ToString().Split('|')[0].ToString().Replace('*',' ');
                    
                    // The first name found wins. A name containing none of the five keeps its raw
                    // text but still gets the background below.
                    if (color.Contains("Verde"))
                    {
                        // The color cell sits at column count - 3 in the full layout and - 4 in
                        // the reduced one. With three competencies that is 18-3=15 or 17-4=13,
                        // both pointing at the color column.
                        e.Row.Cells[colCompetencias - (bMuestraTodoMenosUV ? 3 : 4)].Text = CrystalReports.Green;
                    }
                    else if (color.Contains("Amarillo"))
                    {
                        e.Row.Cells[colCompetencias - (bMuestraTodoMenosUV ? 3 : 4)].Text = CrystalReports.Yellow;
                    }
                    else if (color.Contains("Rojo"))
                    {
                        e.Row.Cells[colCompetencias - (bMuestraTodoMenosUV ? 3 : 4)].Text = CrystalReports.Red;
                    }
                    else if (color.Contains("Azul"))
                    {
                        e.Row.Cells[colCompetencias - (bMuestraTodoMenosUV ? 3 : 4)].Text = CrystalReports.Blue;
                    }
                    else if (color.Contains("Naranja"))
                    {
                        e.Row.Cells[colCompetencias - (bMuestraTodoMenosUV ? 3 : 4)].Text = CrystalReports.Orange;
                    }
                    // The text after the first '|' is used as a hex background color, so a
                    // non-empty color must contain the separator.
                    e.Row.Cells[colCompetencias - (bMuestraTodoMenosUV ? 3 : 4)].BackColor = Color.FromName("#" + DataBinder.Eval(e.Row.DataItem, "color").ToString().Split('|')[1].ToString());
                }
                
                // c_i sits at 2·i+4 in the full layout and 2·i+3 in the reduced one, and r_i
                // follows it. Example: c1 is cell 6 (full) or 5 (reduced). Empty values show as
                // N.A.
                for (int indice = 1; indice <= nCompetenciasAplicadas; indice++)
                {
                    e.Row.Cells[indice * 2 + (bMuestraTodoMenosUV ? 4 : 3)].Text = DataBinder.Eval(e.Row.DataItem, "c" + indice.ToString()).ToString().Equals("") ? "N.A." : DataBinder.Eval(e.Row.DataItem, "c" + indice.ToString()).ToString();
                    e.Row.Cells[indice * 2 + (bMuestraTodoMenosUV ? 5 : 4)].Text = DataBinder.Eval(e.Row.DataItem, "r" + indice.ToString()).ToString().Equals("") ? "N.A." : DataBinder.Eval(e.Row.DataItem, "r" + indice.ToString()).ToString();
                    e.Row.Cells[indice * 2 + (bMuestraTodoMenosUV ? 4 : 3)].Style.Add("align", "right");
                    e.Row.Cells[indice * 2 + (bMuestraTodoMenosUV ? 5 : 4)].Style.Add("align", "right");
                }
                // The same offset of 6 serves both layouts: the reduced grid has one column fewer,
                // but the count it is subtracted from still includes estatus. Empty yield and
                // excess show N.D.
                e.Row.Cells[colCompetencias - (bMuestraTodoMenosUV ? 6 : 6)].Text = DataBinder.Eval(e.Row.DataItem, "rendimiento").ToString().Equals("") ? "N.D." : DataBinder.Eval(e.Row.DataItem, "rendimiento").ToString();
                e.Row.Cells[colCompetencias - (bMuestraTodoMenosUV ? 5 : 5)].Text = DataBinder.Eval(e.Row.DataItem, "excedente").ToString().Equals("") ? "N.D." : DataBinder.Eval(e.Row.DataItem, "excedente").ToString();               
            }
            // The footer shows, under each competency, the mean and sample standard deviation of
            // the results and the mean yield. It also shows the means of yield and excess.
            if (e.Row.RowType == DataControlRowType.Footer) 
            {
                Table tblAvgRendExc;
                TableRow averageRow;
                TableRow deviationRow;
                TableCell cell;
                                
                tblAvgRendExc = new Table();
                averageRow = new TableRow();
                deviationRow = new TableRow();
                cell = new TableCell();
                cell.Text = CrystalReports.RepExcelCompGVAvg;
                averageRow.Cells.Add(cell);
                cell = new TableCell();                
                cell.Text = CrystalReports.RepExcelCompGVStdDeviation;
                deviationRow.Cells.Add(cell);
                tblAvgRendExc.Rows.Add(averageRow);
                tblAvgRendExc.Rows.Add(deviationRow);
                // The label table goes under the last leading column: estatus in the full layout,
                // the application date in the reduced one.
                e.Row.Cells[(bMuestraTodoMenosUV ? 5 : 4)].Controls.Add(tblAvgRendExc);
                
                for (int indice = 1; indice <= nCompetenciasAplicadas; indice++)
                {
                    int iCont = 0;
                    double resultAverage=0;
                    double yieldAverage=0;
                    double desvEst = 0;
                    foreach (DataRow drResultadoOrdenado in dtResultsOrdenado.Rows)
                    {
                        // Only rows with a non-empty result count, and their yield is parsed too.
                        // An empty yield next to a non-empty result makes float.Parse throw.
                        if (!drResultadoOrdenado["c" + indice.ToString()].ToString().Equals(""))
                        {
                            iCont++;
                            resultAverage += float.Parse(drResultadoOrdenado["c" + indice.ToString()].ToString());
                            yieldAverage += float.Parse(drResultadoOrdenado["r" + indice.ToString()].ToString());
                        }
                    }
                    // With no counted rows, these divisions are 0/0 and the cell shows NaN.
                    resultAverage = resultAverage / iCont;
                    yieldAverage = yieldAverage / iCont;
                    foreach (DataRow drResultadoOrdenado in dtResultsOrdenado.Rows)
                    {
                        if (!drResultadoOrdenado["c" + indice.ToString()].ToString().Equals(""))
                        {
                            // Squared distances from the mean, used for the sample standard
                            // deviation below.
                            desvEst += Math.Pow((double.Parse(drResultadoOrdenado["c" + indice.ToString()].ToString()) - resultAverage), 2);
                        }
                    }
                    tblAvgRendExc = new Table();
                    averageRow = new TableRow();
                    deviationRow = new TableRow();
                    cell = new TableCell();
                    cell.Text = Math.Round(resultAverage,2).ToString();
                    averageRow.Cells.Add(cell);
                    cell = new TableCell();
                    // Divides by count - 1 (sample deviation). Example: results 80, 90 and 100
                    // give mean 90, squared sum 100+0+100=200, 200/2=100 and √100=10. A single
                    // counted row gives 0/0, so NaN.
                    cell.Text = Math.Round(Math.Sqrt(desvEst / (iCont - 1)), 2).ToString();
                    deviationRow.Cells.Add(cell);
                    tblAvgRendExc.Rows.Add(averageRow);
                    tblAvgRendExc.Rows.Add(deviationRow);
                    e.Row.Cells[indice * 2 + (bMuestraTodoMenosUV ? 4 : 3)].Controls.Add(tblAvgRendExc);

                    tblAvgRendExc = new Table();
                    averageRow = new TableRow();
                    deviationRow = new TableRow();
                    cell = new TableCell();
                    cell.Text = Math.Round(yieldAverage,2).ToString();
                    averageRow.Cells.Add(cell);
                    cell = new TableCell();
                    // The yield column shows no deviation; the empty second row keeps the layout
                    // aligned with the result cell.
                    cell.Text = "";
                    deviationRow.Cells.Add(cell);
                    tblAvgRendExc.Rows.Add(averageRow);
                    tblAvgRendExc.Rows.Add(deviationRow);
                    e.Row.Cells[indice * 2 + (bMuestraTodoMenosUV ? 5 : 4)].Controls.Add(tblAvgRendExc);
                }
                //Promedio de rendimiento y excedente
                Double totalRend = 0;
                Double totalExc = 0;
                int cont = 0;
                // Rows with an empty yield are skipped, and excess is parsed only for the rows
                // that are counted.
                foreach (DataRow drResultadoOrdenado in dtResultsOrdenado.Rows)
                {
                    if (!drResultadoOrdenado["rendimiento"].ToString().Equals(""))
                    {
                        cont++;
                        totalRend += double.Parse(drResultadoOrdenado["rendimiento"].ToString());
                        totalExc += double.Parse(drResultadoOrdenado["excedente"].ToString());
                    }
                }

                tblAvgRendExc = new Table();
                averageRow = new TableRow();
                deviationRow = new TableRow();
                cell = new TableCell();
                // With no counted rows, cont is zero and both averages show NaN.
                cell.Text = Math.Round(totalRend / cont,2).ToString();
                averageRow.Cells.Add(cell);
                cell = new TableCell();
                cell.Text = "";
                deviationRow.Cells.Add(cell);
                tblAvgRendExc.Rows.Add(averageRow);
                tblAvgRendExc.Rows.Add(deviationRow);
                e.Row.Cells[colCompetencias - (bMuestraTodoMenosUV ? 6 : 6)].Controls.Add(tblAvgRendExc);

                tblAvgRendExc = new Table();
                averageRow = new TableRow();
                deviationRow = new TableRow();
                cell = new TableCell();
                cell.Text = Math.Round(totalExc / cont,2).ToString();
                averageRow.Cells.Add(cell);
                cell = new TableCell();
                cell.Text = "";
                deviationRow.Cells.Add(cell);
                tblAvgRendExc.Rows.Add(averageRow);
                tblAvgRendExc.Rows.Add(deviationRow);
                e.Row.Cells[colCompetencias - (bMuestraTodoMenosUV ? 5 : 5)].Controls.Add(tblAvgRendExc);
            }
        }

        /// <summary>
        /// Adds a bold extra header row above the grid's own header. The row holds nested tables
        /// with group titles, competency names, expected values and sub-headings. Its column spans
        /// add up to the data columns: 6+2N+6 in the full layout and 5+2N+5 in the reduced one.
        /// </summary>
        protected void gvResultados_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                GridView gridView = (GridView)sender;
                // The row is built detached and inserted at the end, so none of the cells added
                // here are bound to data.
                GridViewRow row = new GridViewRow(0, 0, DataControlRowType.Header, DataControlRowState.Insert);
                Table tblHeader = new Table();
                TableRow rNewRow = new TableRow();
                TableRow rNewRow2 = new TableRow();
                TableRow rNewRow3 = new TableRow();

                TableCell cell = new TableCell();
                // An empty cell shifts the group titles past the leading identity columns inside
                // the nested table.
                cell.ColumnSpan = (bMuestraTodoMenosUV) ? 5 : 4;
                rNewRow.Cells.Add(cell);
                cell = new TableCell();
                cell.Text = CrystalReports.RepExcelCompGVCompetences;
                rNewRow.Cells.Add(cell);

                cell = new TableCell();
                cell.ColumnSpan = (bMuestraTodoMenosUV) ? 5 : 4;
                rNewRow2.Cells.Add(cell);
                cell = new TableCell();
                cell.Text = CrystalReports.Profile;
                rNewRow2.Cells.Add(cell);
                
                cell = new TableCell();
                cell.Text = CrystalReports.RepExcelCompGVNumber;
                rNewRow3.Cells.Add(cell);
                cell = new TableCell();
                cell.Text = CrystalReports.RepExcelCompGVKey;
                rNewRow3.Cells.Add(cell);
                cell = new TableCell();
                cell.Text = CrystalReports.RepExcelCompGVName;
                rNewRow3.Cells.Add(cell);
                cell = new TableCell();
                // In the reduced layout, the origin column holds the profile's puesto (see
                // vacante_origen), so its title changes to match.
                cell.Text = (bMuestraTodoMenosUV)? CrystalReports.VacantPosition: CrystalReports.Profile;
                rNewRow3.Cells.Add(cell);
                cell = new TableCell();
                cell.Text = CrystalReports.RepExcelCompGVApplicationDate;
                rNewRow3.Cells.Add(cell);
                if (bMuestraTodoMenosUV) { 
                cell = new TableCell();
                cell.Text = CrystalReports.RepExcelCompGVStatus;
                rNewRow3.Cells.Add(cell);


                }

                tblHeader.Rows.Add(rNewRow);
                tblHeader.Rows.Add(rNewRow2);
                tblHeader.Rows.Add(rNewRow3);

                cell = new TableCell();
                // Spans the leading data columns, including status only in the full layout.
                cell.ColumnSpan = (bMuestraTodoMenosUV) ? 6 : 5;
                cell.Controls.Add(tblHeader);
                row.Controls.Add(cell);

                // Reads the ordered competencies, so this header only matches the data when it is
                // built after the outer row has filled dtCompetenciasOrdenado.
                foreach (DataRow drCompetencia in dtCompetenciasOrdenado.Rows)
                {
                    tblHeader = new Table();
                    rNewRow = new TableRow();
                    rNewRow2 = new TableRow();
                    rNewRow3 = new TableRow();
                    cell = new TableCell();
                    cell.ColumnSpan = 2;
                    cell.Text = drCompetencia["nombre"].ToString();
                    // The casts assume typed Boolean columns. Central competencies get a blue-grey
                    // name cell and key ones a light-gray value cell.
                    if (((Boolean)drCompetencia["bit_central"]))
                        cell.BackColor = Color.FromName("#d2e2e8"); ;
                    rNewRow.Cells.Add(cell);
                    cell = new TableCell();
                    cell.ColumnSpan = 2;
                    cell.Text = drCompetencia["valor"].ToString();
                    cell.Attributes.Add("Style", "text-align:center");
                    if (((Boolean)drCompetencia["clave"]))
                        cell.BackColor = Color.LightGray;
                    rNewRow2.Cells.Add(cell);
                    cell = new TableCell();
                    cell.Text = CrystalReports.RepExcelCompGVResult;
                    rNewRow3.Cells.Add(cell);
                    cell = new TableCell();
                    cell.Text = CrystalReports.RepExcelCompGVYield;
                    rNewRow3.Cells.Add(cell);
                    tblHeader.Rows.Add(rNewRow);
                    tblHeader.Rows.Add(rNewRow2);
                    tblHeader.Rows.Add(rNewRow3);
                    cell = new TableCell();
                    cell.ColumnSpan = 2;
                    cell.Controls.Add(tblHeader);
                    row.Controls.Add(cell);
                }

				// Each trailing column gets a two-row nested table with an empty first row, which
				// keeps its label on the same line as the sub-headings.
				tblHeader = new Table(); 
                rNewRow = new TableRow();
                rNewRow3 = new TableRow();
                cell = new TableCell();
                cell.Text = CrystalReports.RepExcelCompGVIntYield;
                rNewRow3.Cells.Add(cell);
                tblHeader.Rows.Add(rNewRow);
                tblHeader.Rows.Add(rNewRow3);
                cell = new TableCell();
                cell.Controls.Add(tblHeader);
                row.Cells.Add(cell);
                
                tblHeader = new Table(); 
                rNewRow = new TableRow();
                rNewRow3 = new TableRow();
                cell = new TableCell();
                cell.Text = CrystalReports.RepExcelCompGVExcessYield;
                rNewRow3.Cells.Add(cell);
                tblHeader.Rows.Add(rNewRow);
                tblHeader.Rows.Add(rNewRow3);
                cell = new TableCell();
                cell.Controls.Add(tblHeader);
                row.Cells.Add(cell);

                // Solidity is added only in the full layout, matching the data column added in the
                // outer row handler.
                if (bMuestraTodoMenosUV)
                {
                    tblHeader = new Table();
                    rNewRow = new TableRow();
                    rNewRow3 = new TableRow();
                    cell = new TableCell();
                    cell.Text = CrystalReports.RepExcelCompGVSolidity;
                    rNewRow3.Cells.Add(cell);
                    tblHeader.Rows.Add(rNewRow);
                    tblHeader.Rows.Add(rNewRow3);
                    cell = new TableCell();
                    cell.Controls.Add(tblHeader);
                    row.Cells.Add(cell);
                }
				
                tblHeader = new Table(); 
                rNewRow = new TableRow();
                rNewRow3 = new TableRow();
                cell = new TableCell();
                cell.Text = CrystalReports.RepExcelCompGVColor;
                rNewRow3.Cells.Add(cell);
                tblHeader.Rows.Add(rNewRow);
                tblHeader.Rows.Add(rNewRow3);
                cell = new TableCell();
                cell.Controls.Add(tblHeader);
                row.Cells.Add(cell);
                
                tblHeader = new Table(); 
                rNewRow = new TableRow();
                rNewRow3 = new TableRow();
                cell = new TableCell();
                cell.Text = CrystalReports.Clasification;
                rNewRow3.Cells.Add(cell);
                tblHeader.Rows.Add(rNewRow);
                tblHeader.Rows.Add(rNewRow3);
                cell = new TableCell();
                cell.Controls.Add(tblHeader);
                row.Cells.Add(cell);

                tblHeader = new Table();
                rNewRow = new TableRow();
                rNewRow3 = new TableRow();
                cell = new TableCell();
                cell.Text = CrystalReports.RepExcelCompGVDifvsGrp;
                rNewRow3.Cells.Add(cell);
                tblHeader.Rows.Add(rNewRow);
                tblHeader.Rows.Add(rNewRow3);
                cell = new TableCell();
                cell.Controls.Add(tblHeader);
                row.Cells.Add(cell);


                row.Font.Bold = true;
                row.HorizontalAlign = HorizontalAlign.Center;
                // Controls[0] is the grid's child table, and inserting at index 0 places this row
                // above the generated header row.
                gridView.Controls[0].Controls.AddAt(0, row);
            }
        }
    }
}
