/*
 * Builds a competence results report from the posted filter form and sends it to the browser as an
 * HTML table served with an Excel content type and an attachment header. Page_Load reads the
 * filters and loads the competence profile and result rows through the presenter. It reorders them
 * into dtCompetenciasOrdenado and dtResultsOrdenado, binds both grids, fills the colour-count and
 * per-status average labels, deletes the user's temporary candidate rows and renders form1
 * straight into the response. During gvResultados.DataBind, gvResultados_RowCreated inserts a
 * two-level header and gvResultados_RowDataBound rewrites data cells and fills the footer with
 * averages and deviations. Both handlers read the ordered tables and bMuestraTodoMenosUV, so those
 * fields must be set before binding. When the flag is false the status and solidez columns are
 * left out, which shifts many cell indexes by one.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web.UI;
using System.Web.UI.WebControls;
using MultiLanguageControls;
using ModelIntermediateClasses;
using ZalviTor.Common;
using DORBETRA.Olympus.Application;
using SecurityManager.Security;
using DORBETRA.Olympus.Presenters.Reports;
using System.Text;
using DORBETRA.Elrerio.Utility;

namespace ZalviTor.Reportes
{
    using CrystalReports = MultiLanguageControls.CrystalReports;

    /// <summary>
    /// Page whose only output is the exported file; Page_Load ends the response itself, so the
    /// normal page render never runs.
    /// </summary>
    public class reporteExcelCompetencias : BasePage
    {
        /// <summary>
        /// Source of every data set used here, and also the call that deletes the user's temporary
        /// candidate rows once the data has been read.
        /// </summary>
        private CrystalReportsPresenter objPresenter = new CrystalReportsPresenter();
        /// <summary>
        /// Starts true and is cleared in Page_Load for any role other than the two checked there.
        /// When false, the solidez column is never created, estatus is removed from the bound
        /// table, the status-average table is hidden and two colour-distribution rows are removed.
        /// </summary>
        bool bMuestraTodoMenosUV = true;
        /// <summary>
        /// Raw result rows from the presenter, one per evaluated person, with competence columns
        /// named after the full competence code.
        /// </summary>
        DataTable dtResults;
        /// <summary>
        /// Competence profile rows with code, nombre and bit_central; dtCompetenciasOrdenado is
        /// cloned from it so it has the same columns.
        /// </summary>
        DataTable dtCompetencias;
        /// <summary>
        /// Competences reordered with central ones first; its row order fixes the order of
        /// competence column pairs in the results table, the header and the footer.
        /// </summary>
        DataTable dtCompetenciasOrdenado;
        /// <summary>
        /// Results reshaped into the exported column layout; it is also the table the row handlers
        /// read for column counts and footer statistics.
        /// </summary>
        DataTable dtResultsOrdenado;
        /// <summary>
        /// Lookup used to turn the clasificacion name in each result row into its valor for the
        /// export.
        /// </summary>
        Lista_Clasificacion[] listClasificacion;
        /// <summary>
        /// Name of the UI culture chosen in Page_Load, passed to the presenter so that profile and
        /// classification texts come back in that language.
        /// </summary>
        string Culture;
        /// <summary>
        /// Rendered by hand into the response body, so everything exported must sit inside this
        /// form.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.GridView gvFiltros;
        protected System.Web.UI.WebControls.GridView gvResultados;
        /// <summary>
        /// Colour distribution table; in the restricted mode its rows at index 8 and 9 are removed.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlTable tbDistColores;
        protected System.Web.UI.WebControls.Label lblVerde;
        protected System.Web.UI.WebControls.Label lblAzul;
        protected System.Web.UI.WebControls.Label lblAmarillo;
        protected System.Web.UI.WebControls.Label lblNaranja;
        protected System.Web.UI.WebControls.Label lblRojo;
        protected System.Web.UI.WebControls.Label lblTotal;
        protected System.Web.UI.HtmlControls.HtmlTableRow trDistFrecMsg1;
        protected System.Web.UI.HtmlControls.HtmlTableRow trDistFrecMsg2;
        /// <summary>
        /// Per-status averages table, hidden entirely in the restricted mode.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlTable tbPromEstatus;
        protected System.Web.UI.WebControls.Label lblRendContratados;
        protected System.Web.UI.WebControls.Label lblExcContratados;
        protected System.Web.UI.WebControls.Label lblRendDiagnostico;
        protected System.Web.UI.WebControls.Label lblExcDiagnostico;
        protected System.Web.UI.WebControls.Label lblRendSC;
        protected System.Web.UI.WebControls.Label lblExcSC;
        /// <summary>
        /// Used here only to read ProductLite, which changes how colour names are cleaned in the
        /// data rows.
        /// </summary>
        SecurityController SecObj = new SecurityController();

        /// <summary>
        /// Does all the work in one pass: parse filters, load and reshape data, bind the grids,
        /// compute summary labels, then stream form1 as an Excel download and end the response.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // A user whose role code matches neither constant gets the restricted export without
            // status and solidez.
            if (!CurrentCredentials.Codigo_Rol.Equals(ROL_FA) && !CurrentCredentials.Codigo_Rol.Equals(ROL_SOP))
                bMuestraTodoMenosUV = false;

            // companyID has no null check, so a post without it makes int.Parse throw before
            // anything else is loaded.
            int CompanyID = CompanyConfiguration.CurrentCompanyConfiguration.GetCompanyCalculate(int.Parse(Request.Form["companyID"]));
            // A missing language field or the value "0" both give an empty string, which the next
            // line treats as Spanish.
            string Language = Request.Form["language"] != "0" && Request.Form["language"] != null ? Request.Form["language"].ToString() : string.Empty;

            // Only "I" selects en-US; every other value gives es-MX. Only the UI culture changes,
            // so the int.Parse and DateTime.Parse calls below still use the thread's
            // CurrentCulture.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Language.Equals("I") ? "en-US" : "es-MX");
            Culture = Thread.CurrentThread.CurrentUICulture.Name;
            // Classification, profile and results are all fetched before the filters are parsed;
            // the filters below are only used to build the filter summary grid.
            listClasificacion = objPresenter.GetClasification(Culture);
            dtCompetencias = objPresenter.GetExcelProfile(CurrentIdentity.UserID, CompanyID, null, Culture);
            dtResults = objPresenter.GetExcelResults(CurrentIdentity.UserID, CompanyID);

            // For the ID filters, both a missing field and "0" mean no filter and become null; any
            // other text must parse as an integer or the request fails.
            int? vacancyID = Request.Form["vacancyID"] != "0" && Request.Form["vacancyID"] != null ? int.Parse(Request.Form["vacancyID"].ToString()) : (int?)null;
            int? vacancyStatusID = Request.Form["vacancyStatusID"] != "0" && Request.Form["vacancyStatusID"] != null ? int.Parse(Request.Form["vacancyStatusID"].ToString()) : (int?)null;
            int? personProcessStatusID = Request.Form["personProcessStatusID"] != "0" && Request.Form["personProcessStatusID"] != null ? int.Parse(Request.Form["personProcessStatusID"].ToString()) : (int?)null;
            int? elementID = Request.Form["elementID"] != "0" && Request.Form["elementID"] != null ? int.Parse(Request.Form["elementID"].ToString()) : (int?)null;
            int? levelID = Request.Form["levelID"] != "0" && Request.Form["levelID"] != null ? int.Parse(Request.Form["levelID"].ToString()) : (int?)null;
            // Dates and ranges use the empty string instead of "0" as the no-filter marker,
            // because 0 is a valid range value.
            DateTime? beginEvaluationDate = Request.Form["beginEvaluationDate"] != "" && Request.Form["beginEvaluationDate"] != null ? DateTime.Parse(Request.Form["beginEvaluationDate"].ToString()) : (DateTime?)null;
            DateTime? endEvaluationDate = Request.Form["endEvaluationDate"] != "" && Request.Form["endEvaluationDate"] != null ? DateTime.Parse(Request.Form["endEvaluationDate"].ToString()) : (DateTime?)null;
            int? beginRange = Request.Form["beginRange"] != "" && Request.Form["beginRange"] != null ? int.Parse(Request.Form["beginRange"].ToString()) : (int?)null;
            int? endRange = Request.Form["endRange"] != "" && Request.Form["endRange"] != null ? int.Parse(Request.Form["endRange"].ToString()) : (int?)null;
            int? eventId = Request.Form["eventId"] != "0" && Request.Form["eventId"] != null ? int.Parse(Request.Form["eventId"].ToString()) : (int?)null;
            int? jobPositionID = Request.Form["jobPositionID"] != "0" && Request.Form["jobPositionID"] != null ? int.Parse(Request.Form["jobPositionID"].ToString()) : (int?)null;
            // These four only check for null, so a posted "0" becomes the value 0 rather than
            // null.
            int? genderIni = Request.Form["genderIni"] != null ? int.Parse(Request.Form["genderIni"].ToString()) : (int?)null;
            int? genderEnd = Request.Form["genderEnd"] != null ? int.Parse(Request.Form["genderEnd"].ToString()) : (int?)null;
            int? carrerID = Request.Form["carrerID"] != null ? int.Parse(Request.Form["carrerID"].ToString()) : (int?)null;
            int? universityID = Request.Form["universityID"] != null ? int.Parse(Request.Form["universityID"].ToString()) : (int?)null;

            // The filter summary is a separate grid bound first; it goes into the exported file
            // above the results.
            gvFiltros.DataSource = objPresenter.GetFiltrosExcel(vacancyID, vacancyStatusID, personProcessStatusID, elementID, levelID, beginEvaluationDate, endEvaluationDate, beginRange, endRange, eventId, jobPositionID, genderIni, genderEnd, carrerID, universityID);
            gvFiltros.DataBind();

            //SECCIÓN PARA GENERAR DINAMICAMENTE EL DATATABLE DE COMPETENCIAS
            dtCompetenciasOrdenado = dtCompetencias.Clone();

            // Copies profile rows into the clone in two passes so that central competences
            // (bit_central = 1) come first and each group is sorted by nombre.
            DataRow orderedCompetence;
            foreach (DataRow dr in dtCompetencias.Select("bit_central = 1", "nombre"))
            {
                orderedCompetence = dtCompetenciasOrdenado.NewRow();
                orderedCompetence["code"] = dr["code"].ToString();
                orderedCompetence["nombre"] = dr["nombre"].ToString();
                orderedCompetence["bit_central"] = dr["bit_central"].ToString();
                dtCompetenciasOrdenado.Rows.Add(orderedCompetence);
            }
            // Rows whose bit_central is neither 1 nor 0, such as nulls, match neither Select and
            // are left out of the report.
            foreach (DataRow dr in dtCompetencias.Select("bit_central = 0", "nombre"))
            {
                orderedCompetence = dtCompetenciasOrdenado.NewRow();
                orderedCompetence["code"] = dr["code"].ToString();
                orderedCompetence["nombre"] = dr["nombre"].ToString();
                orderedCompetence["bit_central"] = dr["bit_central"].ToString();
                dtCompetenciasOrdenado.Rows.Add(orderedCompetence);
            }

            //SECCIÓN PARA GENERAR DINAMICAMENTE EL DATATABLE DE RESULTADOS
            dtResultsOrdenado = new DataTable();
            // Column layout: six fixed columns, then a c/r pair per competence, then rendimiento,
            // excedente, optional solidez, color, clasificacion, diferencia_rendimiento. With 3
            // competences that is 6 + 6 + 6 = 18 columns, or 17 without solidez; the row handlers
            // depend on this exact order.
            dtResultsOrdenado.Columns.Add("consecutivo");
            dtResultsOrdenado.Columns.Add("identificador");
            dtResultsOrdenado.Columns.Add("nombre_persona");
            dtResultsOrdenado.Columns.Add("puesto_actual");
            dtResultsOrdenado.Columns.Add("fecha_aplicacion");
            dtResultsOrdenado.Columns.Add("estatus");
            foreach (DataRow dr in dtCompetenciasOrdenado.Rows)
            {
                // The "comp" part of the code is stripped for the new column names, so code
                // "comp12" gives columns c12 and r12.
                dtResultsOrdenado.Columns.Add("c" + dr["code"].ToString().Replace("comp", ""));
                dtResultsOrdenado.Columns.Add("r" + dr["code"].ToString().Replace("comp", ""));
            }
            dtResultsOrdenado.Columns.Add("rendimiento");
            dtResultsOrdenado.Columns.Add("excedente");
            // solidez is added only in the full mode; the column count then differs by one, which
            // the index arithmetic in gvResultados_RowDataBound accounts for.
            if (bMuestraTodoMenosUV)
                dtResultsOrdenado.Columns.Add("solidez");
            dtResultsOrdenado.Columns.Add("color");
            dtResultsOrdenado.Columns.Add("clasificacion");
            dtResultsOrdenado.Columns.Add("diferencia_rendimiento");

            DataRow orderedRow;
            // Each source row becomes one row of dtResultsOrdenado, copied field by field into the
            // new layout.
            foreach (DataRow drResults in dtResults.Rows)
            {
                orderedRow = dtResultsOrdenado.NewRow();
                orderedRow["consecutivo"] = drResults["id_temporal"].ToString();
                orderedRow["identificador"] = drResults["identificador"].ToString();
                // The stored name is passed through AES.DecryptFullName before export; the other
                // identity fields are copied as they are.
                orderedRow["nombre_persona"] = AES.DecryptFullName(drResults["nombre_persona"].ToString());
                orderedRow["puesto_actual"] = drResults["puesto_actual"].ToString();
                orderedRow["fecha_aplicacion"] = drResults["fecha_evaluacion"].ToString();

                // The stored status is matched by its Spanish prefix and replaced with the
                // localized resource text. A status matching none of the four prefixes leaves the
                // column unset.
                if (drResults["estatus"].ToString().StartsWith("En"))
                {
                    orderedRow["estatus"] = CrystalReports.EvaluateInDiagnostic;
                }
                else if (drResults["estatus"].ToString().StartsWith("Contra"))
                {
                    orderedRow["estatus"] = CrystalReports.EvaluateHired;
                }
                else if (drResults["estatus"].ToString().StartsWith("Descar"))
                {
                    orderedRow["estatus"] = CrystalReports.EvaluateNotConsidered;
                }
                else if (drResults["estatus"].ToString().StartsWith("Migra"))
                {
                    orderedRow["estatus"] = CrystalReports.Migrate;
                }

                int count = 0;
                foreach (DataRow dr in dtCompetenciasOrdenado.Rows)
                {
                    count++;
                    // The source columns use the full code: "c" + code for the result and "rn" +
                    // code for the yield, so code "comp12" reads ccomp12 and rncomp12 into c12 and
                    // r12.
                    orderedRow["c" + dr["code"].ToString().Replace("comp", "")] = drResults["c" + dr["code"].ToString()].ToString();
                    orderedRow["r" + dr["code"].ToString().Replace("comp", "")] = drResults["rn" + dr["code"].ToString()].ToString();
                }
                orderedRow["rendimiento"] = drResults["rendimiento"].ToString();
                orderedRow["excedente"] = drResults["excedente"].ToString();
                // A stored "SI" is shown as the localized Yes text; any other value is copied
                // unchanged.
                if (bMuestraTodoMenosUV)
                    orderedRow["solidez"] = drResults["solidez_resultados"].ToString() == "SI"
                                           ? CrystalReports.Yes
                                           : drResults["solidez_resultados"].ToString();

                // The color value is kept in its raw form, a name and a hex code separated by '|',
                // which gvResultados_RowDataBound splits later.
                orderedRow["color"] = drResults["color"].ToString();
                // SingleOrDefault throws if two classification entries share the same nombre, and
                // gives the default when none matches.
                orderedRow["clasificacion"] = listClasificacion.Where(p => p.nombre == drResults["clasificacion"].ToString()).Select(p => p.valor).SingleOrDefault();
                orderedRow["diferencia_rendimiento"] = drResults["diferencia_rendimiento"].ToString();
                dtResultsOrdenado.Rows.Add(orderedRow);
            }

            //Si el sistema muestra resultados de inventario, se agrega columna, en caso contrario se remueve de los DT
            if (bMuestraTodoMenosUV)
                gvResultados.DataSource = dtResultsOrdenado;
            else
            {
                // The grid gets a copy without estatus. dtResultsOrdenado keeps the column because
                // the summary loop below reads it and the row handlers compute indexes from its
                // column count.
                DataTable dt = dtResultsOrdenado.Copy();

                dt.Columns.Remove("estatus");
                dt.AcceptChanges();
                gvResultados.DataSource = dt;
            }

            gvResultados.DataBind();

            //INICIA - Evalua la distribución de los colores e imprime el resultado.
            int verde = 0;
            int azul = 0;
            int amarillo = 0;
            int naranja = 0;
            int rojo = 0;
            double promP = 0, promC = 0, promD = 0;
            double totalExP = 0, totalExC = 0, totalExD = 0;
            int countP = 0, countC = 0, countD = 0;

            // One pass over the reshaped rows counts the five colour groups and accumulates
            // rendimiento and excedente per status group.
            foreach (DataRow dr in dtResultsOrdenado.Rows)
            {
                // Colours are matched by the start of the raw "name|hex" string, so a row with any
                // other name is counted in no group and also left out of lblTotal.
                if (dr["color"].ToString().StartsWith("Verde"))
                    verde++;
                if (dr["color"].ToString().StartsWith("Azul"))
                    azul++;
                if (dr["color"].ToString().StartsWith("Amarillo"))
                    amarillo++;
                if (dr["color"].ToString().StartsWith("Naranja"))
                    naranja++;
                if (dr["color"].ToString().StartsWith("Rojo"))
                    rojo++;

                //Inicia - Calc Promedios por estatus.
                if (!dr["rendimiento"].ToString().Equals(""))
                {
                    // Rows without rendimiento take no part in any average. Each test accepts a
                    // Spanish and an English prefix and then writes back the same resource text
                    // the first pass would use; rows in none of the three groups, such as migrated
                    // ones, are not averaged.
                    if (dr["estatus"].ToString().StartsWith("En") || dr["estatus"].ToString().StartsWith("Diagn"))
                    {
                        dr["estatus"] = CrystalReports.EvaluateInDiagnostic;
                        countD++;
                        promD += double.Parse(dr["rendimiento"].ToString());
                        totalExD += double.Parse(dr["excedente"].ToString());
                    }
                    else if (dr["estatus"].ToString().StartsWith("Contra") || dr["estatus"].ToString().StartsWith("Hir"))
                    {
                        dr["estatus"] = CrystalReports.EvaluateHired;
                        countC++;
                        promC += double.Parse(dr["rendimiento"].ToString());
                        totalExC += double.Parse(dr["excedente"].ToString());
                    }
                    else if (dr["estatus"].ToString().StartsWith("Descar") || dr["estatus"].ToString().StartsWith("Not C") || dr["estatus"].ToString().StartsWith("Not c") || dr["estatus"].ToString().StartsWith("Disc"))
                    {
                        dr["estatus"] = CrystalReports.EvaluateNotConsidered;
                        countP++;
                        promP += double.Parse(dr["rendimiento"].ToString());
                        totalExP += double.Parse(dr["excedente"].ToString());
                    }
                }
            }

            lblAmarillo.Text = amarillo.ToString();
            lblAzul.Text = azul.ToString();
            lblRojo.Text = rojo.ToString();
            lblNaranja.Text = naranja.ToString();
            lblVerde.Text = verde.ToString();
            lblTotal.Text = (verde + amarillo + azul + naranja + rojo).ToString();

            // Each sum is tested instead of its count, which avoids dividing by a zero count: two
            // hired rows with rendimiento 80 and 90 give 170 / 2 = 85, while an empty group shows
            // "0".
            lblRendContratados.Text = promC > 0 ? Math.Round(promC / countC, 2).ToString() : "0";
            lblRendDiagnostico.Text = promD > 0 ? Math.Round(promD / countD, 2).ToString() : "0";
            lblRendSC.Text = promP > 0 ? Math.Round(promP / countP, 2).ToString() : "0";
            lblExcContratados.Text = totalExC > 0 ? Math.Round(totalExC / countC, 2).ToString() : "0";
            lblExcDiagnostico.Text = totalExD > 0 ? Math.Round(totalExD / countD, 2).ToString() : "0";
            lblExcSC.Text = totalExP > 0 ? Math.Round(totalExP / countP, 2).ToString() : "0";
            //FIN - Evalua la distribución de los colores e imprime el resultado.

            if (!bMuestraTodoMenosUV)
            {
                tbPromEstatus.Visible = false;
                // Row 9 is removed before row 8 so that the first removal does not shift the index
                // of the second.
                if (tbDistColores.Rows.Count > 9)
                {
                    tbDistColores.Rows.RemoveAt(9);
                    tbDistColores.Rows.RemoveAt(8);
                }
            }

            //Limpia la temporal.
            objPresenter.DeleteCandidates(CurrentIdentity.UserID);

            // Discards any buffered output and sets the headers so that the browser saves the body
            // as Reporte.xls opened by a spreadsheet program.
            Response.Clear();
            Response.Buffer = true;
            Response.AddHeader("Content-Disposition", "attachment;filename=Reporte.xls");
            Response.Charset = "";
            Response.ContentType = "application/vnd.ms-excel";
            Response.ContentEncoding = Encoding.Default;
            Response.Charset = "UTF-8";
            StringWriter stringWrite = new StringWriter();
            HtmlTextWriter htmlWrite = new HtmlTextWriter(stringWrite);
            // Renders the form with both grids into a string; this is where the header and data
            // cells built during binding become HTML.
            form1.RenderControl(htmlWrite);
            // Defines a textmode class whose mso-number-format tells Excel to keep a cell's
            // contents as text instead of converting them to numbers or dates.
            var style = "<style> .textmode { mso-number-format:\\@; } </style>";
            Response.Write(style);
            Response.Output.Write(stringWrite.ToString());
            Response.Flush();
            // Ends the request after the file is written, so nothing from the normal page
            // lifecycle is appended.
            Response.End();
        }

        /// <summary>
        /// Rewrites each data row's colour, competence and yield cells and builds the footer
        /// statistics. All cell indexes are derived from dtResultsOrdenado.Columns.Count, which
        /// includes estatus even though the restricted mode's grid does not.
        /// </summary>
        protected void gvResultados_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // With 3 competences, count is 18 in full mode and 17 in restricted mode, where the
            // bound grid has only 16 columns because estatus was removed.
            int count = dtResultsOrdenado.Columns.Count;
            int comp_count = (count - (bMuestraTodoMenosUV ? 12 : 11)) / 2;

            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                ///INICIA - Colorear dinámicamente las celdas del gridview
                if (DataBinder.Eval(e.Row.DataItem, "color").ToString() != "")
                {
                    string color;
                    // In the lite product any '*' in the colour name is replaced with a space
                    // before matching; otherwise the name is used as stored.
                    if (!SecObj.ProductLite)
                    {
                        // Only the part before '|' is the colour name; the part after it is the
                        // hex code used for the background below.
                        color = DataBinder.Eval(e.Row.DataItem, "color").ToString().Split('|')[0].ToString();
                    }
                    else
                    {
                        color = DataBinder.Eval(e.Row.DataItem, "color").ToString().Split('|')[0].ToString().Replace('*', ' ');
                    }
                    // Here the name is matched with Contains, unlike the StartsWith counts in
                    // Page_Load; a name matching none of these keeps its bound text but still gets
                    // the background.
                    if (color.Contains("Verde"))
                    {
                        // The colour cell is count-3 in full mode and count-4 in restricted mode:
                        // with 3 competences, cell 15 of 18 or cell 13 of the 16 bound columns.
                        e.Row.Cells[count - (bMuestraTodoMenosUV ? 3 : 4)].Text = CrystalReports.Green;
                    }
                    else if (color.Contains("Amarillo"))
                    {
                        e.Row.Cells[count - (bMuestraTodoMenosUV ? 3 : 4)].Text = CrystalReports.Yellow;
                    }
                    else if (color.Contains("Rojo"))
                    {
                        e.Row.Cells[count - (bMuestraTodoMenosUV ? 3 : 4)].Text = CrystalReports.Red;
                    }
                    else if (color.Contains("Azul"))
                    {
                        e.Row.Cells[count - (bMuestraTodoMenosUV ? 3 : 4)].Text = CrystalReports.Blue;
                    }
                    else if (color.Contains("Naranja"))
                    {
                        e.Row.Cells[count - (bMuestraTodoMenosUV ? 3 : 4)].Text = CrystalReports.Orange;
                    }
                    // The hex part gets a '#' prefix and becomes the cell background; a colour
                    // value without '|' makes the index [1] throw.
                    e.Row.Cells[count - (bMuestraTodoMenosUV ? 3 : 4)].BackColor = Color.FromName("#" + DataBinder.Eval(e.Row.DataItem, "color").ToString().Split('|')[1].ToString());
                }

                // Competence pairs start right after the fixed columns: for i = 1 the result cell
                // is 6 in full mode or 5 in restricted mode, and the yield cell is the next one.
                int i = 1;
                foreach (DataRow dr in dtCompetenciasOrdenado.Rows)
                {
                    // An empty competence value is shown as "N.A." instead of a blank cell.
                    e.Row.Cells[(i * 2) + (bMuestraTodoMenosUV ? 4 : 3)].Text = DataBinder.Eval(e.Row.DataItem, "c" + dr["code"].ToString().Replace("comp", "")).ToString().Equals("") ?
                                                                                            "N.A." :
                                                                                            DataBinder.Eval(e.Row.DataItem, "c" + dr["code"].ToString().Replace("comp", "")).ToString();
                    e.Row.Cells[(i * 2) + (bMuestraTodoMenosUV ? 5 : 4)].Text = DataBinder.Eval(e.Row.DataItem, "r" + dr["code"].ToString().Replace("comp", "")).ToString().Equals("") ?
                                                                                            "N.A." :
                                                                                            DataBinder.Eval(e.Row.DataItem, "r" + dr["code"].ToString().Replace("comp", "")).ToString();
                    i++;
                }
                // The offsets are the same in both modes because the missing solidez and the
                // removed estatus cancel out: with 3 competences rendimiento is cell 12 in full
                // mode (count 18) and cell 11 in restricted mode (count 17).
                e.Row.Cells[count - (bMuestraTodoMenosUV ? 6 : 6)].Text = DataBinder.Eval(e.Row.DataItem, "rendimiento").ToString().Equals("") ?
                                                                                        "N.D." :
                                                                                        DataBinder.Eval(e.Row.DataItem, "rendimiento").ToString();
                e.Row.Cells[count - (bMuestraTodoMenosUV ? 5 : 5)].Text = DataBinder.Eval(e.Row.DataItem, "excedente").ToString().Equals("") ?
                                                                                        "N.D." :
                                                                                        DataBinder.Eval(e.Row.DataItem, "excedente").ToString();

                ///TERMINA - Colorear dinámicamente las celdas del gridview
            }
            else if (e.Row.RowType == DataControlRowType.Footer)
            {
                // Footer: a small two-row table with the average and standard deviation labels
                // goes into the last fixed column, and each numeric column below gets a matching
                // two-row table.
                Table t = new Table();
                TableRow averageRow = new TableRow();
                TableRow deviationRow = new TableRow();
                TableCell tc = new TableCell();
                tc.Text = CrystalReports.RepExcelCompGVAvg;
                averageRow.Cells.Add(tc);
                tc = new TableCell();
                tc.Text = CrystalReports.RepExcelCompGVStdDeviation;
                deviationRow.Cells.Add(tc);
                t.Rows.Add(averageRow);
                t.Rows.Add(deviationRow);
                // Cell 5 is estatus in full mode and cell 4 is the application date in restricted
                // mode, the last column before the competences.
                e.Row.Cells[bMuestraTodoMenosUV ? 5 : 4].Controls.Add(t);

                int i = 1;
                foreach (DataRow dr in dtCompetenciasOrdenado.Rows)
                {
                    // Statistics are computed separately for each competence, over only the rows
                    // that have a value in its c column.
                    int resultCount = 0;
                    double avg = 0, avgY = 0, dev = 0;
                    string code = dr["code"].ToString().Replace("comp", "");
                    foreach (DataRow orderedRow in dtResultsOrdenado.Rows)
                    {
                        if (!orderedRow["c" + code].ToString().Equals(""))
                        {
                            resultCount++;
                            // Yield values are summed only for rows whose result is present, so
                            // both averages share the same row count.
                            avg += float.Parse(orderedRow["c" + code].ToString());
                            avgY += float.Parse(orderedRow["r" + code].ToString());
                        }
                    }
                    // With no results for this competence resultCount is 0 and both averages
                    // become NaN.
                    avg = avg / resultCount;
                    avgY = avgY / resultCount;
                    // Second pass adds the squared distance of each result from the average just
                    // computed.
                    foreach (DataRow orderedRow in dtResultsOrdenado.Rows)
                    {
                        if (!orderedRow["c" + code].ToString().Equals(""))
                            dev += Math.Pow(double.Parse(orderedRow["c" + code].ToString()) - avg, 2);
                    }

                    t = new Table();
                    averageRow = new TableRow();
                    deviationRow = new TableRow();
                    tc = new TableCell();
                    tc.Text = Math.Round(avg, 2).ToString();
                    averageRow.Cells.Add(tc);
                    tc = new TableCell();
                    // Sample standard deviation with n - 1: results 80, 90 and 100 give avg 90,
                    // dev 100 + 0 + 100 = 200, 200 / 2 = 100, sqrt 10.
                    tc.Text = Math.Round(Math.Sqrt(dev / (resultCount - 1)), 2).ToString();
                    // The comparison is against the text produced by ToString, so whether it
                    // matches depends on the culture used for formatting.
                    if (tc.Text.ToLower() == "infinito")
                        tc.Text = "N.A";
                    deviationRow.Cells.Add(tc);
                    t.Rows.Add(averageRow);
                    t.Rows.Add(deviationRow);
                    e.Row.Cells[(i * 2) + (bMuestraTodoMenosUV ? 4 : 3)].Controls.Add(t);

                    // The yield cell gets only its average; the empty second row keeps its table
                    // the same height as the result cell's table.
                    t = new Table();
                    averageRow = new TableRow();
                    deviationRow = new TableRow();
                    tc = new TableCell();
                    tc.Text = Math.Round(avgY, 2).ToString();
                    averageRow.Cells.Add(tc);
                    tc = new TableCell();
                    tc.Text = "";
                    deviationRow.Cells.Add(tc);
                    t.Rows.Add(averageRow);
                    t.Rows.Add(deviationRow);
                    e.Row.Cells[(i * 2) + (bMuestraTodoMenosUV ? 5 : 4)].Controls.Add(t);
                    i++;
                }

                // Overall rendimiento and excedente averages use only rows that have a rendimiento
                // value, the same rows counted in the per-status averages.
                double sum = 0, excessSum = 0;
                int yieldCount = 0;
                foreach (DataRow orderedRow in dtResultsOrdenado.Rows)
                {
                    if (!orderedRow["rendimiento"].ToString().Equals(""))
                    {
                        yieldCount++;
                        sum += double.Parse(orderedRow["rendimiento"].ToString());
                        excessSum += double.Parse(orderedRow["excedente"].ToString());
                    }
                }

                t = new Table();
                averageRow = new TableRow();
                deviationRow = new TableRow();
                tc = new TableCell();
                // Only rows with a rendimiento value count here. With none, yieldCount is 0 and the
                // result is NaN.
                tc.Text = Math.Round(sum / yieldCount, 2).ToString();
                averageRow.Cells.Add(tc);
                tc = new TableCell();
                tc.Text = "";
                deviationRow.Cells.Add(tc);
                t.Rows.Add(averageRow);
                t.Rows.Add(deviationRow);
                e.Row.Cells[count - (bMuestraTodoMenosUV ? 6 : 6)].Controls.Add(t);

                t = new Table();
                averageRow = new TableRow();
                deviationRow = new TableRow();
                tc = new TableCell();
                // Divides by the same count as rendimiento, so excedente is averaged over rows
                // selected by rendimiento, and gives NaN when that count is zero.
                tc.Text = Math.Round(excessSum / yieldCount, 2).ToString();
                averageRow.Cells.Add(tc);
                tc = new TableCell();
                tc.Text = "";
                deviationRow.Cells.Add(tc);
                t.Rows.Add(averageRow);
                t.Rows.Add(deviationRow);
                e.Row.Cells[count - (bMuestraTodoMenosUV ? 5 : 5)].Controls.Add(t);
            }
        }

        /// <summary>
        /// Builds an extra header row above the grid's own header, grouping columns into the fixed
        /// block, one block per competence and one cell per trailing column.
        /// </summary>
        protected void gvResultados_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                GridView gridView = (GridView)sender;
                // A standalone header row; it is inserted into the grid's table at the end of this
                // method instead of being returned.
                GridViewRow tablehead = new GridViewRow(0, 0, DataControlRowType.Header, DataControlRowState.Insert);


                Table table = new Table();
                TableRow tableCompetenciaRow = new TableRow();
                TableRow tableResultRow = new TableRow();
                TableCell cellCompetencia = new TableCell();
                // A blank spacer spans 5 (or 4) columns so that the competences label sits over
                // the last fixed column, just before the first competence pair.
                cellCompetencia.ColumnSpan = bMuestraTodoMenosUV ? 5 : 4;
                tableCompetenciaRow.Cells.Add(cellCompetencia);
                cellCompetencia = new TableCell();
                cellCompetencia.Text = CrystalReports.RepExcelCompGVCompetences;
                tableCompetenciaRow.Cells.Add(cellCompetencia);

                TableCell cellResult = new TableCell();
                cellResult.Text = CrystalReports.RepExcelCompGVNumber;
                tableResultRow.Cells.Add(cellResult);
                cellResult = new TableCell();
                cellResult.Text = CrystalReports.RepExcelCompGVKey;
                tableResultRow.Cells.Add(cellResult);
                cellResult = new TableCell();
                cellResult.Text = CrystalReports.RepExcelCompGVName;
                tableResultRow.Cells.Add(cellResult);
                cellResult = new TableCell();
                cellResult.Text = CrystalReports.RepExcelCompGVJobPosition;
                tableResultRow.Cells.Add(cellResult);
                cellResult = new TableCell();
                cellResult.Text = CrystalReports.RepExcelCompGVApplicationDate;
                tableResultRow.Cells.Add(cellResult);
                // The status label exists only in full mode, matching the estatus column removed
                // from the restricted grid.
                if (bMuestraTodoMenosUV)
                {
                    cellResult = new TableCell();
                    cellResult.Text = CrystalReports.RepExcelCompGVStatus;
                    tableResultRow.Cells.Add(cellResult);
                }

                table.Rows.Add(tableCompetenciaRow);
                table.Rows.Add(tableResultRow);

                cellCompetencia = new TableCell();
                // The fixed block spans 6 or 5 columns. With 3 competences the header covers 6 + 6
                // + 6 = 18 columns in full mode and 5 + 6 + 5 = 16 in restricted mode, matching
                // the bound columns.
                cellCompetencia.ColumnSpan = bMuestraTodoMenosUV ? 6 : 5;
                cellCompetencia.Controls.Add(table);
                tablehead.Controls.Add(cellCompetencia);

                // One two-column cell per competence, in the same order as the c/r pairs, with the
                // name on top and result and yield labels below.
                foreach (DataRow dr in dtCompetenciasOrdenado.Rows)
                {
                    table = new Table();
                    tableCompetenciaRow = new TableRow();
                    tableResultRow = new TableRow();
                    cellCompetencia = new TableCell();
                    cellCompetencia.ColumnSpan = 2;
                    cellCompetencia.Text = dr["nombre"].ToString();
                    // Central competences are shaded so they stand out from the others, which all
                    // follow them in the ordered table.
                    if ((bool)dr["bit_central"]) cellCompetencia.BackColor = Color.FromName("#d2e2e8");
                    tableCompetenciaRow.Cells.Add(cellCompetencia);

                    cellResult = new TableCell();
                    cellResult.Text = CrystalReports.RepExcelCompGVResult;
                    tableResultRow.Cells.Add(cellResult);
                    cellResult = new TableCell();
                    cellResult.Text = CrystalReports.RepExcelCompGVYield;
                    tableResultRow.Cells.Add(cellResult);

                    table.Rows.Add(tableCompetenciaRow);
                    table.Rows.Add(tableResultRow);

                    cellCompetencia = new TableCell();
                    cellCompetencia.ColumnSpan = 2;
                    cellCompetencia.Controls.Add(table);
                    tablehead.Controls.Add(cellCompetencia);
                }

                // Each trailing column gets its own single-column cell with an empty top row, so
                // its label lines up with the lower row of the competence blocks.
                table = new Table();
                tableCompetenciaRow = new TableRow();
                tableResultRow = new TableRow();
                cellCompetencia = new TableCell();
                tableCompetenciaRow.Cells.Add(cellCompetencia);
                cellResult = new TableCell();
                cellResult.Text = CrystalReports.RepExcelCompGVIntYield;
                tableResultRow.Cells.Add(cellResult);
                table.Rows.Add(tableCompetenciaRow);
                table.Rows.Add(tableResultRow);
                cellCompetencia = new TableCell();
                cellCompetencia.Controls.Add(table);
                tablehead.Cells.Add(cellCompetencia);

                table = new Table();
                tableCompetenciaRow = new TableRow();
                tableResultRow = new TableRow();
                cellCompetencia = new TableCell();
                tableCompetenciaRow.Cells.Add(cellCompetencia);
                cellResult = new TableCell();
                cellResult.Text = CrystalReports.RepExcelCompGVExcessYield;
                tableResultRow.Cells.Add(cellResult);
                table.Rows.Add(tableCompetenciaRow);
                table.Rows.Add(tableResultRow);
                cellCompetencia = new TableCell();
                cellCompetencia.Controls.Add(table);
                tablehead.Cells.Add(cellCompetencia);

                // The solidity label is added only in full mode, where the solidez column exists.
                if (bMuestraTodoMenosUV)
                {
                    table = new Table();
                    tableCompetenciaRow = new TableRow();
                    tableResultRow = new TableRow();
                    cellCompetencia = new TableCell();
                    tableCompetenciaRow.Cells.Add(cellCompetencia);
                    cellResult = new TableCell();
                    cellResult.Text = CrystalReports.RepExcelCompGVSolidity;
                    tableResultRow.Cells.Add(cellResult);
                    table.Rows.Add(tableCompetenciaRow);
                    table.Rows.Add(tableResultRow);
                    cellCompetencia = new TableCell();
                    cellCompetencia.Controls.Add(table);
                    tablehead.Cells.Add(cellCompetencia);
                }
                table = new Table();
                tableCompetenciaRow = new TableRow();
                tableResultRow = new TableRow();
                cellCompetencia = new TableCell();
                tableCompetenciaRow.Cells.Add(cellCompetencia);
                cellResult = new TableCell();
                cellResult.Text = CrystalReports.RepExcelCompGVColor;
                tableResultRow.Cells.Add(cellResult);
                table.Rows.Add(tableCompetenciaRow);
                table.Rows.Add(tableResultRow);
                cellCompetencia = new TableCell();
                cellCompetencia.Controls.Add(table);
                tablehead.Cells.Add(cellCompetencia);

                table = new Table();
                tableCompetenciaRow = new TableRow();
                tableResultRow = new TableRow();
                cellCompetencia = new TableCell();
                tableCompetenciaRow.Cells.Add(cellCompetencia);
                cellResult = new TableCell();
                cellResult.Text = CrystalReports.Clasification;
                tableResultRow.Cells.Add(cellResult);
                table.Rows.Add(tableCompetenciaRow);
                table.Rows.Add(tableResultRow);
                cellCompetencia = new TableCell();
                cellCompetencia.Controls.Add(table);
                tablehead.Cells.Add(cellCompetencia);

                table = new Table();
                tableCompetenciaRow = new TableRow();
                tableResultRow = new TableRow();
                cellCompetencia = new TableCell();
                tableCompetenciaRow.Cells.Add(cellCompetencia);
                cellResult = new TableCell();
                cellResult.Text = CrystalReports.RepExcelCompGVDifvsGrp;
                tableResultRow.Cells.Add(cellResult);
                table.Rows.Add(tableCompetenciaRow);
                table.Rows.Add(tableResultRow);
                cellCompetencia = new TableCell();
                cellCompetencia.Controls.Add(table);
                tablehead.Cells.Add(cellCompetencia);




                // CABECERA DE LAS COMPETENCIAS 
                tablehead.Font.Bold = true;
                tablehead.HorizontalAlign = HorizontalAlign.Center;
                // Controls[0] is the grid's inner table; inserting at index 0 puts this row above
                // the grid's own header.
                gridView.Controls[0].Controls.AddAt(0, tablehead);
            }
        }
    }
}
