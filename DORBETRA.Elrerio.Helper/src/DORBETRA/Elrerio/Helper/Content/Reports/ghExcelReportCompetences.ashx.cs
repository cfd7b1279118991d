/*
 * Builds and downloads an Excel competence report in two requests. A request without openXls=true
 * reads evaluation ids and a language flag from the '&'-separated body and loads the competence,
 * result and filter data. It reshapes the results into one row per person, with a result/yield
 * column pair for each competence, and binds them to GridViews whose RowCreated and RowDataBound
 * handlers add a grouped header, localized colours and a footer of statistics. It then parks the
 * grids, the colour counts and the per-status averages in session. A later request with
 * openXls=true renders those session items inside a throwaway Page and form and sends the HTML as
 * an Excel attachment. The instance fields carry the reshaped tables and the role flag from
 * ProcessRequest into the grid handlers, so they must be filled before DataBind.
 */
using DORBETRA.Elrerio.Helper.Classes;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Classes.Security;
using DORBETRA.Elrerio.Helper.Models;
using DORBETRA.Elrerio.Helper.Models.Reports;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace DORBETRA.Elrerio.Helper.Content.Reports
{
    /// <summary>
    /// Needs session state because the two requests of the export pass the built grids and totals
    /// to each other through the session.
    /// </summary>
    public class ghExcelReportCompetences : IHttpHandler, IRequiresSessionState
    {

        /// <summary>
        /// Raw result rows for the user as returned by GetExcelResults; only read while building
        /// dtResultsOrdenado.
        /// </summary>
        DataTable dtResults;
        /// <summary>
        /// Competence list from GetExcelProfile; the code reads its code, nombre and bit_central
        /// columns.
        /// </summary>
        DataTable dtCompetencias;
        /// <summary>
        /// Same schema as dtCompetencias, with central competences first and then the rest, each
        /// group ordered by nombre. Its row order fixes the order of the competence column pairs,
        /// the header blocks and the footer cells, which keeps all three aligned.
        /// </summary>
        DataTable dtCompetenciasOrdenado;
        /// <summary>
        /// One row per person: six identity columns, a c/r pair per competence, then the trailing
        /// score columns. The grid handlers read it both as data and to compute cell positions from
        /// its column count.
        /// </summary>
        DataTable dtResultsOrdenado;

        /// <summary>
        /// Localized classification entries, used to turn a result's clasificacion name into its
        /// valor.
        /// </summary>
        Lista_Clasificacion[] listClasificacion;

        /// <summary>
        /// In the building branch it is set true only for roles FA and SP, and it adds the estatus
        /// and solidez columns, the status averages table and the colour message rows. Only that
        /// branch assigns it, so in the openXls request it keeps this initial true.
        /// </summary>
        bool bMuestraTodoMenosUV = true;

        /// <summary>
        /// Parses the query string value as dd/MM/yy with a two-digit year. A missing or blank
        /// value gives defaultValue, and text in any other shape makes ParseExact throw
        /// FormatException.
        /// </summary>
        private DateTime? GetRequestDateTimeValue(HttpContext context, string key, DateTime? defaultValue = null)
        {
            var strValue = GetRequestStringValue(context, key);
            return string.IsNullOrWhiteSpace(strValue) ? defaultValue : (DateTime?)DateTime.ParseExact(strValue, "dd/MM/yy", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A missing or blank value gives defaultValue, and non-numeric text makes int.Parse throw.
        /// </summary>
        private int? GetRequestIntValue(HttpContext context, string key, int? defaultValue = null)
        {
            var strValue = GetRequestStringValue(context, key);
            return string.IsNullOrWhiteSpace(strValue) ? defaultValue : (int?)int.Parse(strValue);
        }

        /// <summary>
        /// Looks only at the query string, not at the posted body, so the filter parameters must
        /// come in the URL.
        /// </summary>
        private string GetRequestStringValue(HttpContext context, string key, string defaultValue = null)
        {
            return context.Request.QueryString[key] != null ? context.Request.QueryString[key].ToString() : defaultValue;
        }

        /// <summary>
        /// The openXls parameter picks the mode. Without it the report is built and parked in
        /// session and nothing is written to the response. With openXls=true the parked data is
        /// rendered and downloaded, which needs an earlier building request in the same session.
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            // The body is read as raw text and split by hand, so the position of a segment, not a
            // key name, decides its meaning.
            string rawBody = "";
            using (StreamReader reader = new StreamReader(context.Request.InputStream))
            {
                rawBody = reader.ReadToEnd();
            }

            List<string> requestData = rawBody.Split('&').ToList();
            
            string language = Thread.CurrentThread.CurrentUICulture.Name;

            string languageParam = "";
            // With two or fewer segments the thread cultures stay as they came in, and the
            // localized strings and number formats follow them.
            if (requestData.Count > 2)
            {
                languageParam = requestData[2];
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(languageParam.Equals("I") ? "en-US" : "es-MX", true);
                Thread.CurrentThread.CurrentCulture = new CultureInfo(languageParam.Equals("I") ? "en-US" : "es-MX", true);
                language = Thread.CurrentThread.CurrentUICulture.Name;
            }

            // Request.Params merges the query string, form fields, cookies and server variables,
            // so openXls and lng may arrive by any of them.
            if (context.Request.Params["openXls"] == "true")
            {
                var lng = context.Request.Params["lng"];
                // The download request takes its language from lng instead of the body, using the
                // same I-means-English rule, so the labels GetForm adds come out in the requested
                // language.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(lng.Equals("I") ? "en-US" : "es-MX", true);
                Thread.CurrentThread.CurrentCulture = new CultureInfo(lng.Equals("I") ? "en-US" : "es-MX", true);
                language = Thread.CurrentThread.CurrentUICulture.Name;

                // All four items written at the end of the building branch must be present; if any
                // is missing nothing is written and the response stays empty.
                if (context.Session["ExcelDataGvFiltros"] != null && context.Session["ExcelDataGvResultados"] != null && context.Session["ExcelDataTotals"] != null && context.Session["ExcelDataColorCount"] != null)
                {
                    GridView gvFiltrosPrint = (GridView)context.Session["ExcelDataGvFiltros"];
                    GridView gvResultadosPrint = (GridView)context.Session["ExcelDataGvResultados"];

                    Dictionary<string, string> colorCount = (Dictionary<string, string>)context.Session["ExcelDataColorCount"];
                    Dictionary<string, string> totals = (Dictionary<string, string>)context.Session["ExcelDataTotals"];

                    // A Page and form are needed because GridView rendering checks that it sits
                    // inside a server form. Event validation is turned off because there is no
                    // postback to validate.
                    Page pageToRender = new Page { EnableEventValidation = false };
                    HtmlForm htmlForm = GetForm(gvFiltrosPrint, gvResultadosPrint, colorCount, totals);

                    pageToRender.Controls.Add(htmlForm);
                    // DesignerInitialize initializes the control tree outside the normal page life
                    // cycle, so RenderControl can be called directly.
                    pageToRender.DesignerInitialize();

                    // The buffered response is cleared and marked as an attachment named
                    // Reporte.xls with the Excel MIME type, so the browser hands the HTML tables
                    // to Excel.
                    context.Response.Clear();
                    context.Response.Buffer = true;
                    context.Response.AddHeader("Content-Disposition", "attachment;filename=Reporte.xls");
                    context.Response.Charset = "";
                    context.Response.ContentType = "application/vnd.ms-excel";
                    context.Response.ContentEncoding = Encoding.Default;
                    // The header charset is the last value assigned, UTF-8, while the body bytes
                    // are produced with ContentEncoding.
                    context.Response.Charset = "UTF-8";

                    StringWriter sw = new StringWriter();
                    HtmlTextWriter hw = new HtmlTextWriter(sw);

                    pageToRender.RenderControl(hw);

                    // The style block is written before the page markup. Cells with the textmode
                    // class would be kept as text by Excel through mso-number-format.
                    string style = @"<style> .textmode { mso-number-format:\@; } </style>";
                    context.Response.Write(style);
                    context.Response.Output.Write(sw.ToString());
                    context.Response.Flush();
                    // Response.End stops the request after the flush, so nothing else is appended
                    // to the file.
                    context.Response.End();
                }
            }
            else
            {
                // Building branch: loads the data, reshapes it, binds the grids, computes the side
                // tables and parks everything in session.
                CrystalReportsPresenter reportPresenter = new CrystalReportsPresenter();
                // The identity must be a PyxoomHelperIdentity. Its user id, company id and role
                // drive every data call below.
                PyxoomHelperIdentity userDetails = (PyxoomHelperIdentity)context.User.Identity;
                bMuestraTodoMenosUV = new string[] { "FA", "SP" }.ToList().Contains(userDetails.Rol);
                int idCompany = CorporativeModel.GetCompanyIdForCalculate(userDetails.CompanyId);
                // Fetched with the culture chosen above, so the classification values come out in
                // the report language.
                listClasificacion = reportPresenter.GetClasification(Thread.CurrentThread.CurrentUICulture.Name);

                #region Datos Gráfica
                // Evaluation ids arrive pipe-separated in body segment 0; for example, 12|15|20
                // gives three ids.
                string evalIds = requestData[0];
                List<string> evalsFinales = evalIds.Split('|').ToList();

                ModelTracking model = new ModelTracking();

                // Runs before the profile and result reads for the same user and company.
                // DeleteCandidatesData is called for that user only after all reads are done.
                model.FillDataForComparativeReport(evalsFinales, string.Empty, userDetails.UserId, false, idCompany);
                #endregion

                #region Datos Competencias
                this.dtCompetencias = reportPresenter.GetExcelProfile(userDetails.UserId, idCompany, null, Thread.CurrentThread.CurrentUICulture.Name);
                #endregion

                #region Datos Resultados

                this.dtResults = new ReportsBusinessComponent().GetExcelResults(userDetails.UserId, idCompany, Thread.CurrentThread.CurrentUICulture.Name);
                #endregion

                #region Datos Fltros
                // Each filter is optional. The values only feed GetFiltrosExcel, which builds the
                // filter summary printed above the results.
                var vacancyId = GetRequestIntValue(context, "vacancyID");
                var vacancyStatusId = GetRequestIntValue(context, "vacancyStatusID");
                var personProcessStatusId = GetRequestIntValue(context, "personProcessStatusID");

                var elementId = GetRequestIntValue(context, "elementID");
                var levelId = GetRequestIntValue(context, "levelID");
                var beginEvaluationDate = GetRequestDateTimeValue(context, "beginEvaluationDate");
                var endEvaluationDate = GetRequestDateTimeValue(context, "endEvaluationDate");
                var beginRange = GetRequestIntValue(context, "beginRange");
                var endRange = GetRequestIntValue(context, "endRange");
                var eventId = GetRequestIntValue(context, "eventId");
                var jobPositionId = GetRequestIntValue(context, "jobPositionID");
                var genderIni = GetRequestIntValue(context, "genderIni");
                var genderEnd = GetRequestIntValue(context, "genderEnd");
                var carrerId = GetRequestIntValue(context, "carrerID");
                var UniversityId = GetRequestIntValue(context, "universityID");

                // Headerless grid, so only the filter rows appear in the export.
                GridView gvFiltrosPrint = new GridView
                {
                    ShowHeader = false,
                    AutoGenerateColumns = true,
                    DataSource = reportPresenter.GetFiltrosExcel(vacancyId, vacancyStatusId, personProcessStatusId, elementId, levelId, beginEvaluationDate, endEvaluationDate, beginRange, endRange, eventId, jobPositionId, genderIni, genderEnd, carrerId, UniversityId)
                };
                gvFiltrosPrint.DataBind();
                #endregion

                // Clone copies the schema and column types but no rows. RowCreated depends on this
                // when it casts bit_central to bool.
                this.dtCompetenciasOrdenado = dtCompetencias.Clone();
                // The sort argument of Select orders each group by nombre: central competences
                // alphabetically, then non-central ones alphabetically. Rows with any other
                // bit_central value are dropped from the report.
                foreach (DataRow row in dtCompetencias.Select("bit_central = 1", "nombre"))
                {
                    DataRow rowTmp = dtCompetenciasOrdenado.NewRow();
                    rowTmp["code"] = row["code"].ToString();
                    rowTmp["nombre"] = row["nombre"].ToString();
                    rowTmp["bit_central"] = row["bit_central"].ToString();
                    dtCompetenciasOrdenado.Rows.Add(rowTmp);
                }
                foreach (DataRow row in dtCompetencias.Select("bit_central = 0", "nombre"))
                {
                    DataRow rowTmp = dtCompetenciasOrdenado.NewRow();
                    rowTmp["code"] = row["code"].ToString();
                    rowTmp["nombre"] = row["nombre"].ToString();
                    rowTmp["bit_central"] = row["bit_central"].ToString();
                    dtCompetenciasOrdenado.Rows.Add(rowTmp);
                }

                // This column layout fixes the grid's cell indexes. With N competences and the
                // full role view there are 6 + 2N + 6 columns; for N = 3 that gives 18 columns,
                // with rendimiento at 12 and color at 15.
                this.dtResultsOrdenado = new DataTable();
                this.dtResultsOrdenado.Columns.Add("consecutivo");
                this.dtResultsOrdenado.Columns.Add("identificador");
                this.dtResultsOrdenado.Columns.Add("nombre_persona");
                this.dtResultsOrdenado.Columns.Add("puesto_actual");
                this.dtResultsOrdenado.Columns.Add("fecha_aplicacion");
                this.dtResultsOrdenado.Columns.Add("estatus");
                foreach (DataRow row in dtCompetenciasOrdenado.Rows)
                {
                    // For example, code comp12 becomes columns c12 (result) and r12 (yield).
                    this.dtResultsOrdenado.Columns.Add("c" + row["code"].ToString().Replace("comp", ""));
                    this.dtResultsOrdenado.Columns.Add("r" + row["code"].ToString().Replace("comp", ""));
                }

                this.dtResultsOrdenado.Columns.Add("rendimiento");
                this.dtResultsOrdenado.Columns.Add("excedente");
                // solidez exists only in the full view, which shifts the trailing column offsets
                // used by the grid handlers.
                if (bMuestraTodoMenosUV)
                    this.dtResultsOrdenado.Columns.Add("solidez");
                this.dtResultsOrdenado.Columns.Add("color");
                this.dtResultsOrdenado.Columns.Add("clasificacion");
                this.dtResultsOrdenado.Columns.Add("diferencia_rendimiento");

                // Each raw result row yields one reshaped row, and its values are copied as text.
                foreach (DataRow drResults in dtResults.Rows)
                {
                    DataRow row = this.dtResultsOrdenado.NewRow();
                    row["consecutivo"] = drResults["id_temporal"].ToString();
                    row["identificador"] = drResults["identificador"].ToString();
                    // The stored name is decrypted before it goes into the report.
                    row["nombre_persona"] = Encryption.DecryptFullName(drResults["nombre_persona"].ToString());
                    row["puesto_actual"] = drResults["puesto_actual"].ToString();
                    row["fecha_aplicacion"] = drResults["fecha_evaluacion"].ToString();
                    #region Idiomas
                    // Status is localized by Spanish prefix. A status that matches none of the
                    // four prefixes leaves the column unset, which reads back as empty text.
                    if ((drResults["estatus"].ToString().StartsWith("En")))
                    {
                        row["estatus"] = LngElrerioHelper.EvaluateInDiagnostic;
                    }
                    else if ((drResults["estatus"].ToString().StartsWith("Contra")))
                    {
                        row["estatus"] = LngElrerioHelper.EvaluateHired;
                    }
                    else if ((drResults["estatus"].ToString().StartsWith("Descar")))
                    {
                        row["estatus"] = LngElrerioHelper.EvaluateNotConsidered;
                    }
                    else if ((drResults["estatus"].ToString().StartsWith("Migra")))
                    {
                        row["estatus"] = LngElrerioHelper.Migrate;
                    }
                    #endregion
                    int i = 0;
                    foreach (DataRow row2 in dtCompetenciasOrdenado.Rows)
                    {
                        i++;
                        string codigo = row2["code"].ToString();
                        // The source columns keep the full code: for comp12 the result is read
                        // from ccomp12 and the yield from rncomp12. A competence missing from the
                        // raw results makes this lookup throw.
                        row["c" + codigo.Replace("comp", "")] = drResults["c" + codigo].ToString();
                        row["r" + codigo.Replace("comp", "")] = drResults["rn" + codigo].ToString();
                    }
                    row["rendimiento"] = drResults["rendimiento"].ToString();
                    row["excedente"] = drResults["excedente"].ToString();
                    if (bMuestraTodoMenosUV)
                        row["solidez"] = drResults["solidez_resultados"].ToString() == "SI" ? LngElrerioHelper.Yes : (drResults["solidez_resultados"].ToString());
                    row["color"] = drResults["color"].ToString();
                    // If no entry has a matching nombre, SingleOrDefault gives null; if two or
                    // more match, it throws InvalidOperationException.
                    row["clasificacion"] = listClasificacion.Where(p => p.nombre == drResults["clasificacion"].ToString()).Select(p => p.valor).SingleOrDefault();
                    row["diferencia_rendimiento"] = drResults["diferencia_rendimiento"].ToString();
                    dtResultsOrdenado.Rows.Add(row);
                }

                GridView gvResultsForPrint = new GridView
                {
                    AutoGenerateColumns = true,
                    ShowHeader = false,
                    ShowFooter = true
                };
                // The handlers must be attached before DataBind, which fires them. Both read the
                // instance fields filled above.
                gvResultsForPrint.RowCreated += gvResultados_RowCreated;
                gvResultsForPrint.RowDataBound += gvResultados_RowDataBound;

                if (bMuestraTodoMenosUV)
                {
                    gvResultsForPrint.DataSource = dtResultsOrdenado;
                }
                else
                {
                    // Restricted roles get a copy without estatus. The original keeps the column
                    // for the status averages below and for the column count that RowDataBound
                    // uses.
                    DataTable dtTempResultadosOrdenados = dtResultsOrdenado.Copy();
                    dtTempResultadosOrdenados.Columns.Remove("estatus");
                    dtTempResultadosOrdenados.AcceptChanges();

                    gvResultsForPrint.DataSource = dtTempResultadosOrdenados;
                }
                // Binding raises RowCreated and RowDataBound for the header, every data row and
                // the footer, so the grid's cell text and footer statistics are fixed here.
                gvResultsForPrint.DataBind();

                // The counts match Spanish colour prefixes on the raw color text. Rows with an
                // empty or unknown colour are not counted, so Total can be lower than the row
                // count.
                int azules = 0, amarillos = 0, rojos = 0, naranjas = 0, verdes = 0;
                double rendimientoDiagnostico = 0, rendimientoCont = 0, rendimientoNoSC = 0;
                double excedenteDiagnostico = 0, excedenteCont = 0, excedenteNoSC = 0;
                int contadorDiagnostico = 0, contadorCont = 0, contadorNoSC = 0;
                foreach (DataRow row in dtResultsOrdenado.Rows)
                {
                    if (row["color"].ToString().StartsWith("Verde"))
                        verdes++;
                    if (row["color"].ToString().StartsWith("Azul"))
                        azules++;
                    if (row["color"].ToString().StartsWith("Amarillo"))
                        amarillos++;
                    if (row["color"].ToString().StartsWith("Naranja"))
                        naranjas++;
                    if (row["color"].ToString().StartsWith("Rojo"))
                        rojos++;

                    // Rows without rendimiento are left out of the status averages. A row that has
                    // rendimiento must also have a numeric excedente, because both are parsed in
                    // the same step.
                    if (!row["rendimiento"].ToString().Equals(""))
                    {
                        // Each status group accepts its Spanish prefix and English prefixes, and
                        // the matched row's estatus is rewritten to the localized label. A row
                        // that matches no group is left out of all three averages.
                        if (row["estatus"].ToString().StartsWith("En") || row["estatus"].ToString().StartsWith("In D"))
                        {
                            row["estatus"] = LngElrerioHelper.EvaluateInDiagnostic;
                            contadorDiagnostico++;
                            rendimientoDiagnostico += double.Parse(row["rendimiento"].ToString());
                            excedenteDiagnostico += double.Parse(row["excedente"].ToString());
                        }
                        else if (row["estatus"].ToString().StartsWith("Contra") || row["estatus"].ToString().StartsWith("Hir"))
                        {
                            row["estatus"] = LngElrerioHelper.EvaluateHired;
                            contadorCont++;
                            rendimientoCont += double.Parse(row["rendimiento"].ToString());
                            excedenteCont += double.Parse(row["excedente"].ToString());
                        }
                        else if (row["estatus"].ToString().StartsWith("Descar") || row["estatus"].ToString().StartsWith("Not C") || row["estatus"].ToString().StartsWith("Not c") || (row["estatus"].ToString().StartsWith("Disc")))
                        {
                            row["estatus"] = LngElrerioHelper.EvaluateNotConsidered;
                            contadorNoSC++;
                            rendimientoNoSC += double.Parse(row["rendimiento"].ToString());
                            excedenteNoSC += double.Parse(row["excedente"].ToString());
                        }
                    }
                }

                // The keys are English colour names plus Total, which are exactly the keys
                // GetReportTableColorDistribution looks up. Total is the sum of the five counts.
                Dictionary<string, string> colorCount = new Dictionary<string, string> { { "Yellow", amarillos.ToString() }, { "Blue", azules.ToString() }, { "Red", rojos.ToString() }, { "Orange", naranjas.ToString() }, { "Green", verdes.ToString() }, { "Total", (verdes + amarillos + azules + naranjas + rojos).ToString() } };

                // Each average is rounded to two places. A group whose sum is not positive reports
                // 0, which also avoids dividing by a zero count. For example, two hired rows with
                // rendimiento 80 and 95 give RendContratados 87.5.
                Dictionary<string, string> totals = new Dictionary<string, string>
                {
                    { "RendContratados", rendimientoCont > 0 ? Math.Round(rendimientoCont/contadorCont, 2).ToString() : "0" },
                    { "RendDiagnostico", rendimientoDiagnostico > 0 ? Math.Round(rendimientoDiagnostico/contadorDiagnostico, 2).ToString() : "0" },
                    { "RendSC", rendimientoNoSC > 0 ? Math.Round(rendimientoNoSC/contadorNoSC, 2).ToString() : "0" },
                    { "ExcContratados", excedenteCont > 0 ? Math.Round(excedenteCont/contadorCont, 2).ToString() : "0" },
                    { "ExcDiagnostico", excedenteDiagnostico > 0 ? Math.Round(excedenteDiagnostico/contadorDiagnostico, 2).ToString() : "0" },
                    { "ExcSC", excedenteNoSC > 0 ? Math.Round(excedenteNoSC/contadorNoSC, 2).ToString() : "0" }
                };

                // Called only after every read of this user's data above has finished.
                ModelReports.DeleteCandidatesData(userDetails.UserId);

                // These four keys are exactly what the openXls branch checks. The grids are stored
                // already bound, so the download request renders them without binding again.
                context.Session.Add("ExcelDataGvFiltros", gvFiltrosPrint);
                context.Session.Add("ExcelDataGvResultados", gvResultsForPrint);
                context.Session.Add("ExcelDataColorCount", colorCount);
                context.Session.Add("ExcelDataTotals", totals);
            }
        }

        /// <summary>
        /// Overwrites the cell text of data rows and fills the footer. Cell positions come from
        /// dtResultsOrdenado's column count, not the grid's, so the offsets differ by mode: in
        /// restricted mode the grid has no estatus column and the table has no solidez column.
        /// </summary>
        protected void gvResultados_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            int colsCount = this.dtResultsOrdenado.Columns.Count;
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // color is expected as name|hex. An empty value leaves the colour cell untouched.
                if (DataBinder.Eval(e.Row.DataItem, "color").ToString() != "")
                {
                    String[] color = DataBinder.Eval(e.Row.DataItem, "color").ToString().Split('|');
                    string color2 = color[0].ToString();
                    if (color2.Contains("Verde"))
                    {
                        // Colour cell index: in full mode color, clasificacion and
                        // diferencia_rendimiento are the last three columns, so color is at
                        // colsCount - 3. In restricted mode the grid is one column narrower than
                        // the table, so color is at colsCount - 4. For example, with N = 3 in
                        // restricted mode the table has 17 columns, the grid has 16, and color is
                        // at 13.
                        e.Row.Cells[colsCount - (bMuestraTodoMenosUV ? 3 : 4)].Text = LngElrerioHelper.Green;
                    }
                    else if (color2.Contains("Amarillo"))
                    {
                        e.Row.Cells[colsCount - (bMuestraTodoMenosUV ? 3 : 4)].Text = LngElrerioHelper.Yellow;
                    }
                    else if (color2.Contains("Rojo"))
                    {
                        e.Row.Cells[colsCount - (bMuestraTodoMenosUV ? 3 : 4)].Text = LngElrerioHelper.Red;
                    }
                    else if (color2.Contains("Azul"))
                    {
                        e.Row.Cells[colsCount - (bMuestraTodoMenosUV ? 3 : 4)].Text = LngElrerioHelper.Blue;
                    }
                    else if (color2.Contains("Naranja"))
                    {
                        e.Row.Cells[colsCount - (bMuestraTodoMenosUV ? 3 : 4)].Text = LngElrerioHelper.Orange;
                    }
                    // The hex part after the bar becomes the cell background. The text is replaced
                    // only when the first part contains one of the five Spanish colour names.
                    e.Row.Cells[colsCount - (bMuestraTodoMenosUV ? 3 : 4)].BackColor = Color.FromName("#" + DataBinder.Eval(e.Row.DataItem, "color").ToString().Split('|')[1].ToString());

                }
                // cont numbers the competence pairs from 1, in the same order used when the
                // columns were added.
                int cont = 1;
                foreach (DataRow row in dtCompetenciasOrdenado.Rows)
                {
                    // Pair k sits at 2k + 4 and 2k + 5 in full mode, so the first pair is at 6 and
                    // 7, after six identity columns. In restricted mode it sits at 2k + 3 and 2k +
                    // 4. Empty values show as N.A.
                    e.Row.Cells[cont * 2 + (bMuestraTodoMenosUV ? 4 : 3)].Text = DataBinder.Eval(e.Row.DataItem, "c" + row["code"].ToString().Replace("comp", "")).ToString().Equals("") ? "N.A." : DataBinder.Eval(e.Row.DataItem, "c" + row["code"].ToString().Replace("comp", "")).ToString();
                    e.Row.Cells[cont * 2 + (bMuestraTodoMenosUV ? 5 : 4)].Text = DataBinder.Eval(e.Row.DataItem, "r" + row["code"].ToString().Replace("comp", "")).ToString().Equals("") ? "N.A." : DataBinder.Eval(e.Row.DataItem, "r" + row["code"].ToString().Replace("comp", "")).ToString();
                    cont++;
                }
                // rendimiento and excedente sit at colsCount - 6 and colsCount - 5 in both modes.
                // Full mode has four columns after excedente. Restricted mode has three, in a grid
                // one column narrower than the table, so the offset from the table's count is the
                // same.
                e.Row.Cells[colsCount - (bMuestraTodoMenosUV ? 6 : 6)].Text = DataBinder.Eval(e.Row.DataItem, "rendimiento").ToString().Equals("") ? "N.D." : DataBinder.Eval(e.Row.DataItem, "rendimiento").ToString();
                e.Row.Cells[colsCount - (bMuestraTodoMenosUV ? 5 : 5)].Text = DataBinder.Eval(e.Row.DataItem, "excedente").ToString().Equals("") ? "N.D." : DataBinder.Eval(e.Row.DataItem, "excedente").ToString();
            }
            else if (e.Row.RowType == DataControlRowType.Footer)
            {
                // Footer: each statistic cell holds a small two-row table, with the mean on top
                // and the deviation or a blank below.
                Table avgTableR1 = new Table();
                Table avgTableR2 = new Table();
                var avgTableRow2 = new TableRow();
                var avgTableCell = new TableCell() { Text = LngElrerioHelper.RepExcelCompGVAvg };
                avgTableRow2.Cells.Add(avgTableCell);

                var avgTableRow3 = new TableRow();
                avgTableCell = new TableCell() { Text = LngElrerioHelper.RepExcelCompGVStdDeviation };
                avgTableRow3.Cells.Add(avgTableCell);

                avgTableR1.Rows.Add(avgTableRow2);
                avgTableR1.Rows.Add(avgTableRow3);
                // The Average and Std deviation labels go in the last identity column, just left
                // of the first competence pair.
                e.Row.Cells[(bMuestraTodoMenosUV ? 5 : 4)].Controls.Add(avgTableR1);

                int cont = 1;
                foreach (DataRow row in dtCompetenciasOrdenado.Rows)
                {
                    // Per-competence statistics are recomputed from dtResultsOrdenado rather than
                    // read from the grid.
                    int contador = 0;
                    double resAcumulado = 0;
                    double solAcumulada = 0;
                    double desviEst = 0;

                    string codigoComp = row["code"].ToString().Replace("comp", "");

                    foreach (DataRow row2 in dtResultsOrdenado.Rows)
                    {
                        if (!row2["c" + codigoComp].ToString().Equals(""))
                        {
                            contador++;
                            // Only rows with a non-empty result are counted, and the yields of
                            // those same rows are summed, so both means cover the same people.
                            resAcumulado = resAcumulado + float.Parse(row2["c" + codigoComp].ToString());
                            solAcumulada = solAcumulada + float.Parse(row2["r" + codigoComp].ToString());
                        }
                    }

                    // With no counted rows this divides 0 by 0 and gives NaN.
                    resAcumulado = resAcumulado / contador;
                    solAcumulada = solAcumulada / contador;
                    foreach (DataRow row2 in dtResultsOrdenado.Rows)
                    {
                        if (!row2["c" + codigoComp].ToString().Equals(""))
                        {
                            // Accumulates squared deviations from the mean just computed, so this
                            // second pass depends on the first.
                            desviEst = desviEst + Math.Pow(Convert.ToDouble(row2["c" + codigoComp].ToString()) - resAcumulado, 2);
                        }
                    }

                    avgTableR1 = new Table();
                    avgTableRow2 = new TableRow();
                    avgTableRow3 = new TableRow();
                    avgTableCell = new TableCell() { Text = Math.Round(resAcumulado, 2).ToString() };
                    avgTableRow2.Cells.Add(avgTableCell);
                    // Sample standard deviation, dividing by contador - 1. For example, results
                    // 80, 90 and 100 give a mean of 90, squared deviations of 100 + 0 + 100 = 200,
                    // 200 / 2 = 100, and a square root of 10. One or no rows give NaN.
                    avgTableCell = new TableCell() { Text = Math.Round(Math.Sqrt(desviEst / (contador - 1)), 2).ToString() };
                    // The text for NaN and infinity depends on the current culture; the listed
                    // lowercase spellings are replaced by N.A.
                    if (new string[] { "infinito", "nan", "∞" }.Contains(avgTableCell.Text.ToLower()))
                        avgTableCell.Text = "N.A";
                    avgTableRow3.Cells.Add(avgTableCell);

                    avgTableR1.Rows.Add(avgTableRow2);
                    avgTableR1.Rows.Add(avgTableRow3);
                    e.Row.Cells[cont * 2 + (bMuestraTodoMenosUV ? 4 : 3)].Controls.Add(avgTableR1);

                    avgTableR2 = new Table();
                    avgTableRow2 = new TableRow();
                    avgTableRow3 = new TableRow();
                    avgTableCell = new TableCell() { Text = Math.Round(solAcumulada, 2).ToString() };
                    avgTableRow2.Cells.Add(avgTableCell);
                    // Yield gets only a mean. The blank second row keeps both nested tables two
                    // rows high.
                    avgTableCell = new TableCell() { Text = "" };
                    avgTableRow3.Cells.Add(avgTableCell);

                    avgTableR2.Rows.Add(avgTableRow2);
                    avgTableR2.Rows.Add(avgTableRow3);
                    e.Row.Cells[cont * 2 + (bMuestraTodoMenosUV ? 5 : 4)].Controls.Add(avgTableR2);

                    cont++;
                }

                double rendimiento = 0;
                double excedentes = 0;
                int cantidad = 0;

                // Overall means over every row with a non-empty rendimiento, regardless of status.
                foreach (DataRow row in dtResultsOrdenado.Rows)
                {
                    if (!row["rendimiento"].ToString().Equals(""))
                    {
                        cantidad++;
                        rendimiento = rendimiento + double.Parse(row["rendimiento"].ToString());
                        excedentes = excedentes + double.Parse(row["excedente"].ToString());
                    }
                }


                avgTableR1 = new Table();
                avgTableRow2 = new TableRow();
                avgTableRow3 = new TableRow();
                avgTableCell = new TableCell() { Text = Math.Round(rendimiento / cantidad, 2).ToString() };
                avgTableRow2.Cells.Add(avgTableCell);
                avgTableCell = new TableCell() { Text = "" };
                avgTableRow3.Cells.Add(avgTableCell);

                avgTableR1.Rows.Add(avgTableRow2);
                avgTableR1.Rows.Add(avgTableRow3);
                // Uses the same colsCount - 6 and colsCount - 5 positions as the data rows, so the
                // footer means sit under their columns.
                e.Row.Cells[colsCount - (bMuestraTodoMenosUV ? 6 : 6)].Controls.Add(avgTableR1);

                avgTableR2 = new Table();
                avgTableRow2 = new TableRow();
                avgTableRow3 = new TableRow();
                avgTableCell = new TableCell() { Text = Math.Round(excedentes / cantidad, 2).ToString() };
                avgTableRow2.Cells.Add(avgTableCell);
                avgTableCell = new TableCell() { Text = "" };
                avgTableRow3.Cells.Add(avgTableCell);

                avgTableR2.Rows.Add(avgTableRow2);
                avgTableR2.Rows.Add(avgTableRow3);
                e.Row.Cells[colsCount - (bMuestraTodoMenosUV ? 5 : 5)].Controls.Add(avgTableR2);
            }

        }

        /// <summary>
        /// Builds a two-level header and inserts it as the first row of the grid's inner table. Its
        /// cells must match the bound columns one for one: a block spanning the identity columns, a
        /// two-column block per competence in dtCompetenciasOrdenado order, then one cell per
        /// trailing column.
        /// </summary>
        protected void gvResultados_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                GridView gv = (GridView)sender;

                GridViewRow gvRow = new GridViewRow(0, 0, DataControlRowType.Header, DataControlRowState.Insert);

                Table tblCompetences = new Table();
                TableRow tRowC1 = new TableRow();
                TableRow tRowC2 = new TableRow();

                TableCell tCellTemp = new TableCell();
                // Top row: a blank cell spanning all identity columns but one, followed by the
                // Competences caption. The identity captions go in the second row.
                tCellTemp.ColumnSpan = (bMuestraTodoMenosUV ? 5 : 4);
                tRowC1.Cells.Add(tCellTemp);

                tCellTemp = new TableCell() { Text = LngElrerioHelper.RepExcelCompGVCompetences };
                tRowC1.Cells.Add(tCellTemp);

                tCellTemp = new TableCell() { Text = LngElrerioHelper.RepExcelCompGVNumber };
                tRowC2.Cells.Add(tCellTemp);

                tCellTemp = new TableCell() { Text = LngElrerioHelper.RepExcelCompGVKey };
                tRowC2.Cells.Add(tCellTemp);

                tCellTemp = new TableCell() { Text = LngElrerioHelper.RepExcelCompGVName };
                tRowC2.Cells.Add(tCellTemp);

                tCellTemp = new TableCell() { Text = LngElrerioHelper.RepExcelCompGVJobPosition };
                tRowC2.Cells.Add(tCellTemp);

                tCellTemp = new TableCell() { Text = LngElrerioHelper.RepExcelCompGVApplicationDate };
                tRowC2.Cells.Add(tCellTemp);

                // The status caption appears only when the estatus column is bound.
                if (bMuestraTodoMenosUV)
                {
                    tCellTemp = new TableCell() { Text = LngElrerioHelper.RepExcelCompGVStatus };
                    tRowC2.Cells.Add(tCellTemp);
                }

                tblCompetences.Rows.Add(tRowC1);
                tblCompetences.Rows.Add(tRowC2);

                tCellTemp = new TableCell();
                // Spans the six identity columns in full mode, or five when estatus is removed.
                tCellTemp.ColumnSpan = bMuestraTodoMenosUV ? 6 : 5;
                tCellTemp.Controls.Add(tblCompetences);
                gvRow.Controls.Add(tCellTemp);


                foreach (DataRow row in dtCompetenciasOrdenado.Rows)
                {
                    tblCompetences = new Table();
                    tRowC1 = new TableRow();
                    tRowC2 = new TableRow();

                    tCellTemp = new TableCell();
                    tCellTemp.ColumnSpan = 2;
                    tCellTemp.Text = row["nombre"].ToString();
                    // Central competences get the same #d2e2e8 background as the legend swatch
                    // from GetReportTableCentralCompTitle.
                    if ((bool)row["bit_central"])
                    {
                        tCellTemp.BackColor = Color.FromName("#d2e2e8");
                    }

                    tRowC1.Cells.Add(tCellTemp);
                    // Result and yield captions sit above the c and r columns of this competence.
                    tCellTemp = new TableCell() { Text = LngElrerioHelper.RepExcelCompGVResult };
                    tRowC2.Cells.Add(tCellTemp);
                    tCellTemp = new TableCell() { Text = LngElrerioHelper.RepExcelCompGVYield };
                    tRowC2.Cells.Add(tCellTemp);

                    tblCompetences.Rows.Add(tRowC1);
                    tblCompetences.Rows.Add(tRowC2);

                    tCellTemp = new TableCell();
                    tCellTemp.ColumnSpan = 2;
                    tCellTemp.Controls.Add(tblCompetences);
                    gvRow.Controls.Add(tCellTemp);
                }


                // The trailing blocks follow in the same order as the trailing columns:
                // rendimiento, excedente, solidez, color, clasificacion, diferencia_rendimiento.
                tblCompetences = new Table();
                tRowC1 = new TableRow();
                tRowC2 = new TableRow();

                tCellTemp = new TableCell();
                tRowC1.Cells.Add(tCellTemp);

                tCellTemp = new TableCell() { Text = LngElrerioHelper.RepExcelCompGVIntYield };
                tRowC2.Cells.Add(tCellTemp);

                tblCompetences.Rows.Add(tRowC1);
                tblCompetences.Rows.Add(tRowC2);

                tCellTemp = new TableCell();
                tCellTemp.Controls.Add(tblCompetences);
                gvRow.Cells.Add(tCellTemp);

                tblCompetences = new Table();
                tRowC1 = new TableRow();
                tRowC2 = new TableRow();

                tCellTemp = new TableCell();
                tRowC1.Cells.Add(tCellTemp);

                tCellTemp = new TableCell() { Text = LngElrerioHelper.RepExcelCompGVExcessYield };
                tRowC2.Cells.Add(tCellTemp);

                tblCompetences.Rows.Add(tRowC1);
                tblCompetences.Rows.Add(tRowC2);

                tCellTemp = new TableCell();
                tCellTemp.Controls.Add(tblCompetences);
                gvRow.Cells.Add(tCellTemp);

                // The solidity caption appears only when the solidez column exists.
                if (bMuestraTodoMenosUV)
                {
                    tblCompetences = new Table();
                    tRowC1 = new TableRow();
                    tRowC2 = new TableRow();

                    tCellTemp = new TableCell();
                    tRowC1.Cells.Add(tCellTemp);

                    tCellTemp = new TableCell() { Text = LngElrerioHelper.RepExcelCompGVSolidity };
                    tRowC2.Cells.Add(tCellTemp);

                    tblCompetences.Rows.Add(tRowC1);
                    tblCompetences.Rows.Add(tRowC2);

                    tCellTemp = new TableCell();
                    tCellTemp.Controls.Add(tblCompetences);
                    gvRow.Cells.Add(tCellTemp);
                }

                tblCompetences = new Table();
                tRowC1 = new TableRow();
                tRowC2 = new TableRow();

                tCellTemp = new TableCell();
                tRowC1.Cells.Add(tCellTemp);

                tCellTemp = new TableCell() { Text = LngElrerioHelper.RepExcelCompGVColor };
                tRowC2.Cells.Add(tCellTemp);

                tblCompetences.Rows.Add(tRowC1);
                tblCompetences.Rows.Add(tRowC2);

                tCellTemp = new TableCell();
                tCellTemp.Controls.Add(tblCompetences);
                gvRow.Cells.Add(tCellTemp);

                tblCompetences = new Table();
                tRowC1 = new TableRow();
                tRowC2 = new TableRow();

                tCellTemp = new TableCell();
                tRowC1.Cells.Add(tCellTemp);

                tCellTemp = new TableCell() { Text = LngElrerioHelper.Clasification };
                tRowC2.Cells.Add(tCellTemp);

                tblCompetences.Rows.Add(tRowC1);
                tblCompetences.Rows.Add(tRowC2);

                tCellTemp = new TableCell();
                tCellTemp.Controls.Add(tblCompetences);
                gvRow.Cells.Add(tCellTemp);

                tblCompetences = new Table();
                tRowC1 = new TableRow();
                tRowC2 = new TableRow();

                tCellTemp = new TableCell();
                tRowC1.Cells.Add(tCellTemp);

                tCellTemp = new TableCell() { Text = LngElrerioHelper.RepExcelCompGVDifvsGrp };
                tRowC2.Cells.Add(tCellTemp);

                tblCompetences.Rows.Add(tRowC1);
                tblCompetences.Rows.Add(tRowC2);

                tCellTemp = new TableCell();
                tCellTemp.Controls.Add(tblCompetences);
                gvRow.Cells.Add(tCellTemp);


                gvRow.Font.Bold = true;
                gvRow.HorizontalAlign = HorizontalAlign.Center;
                // gv.Controls[0] is the grid's inner table, so inserting at index 0 puts this row
                // above every generated row.
                gv.Controls[0].Controls.AddAt(0, gvRow);
            }
        }

        /// <summary>
        /// Title table: one large, bold cell spanning five columns with the localized report title.
        /// </summary>
        private HtmlTable GetReportTableHeader()
        {
            HtmlTable tbCompetencia = new HtmlTable();
            HtmlTableRow tbCompetenciaRow1 = new HtmlTableRow();
            HtmlTableCell tbCompetenciaCell = new HtmlTableCell() { ColSpan = 5, InnerText = LngElrerioHelper.TableCompetences };
            tbCompetenciaCell.Style.Add(HtmlTextWriterStyle.FontSize, "large");
            tbCompetenciaCell.Style.Add(HtmlTextWriterStyle.FontWeight, "bold");

            tbCompetenciaRow1.Cells.Add(tbCompetenciaCell);
            tbCompetencia.Rows.Add(tbCompetenciaRow1);

            return tbCompetencia;
        }

        /// <summary>
        /// Legend row: a swatch in the central-competence colour next to its caption.
        /// </summary>
        private HtmlTable GetReportTableCentralCompTitle()
        {
            HtmlTable tbCenCompColor = new HtmlTable();
            HtmlTableRow tbCenCompColorRow1 = new HtmlTableRow();
            HtmlTableCell tbCenCompColorCell = new HtmlTableCell();
            tbCenCompColorCell.Style.Add(HtmlTextWriterStyle.BackgroundColor, "#d2e2e8");
            tbCenCompColorRow1.Cells.Add(tbCenCompColorCell);
            tbCenCompColorCell = new HtmlTableCell() { InnerText = LngElrerioHelper.CentralCompetence };
            tbCenCompColorRow1.Cells.Add(tbCenCompColorCell);
            tbCenCompColor.Rows.Add(tbCenCompColorRow1);

            return tbCenCompColor;
        }

        /// <summary>
        /// One row of the colour table: the colour name on the given background, and a label whose
        /// ID is labelName holding the count.
        /// </summary>
        private HtmlTableRow GetReportTableRowColorDistribution(string colorName, string colorHex, string labelName, string value)
        {
            HtmlTableRow greenCellRow = new HtmlTableRow();
            HtmlTableCell greenCell = new HtmlTableCell { InnerText = colorName };
            greenCell.Style.Add(HtmlTextWriterStyle.BackgroundColor, colorHex);
            greenCellRow.Cells.Add(greenCell);
            HtmlTableCell greenCellCont = new HtmlTableCell();
            Label lblGreenCant = new Label { ID = labelName, Text = value };
            greenCellCont.Controls.Add(lblGreenCant);
            greenCellRow.Cells.Add(greenCellCont);

            return greenCellRow;
        }

        /// <summary>
        /// Reads Green, Blue, Yellow, Orange, Red and Total from colorCount; a missing key throws
        /// KeyNotFoundException.
        /// </summary>
        private HtmlTable GetReportTableColorDistribution(Dictionary<string, string> colorCount)
        {
            HtmlTable tbDistColoresFrecuencias = new HtmlTable { Border = 1, ID = "tbDistColores" };

            HtmlTableRow bWhiteCellRow = new HtmlTableRow();
            HtmlTableCell bCellColSpan = new HtmlTableCell { ColSpan = 2, InnerText = LngElrerioHelper.DistColorFreq };
            bCellColSpan.Style.Add(HtmlTextWriterStyle.FontWeight, "bold");
            bWhiteCellRow.Cells.Add(bCellColSpan);
            tbDistColoresFrecuencias.Rows.Add(bWhiteCellRow);

            tbDistColoresFrecuencias.Rows.Add(GetReportTableRowColorDistribution(LngElrerioHelper.Green, "#00ff00", "lblVerde", colorCount["Green"]));
            tbDistColoresFrecuencias.Rows.Add(GetReportTableRowColorDistribution(LngElrerioHelper.Blue, "Blue", "lblAzul", colorCount["Blue"]));
            tbDistColoresFrecuencias.Rows.Add(GetReportTableRowColorDistribution(LngElrerioHelper.Yellow, "Yellow", "lblAmarillo", colorCount["Yellow"]));
            tbDistColoresFrecuencias.Rows.Add(GetReportTableRowColorDistribution(LngElrerioHelper.Orange, "#ffaa00", "lblNaranja", colorCount["Orange"]));
            tbDistColoresFrecuencias.Rows.Add(GetReportTableRowColorDistribution(LngElrerioHelper.Red, "Red", "lblRojo", colorCount["Red"]));
            tbDistColoresFrecuencias.Rows.Add(GetReportTableRowColorDistribution(LngElrerioHelper.Total, "#ffffff", "lblTotal", colorCount["Total"]));

            // Empty spacer row before the optional message rows.
            tbDistColoresFrecuencias.Rows.Add(new HtmlTableRow());
            if (bMuestraTodoMenosUV)
            {
                HtmlTableRow tbDistColoresFrecuenciasRowMsg1 = new HtmlTableRow { ID = "trDistFrecMsg1" };
                HtmlTableCell tbDistColoresFrecuenciasRowMsg1CellColSpan = new HtmlTableCell { ColSpan = 2, InnerText = LngElrerioHelper.CriteriaColors };
                tbDistColoresFrecuenciasRowMsg1.Cells.Add(tbDistColoresFrecuenciasRowMsg1CellColSpan);
                tbDistColoresFrecuencias.Rows.Add(tbDistColoresFrecuenciasRowMsg1);

                HtmlTableRow tbDistColoresFrecuenciasRowMsg2 = new HtmlTableRow { ID = "trDistFrecMsg2" };
                HtmlTableCell tbDistColoresFrecuenciasRowMsg2CellColSpan = new HtmlTableCell { ColSpan = 2, InnerText = LngElrerioHelper.PerfilNotFound };
                tbDistColoresFrecuenciasRowMsg2.Cells.Add(tbDistColoresFrecuenciasRowMsg2CellColSpan);
                tbDistColoresFrecuencias.Rows.Add(tbDistColoresFrecuenciasRowMsg2);
            }

            return tbDistColoresFrecuencias;
        }
        /// <summary>
        /// All three cells are bold when isHead is true, and every call in this file passes true.
        /// </summary>
        private HtmlTableRow GetReportTableRowAverageStatus(bool isHead, string text1, string text2, string text3)
        {
            HtmlTableRow tbdPromEstatusFrecuenciasRow = new HtmlTableRow();
            HtmlTableCell tbdPromEstatusFrecuenciasRowCell = new HtmlTableCell { InnerText = text1 };
            HtmlTableCell tbdPromEstatusFrecuenciasRowCell2 = new HtmlTableCell { InnerText = text2 };
            HtmlTableCell tbdPromEstatusFrecuenciasRowCell3 = new HtmlTableCell { InnerText = text3 };

            if (isHead)
            {
                tbdPromEstatusFrecuenciasRowCell.Style.Add(HtmlTextWriterStyle.FontWeight, "bold");
                tbdPromEstatusFrecuenciasRowCell2.Style.Add(HtmlTextWriterStyle.FontWeight, "bold");
                tbdPromEstatusFrecuenciasRowCell3.Style.Add(HtmlTextWriterStyle.FontWeight, "bold");
            }
            tbdPromEstatusFrecuenciasRow.Cells.Add(tbdPromEstatusFrecuenciasRowCell);
            tbdPromEstatusFrecuenciasRow.Cells.Add(tbdPromEstatusFrecuenciasRowCell2);
            tbdPromEstatusFrecuenciasRow.Cells.Add(tbdPromEstatusFrecuenciasRowCell3);

            return tbdPromEstatusFrecuenciasRow;
        }

        /// <summary>
        /// A header row plus the hired, in-diagnostic and not-considered rows from the totals keys.
        /// Controls with Visible false are not rendered, so when bMuestraTodoMenosUV is false the
        /// table is left out of the export.
        /// </summary>
        private HtmlTable GetReportTableAverageStatus(Dictionary<string, string> totals)
        {
            HtmlTable tbdPromEstatus = new HtmlTable
            {
                ID = "tbPromEstatus",
                Border = 1,
                Visible = bMuestraTodoMenosUV,
                Rows = { GetReportTableRowAverageStatus(true, LngElrerioHelper.EvaluateStatus, LngElrerioHelper.PromYield, LngElrerioHelper.PromExc),
                         GetReportTableRowAverageStatus(true, LngElrerioHelper.EvaluateHired, totals["RendContratados"], totals["ExcContratados"]),
                         GetReportTableRowAverageStatus(true, LngElrerioHelper.EvaluateInDiagnostic, totals["RendDiagnostico"], totals["ExcDiagnostico"]),
                         GetReportTableRowAverageStatus(true, LngElrerioHelper.EvaluateNotConsidered, totals["RendSC"], totals["ExcSC"])
                }
            };

            return tbdPromEstatus;
        }

        /// <summary>
        /// Places the results grid, the colour table and the averages table side by side in one
        /// row, with &amp;nbsp; cells as gaps.
        /// </summary>
        private HtmlTable GetReportTableResults(GridView gvResults, Dictionary<string, string> colorCount, Dictionary<string, string> totals)
        {
            HtmlTable tbResultados = new HtmlTable();
            HtmlTableRow tbResultadosRow = new HtmlTableRow();
            HtmlTableCell tbResultadosCell = new HtmlTableCell();
            tbResultadosCell.Controls.Add(gvResults);
            tbResultadosRow.Cells.Add(tbResultadosCell);

            HtmlTableCell tbTablePadding = new HtmlTableCell { InnerHtml = "&nbsp;" };
            tbResultadosRow.Cells.Add(tbTablePadding);
            HtmlTableCell tbTableDistHue = new HtmlTableCell();
            tbTableDistHue.Controls.Add(GetReportTableColorDistribution(colorCount));
            tbResultadosRow.Cells.Add(tbTableDistHue);

            // Espacio en blanco
            HtmlTableCell tbTableWhiteSpace = new HtmlTableCell
            {
                InnerHtml = "&nbsp;"
            };
            tbResultadosRow.Cells.Add(tbTableWhiteSpace);
            HtmlTableCell tbTablePromStatus = new HtmlTableCell();
            tbTablePromStatus.Controls.Add(GetReportTableAverageStatus(totals));
            tbResultadosRow.Cells.Add(tbTablePromStatus);

            tbResultados.Rows.Add(tbResultadosRow);

            return tbResultados;
        }

        /// <summary>
        /// Stacks the title, the filter grid, the central-competence legend and the results row,
        /// separated by line breaks. The form is what lets the GridViews render.
        /// </summary>
        private HtmlForm GetForm(GridView gvFiltros, GridView gvResults, Dictionary<string, string> colorCount, Dictionary<string, string> totals)
        {
            string breakLineTag = "<br />";

            HtmlForm frm = new HtmlForm
            {
                Controls = {
                    GetReportTableHeader(),
                    new LiteralControl(breakLineTag),
                    gvFiltros,                     
                    new LiteralControl(breakLineTag),
                    GetReportTableCentralCompTitle(),
                    new LiteralControl(breakLineTag),
                    new LiteralControl(breakLineTag),
                    GetReportTableResults(gvResults, colorCount, totals)
                }
            };

            return frm;
        }

        /// <summary>
        /// Returns false because the instance fields hold one request's tables and role flag, so an
        /// instance must not be shared between requests.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
