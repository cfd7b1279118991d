/*
 * Builds an HTML table document that Excel opens, comparing evaluated people against the
 * competences of one or more selected profiles, in two requests. A POST carries an '&'-separated
 * body plus filter query parameters; the handler loads data through the presenters and writes a
 * title, a filter list and a legend. For each selected profile it then fills the AppendgvRepeater
 * template with that profile's level, position, colour counts and rendered grid, and stores the
 * whole StringBuilder in session. A later request with openXls=true streams that stored text back
 * as Report.xls. Per profile, RepeterRowgvResultados sets dtCompetenciasOrdenado and
 * dtResultsOrdenado and then binds the one shared GridView, whose RowCreated and RowDataBound
 * handlers read those tables to draw a grouped header, relabel cells and add a footer of averages
 * and deviations.
 */
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Classes.Security;
using DORBETRA.Elrerio.Helper.Models.Reports;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace DORBETRA.Elrerio.Helper.Content.Reports
{
    /// <summary>
    /// Implements IRequiresSessionState so the handler can write the report into session on one
    /// request and read it back on the download request.
    /// </summary>
    public class ghExcelReportComparativeCompetences : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {
        /// <summary>
        /// True only when the user's role is FA or SP, as set in ProcessRequest. It decides whether
        /// the estatus and solidez columns appear in the grid, and so shifts every cell index used
        /// by the row handlers by one. RepeterRowgvResultados takes a parameter of the same name,
        /// but the event handlers read this field.
        /// </summary>
        bool bMuestraTodoMenosUV = true;

        /// <summary>
        /// One grid serves the whole request. Its events are wired once in ProcessRequest, and each
        /// profile rebinds it and renders it through ExportGridToHTML, so a profile's HTML must be
        /// captured before the next bind.
        /// </summary>
        GridView gv = new GridView();
        /// <summary>
        /// Working tables for the profile being rendered. RepeterRowgvResultados replaces both
        /// before calling DataBind, and the row handlers read them during that bind, so they only
        /// ever describe the current profile.
        /// </summary>
        DataTable dtResultsOrdenado, dtCompetenciasOrdenado;
        /// <summary>
        /// Handles two request shapes. With openXls=true it only sends back what an earlier request
        /// left in session under ExcelDataCompetences, and does nothing if that key is empty.
        /// Otherwise it builds the report from the body and query string and stores it in session
        /// without writing a response body.
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            if (context.Request.Params["openXls"] == "true")
            {
                if (context.Session["ExcelDataCompetences"] != null)
                {
                    // The cast needs the session value to be the StringBuilder stored by the other
                    // branch.
                    var stringWrite = (StringBuilder)context.Session["ExcelDataCompetences"];

                    var htmlWrite = new Page();
                    var htmlForm = new HtmlForm();
                    // The writer wraps the session's StringBuilder itself, so rendering the page
                    // below appends its markup after the stored report text, not into a separate
                    // buffer.
                    var writeTable = new HtmlTextWriter(new StringWriter(stringWrite));

                    // A bare Page holding an empty form is built only to be rendered into that
                    // writer.
                    htmlWrite.Controls.Add(htmlForm);
                    htmlWrite.EnableEventValidation = false;
                    htmlWrite.DesignerInitialize();
                    htmlWrite.RenderControl(writeTable);

                    context.Response.Clear();
                    context.Response.Buffer = true;
                    // The body is HTML, but the Excel content type and the .xls attachment name
                    // make the browser hand it to Excel, which opens HTML tables as a sheet.
                    context.Response.ContentType = "application/vnd.ms-excel";
                    context.Response.AddHeader("Content-Disposition", "attachment;filename=Report.xls");
                    context.Response.Charset = "UTF-8";
                    context.Response.ContentEncoding = System.Text.Encoding.Default;
                    context.Response.Write(stringWrite.ToString());
                    // Response.End stops the request after the write, so nothing else is appended
                    // to the download.
                    context.Response.End();
                }
            }
            else
            {

                var jsonData = string.Empty;
                using (var inputStream = new StreamReader(context.Request.InputStream))
                {
                    jsonData = inputStream.ReadToEnd();
                }

                // Handlers are attached before any DataBind. RowCreated builds the custom header,
                // and RowDataBound rewrites the data and footer cells.
                gv.RowCreated += gvResultados_RowCreated;
                gv.RowDataBound += gvResultados_RowDataBound;
                gv.AutoGenerateColumns = true;
                // The generated header of raw column names is hidden; RowCreated inserts its own
                // grouped header row instead.
                gv.ShowHeader = false;
                gv.ShowFooter = true;

                var pi = (PyxoomHelperIdentity)context.User.Identity;
                var crystalReportPresenter = new CrystalReportsPresenter();
                var modelTracking = new ModelTracking();

                // The body parts are: 0, profile ids joined by '|'; 1, the selected competences as
                // one string; 2, 'true' or 'false' for whether profiles come from vacancies; 4, an
                // optional language flag. A body with fewer than three parts throws on the
                // indexing below.
                var datafromClient = jsonData.Split('&').ToList();
                var vacancyID = string.Empty;
                var selectedProfiles = datafromClient[0];
                var competencesSelected = datafromClient[1];
                var fromvacancies = datafromClient[2];

                var profileIDS = selectedProfiles.Split('|').ToList();
                // Convert.ToBoolean accepts only 'true' or 'false' in any letter case, so any
                // other value throws a FormatException.
                var bfromVacancies = Convert.ToBoolean(fromvacancies);

                // Any role other than FA or SP gets the reduced view, without the status and
                // solidity columns.
                if (pi.Rol != "FA" && pi.Rol != "SP")
                    bMuestraTodoMenosUV = false;

                // Part 4 is optional. With four parts or fewer, vacancyID stays empty and the
                // culture below falls back to es-MX.
                if (datafromClient.Count > 4)
                    vacancyID = datafromClient[4].ToString();

                // Only the exact value 'I' chooses en-US. The culture's name is read back into
                // culture below and passed to the presenter calls that take a culture.
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(vacancyID.Equals("I") ? "en-US" : "es-MX");

                // For these seven ids, a missing parameter and '0' both mean no filter (null). Any
                // other value must be an integer, or int.Parse throws.
                int? iLevel = context.Request.QueryString["levelID"] == "0" || context.Request.QueryString["levelID"] == null ? (int?)null : int.Parse(context.Request.QueryString["levelID"].ToString());
                int? idEvento = context.Request.QueryString["eventId"] == "0" || context.Request.QueryString["eventId"] == null ? (int?)null : int.Parse(context.Request.QueryString["eventId"].ToString());
                int? iVacancyID = context.Request.QueryString["vacancyID"] == "0" || context.Request.QueryString["vacancyID"] == null ? (int?)null : int.Parse(context.Request.QueryString["vacancyID"].ToString());
                int? iVacancyStatus = context.Request.QueryString["vacancyStatusID"] == "0" || context.Request.QueryString["vacancyStatusID"] == null ? (int?)null : int.Parse(context.Request.QueryString["vacancyStatusID"].ToString());
                int? iPersonStatus = context.Request.QueryString["personProcessStatusID"] == "0" || context.Request.QueryString["personProcessStatusID"] == null ? (int?)null : int.Parse(context.Request.QueryString["personProcessStatusID"].ToString());
                int? iElementID = context.Request.QueryString["elementID"] == "0" || context.Request.QueryString["elementID"] == null ? (int?)null : int.Parse(context.Request.QueryString["elementID"].ToString());
                int? iJobPositionID = context.Request.QueryString["jobPositionID"] == "0" || context.Request.QueryString["jobPositionID"] == null ? (int?)null : int.Parse(context.Request.QueryString["jobPositionID"].ToString());
                // Unlike the ids above, gender, career and university treat only a missing
                // parameter as null, so '0' is parsed and passed on as 0.
                int? iGenderIni = context.Request.QueryString["genderIni"] == null ? (int?)null : int.Parse(context.Request.QueryString["genderIni"].ToString());
                int? iGenderEnd = context.Request.QueryString["genderEnd"] == null ? (int?)null : int.Parse(context.Request.QueryString["genderEnd"].ToString());
                int? iCarrerID = context.Request.QueryString["carrerID"] == null ? (int?)null : int.Parse(context.Request.QueryString["carrerID"].ToString());
                int? iUniversityID = context.Request.QueryString["universityID"] == null ? (int?)null : int.Parse(context.Request.QueryString["universityID"].ToString());
                // The range bounds treat a missing value and an empty value alike, as null.
                int? iBeginRange = string.IsNullOrEmpty(context.Request.QueryString["beginRange"]) ? (int?)null : int.Parse(context.Request.QueryString["beginRange"].ToString());
                int? iEndRange = string.IsNullOrEmpty(context.Request.QueryString["endRange"]) ? (int?)null : int.Parse(context.Request.QueryString["endRange"].ToString());

                // Dates must be day first, in dd/MM/yyyy form, and are parsed with the invariant
                // culture. An empty or missing value means no date filter; any other format
                // throws.
                DateTime? dtBeginEvaluationDate = string.IsNullOrEmpty(context.Request.QueryString["beginEvaluationDate"]) || string.Empty == context.Request.QueryString["beginEvaluationDate"].ToString() ? (DateTime?)null : DateTime.ParseExact(context.Request.QueryString["beginEvaluationDate"].ToString(), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                DateTime? dtEndEvaluationDate = string.IsNullOrEmpty(context.Request.QueryString["endEvaluationDate"]) || string.Empty == context.Request.QueryString["endEvaluationDate"].ToString() ? (DateTime?)null : DateTime.ParseExact(context.Request.QueryString["endEvaluationDate"].ToString(), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);

                // The name is en-US or es-MX, as chosen above.
                var culture = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;

                // Classification names and values for this culture. RepeterRowgvResultados maps
                // each result's clasificacion through this list.
                Lista_Clasificacion[] lClasificacion = crystalReportPresenter.GetClasification(culture);
                // Runs before the reads below, which take only the user id, not the profile list,
                // to find the selected profiles and their results.
                modelTracking.FillDataForComparativeReport(profileIDS, competencesSelected, pi.UserId, bfromVacancies, pi.CompanyId);

                DataTable rdtSelectedProfile = crystalReportPresenter.GetPerfilesComparativo(pi.UserId);
                // The filter description rows come from the same query values, and AppendgvFiltros
                // prints them as label and value pairs.
                DataTable dtfilters = crystalReportPresenter.GetFiltrosExcel(iVacancyID, iVacancyStatus, iPersonStatus, iElementID, iLevel, dtBeginEvaluationDate, dtEndEvaluationDate, iBeginRange, iEndRange, idEvento, iJobPositionID, iGenderIni, iGenderEnd, iCarrerID, iUniversityID);

                string xlsBody = "";

                // The per-profile template with ##-markers. Each profile gets its own filled copy
                // from RepeterRowgvResultados.
                var tableFormat = AppendgvRepeater();

                // The document order is: title, filter list, competence legend, then one block per
                // profile.
                StringBuilder xlsHead = AppendTitle();
                xlsHead.Append(AppendgvFiltros(dtfilters).ToString());
                xlsHead.Append(AppendCompetencesDescriptors().ToString());
                // Each call rebinds the shared grid and replaces the shared working tables, so
                // profiles are processed strictly one after another.
                foreach (DataRow dr in rdtSelectedProfile.Rows)
                {
                    // id_perfil must hold an integer string, or int.Parse throws.
                    xlsBody += RepeterRowgvResultados(tableFormat, int.Parse(dr["id_perfil"].ToString()), culture, pi.UserId, pi.CompanyId, bMuestraTodoMenosUV, lClasificacion);
                }

                // With no selected profiles, the document still gets the title, filters and
                // legend, followed by a no-rows message.
                if(rdtSelectedProfile.Rows.Count <= 0)
                {
                    xlsBody = xlsBody + "<table><tr><td colspan='5' style=\"font-size: large; font-weight: bold\">" + LngElrerioHelper.NoRowsCompare + "</td></tr></table>";
                }

                xlsHead.Append(xlsBody);

                // Session.Add overwrites an existing key, so each build replaces the previous
                // report. The openXls request reads this value.
                context.Session.Add("ExcelDataCompetences", xlsHead);
            }

        }

        /// <summary>
        /// Renders the shared grid, as currently bound, to an HTML string by placing it in a new
        /// form on a throwaway Page. Paging is turned off so that every row of the profile is
        /// written.
        /// </summary>
        private string ExportGridToHTML()
        {
            var page = new Page();
            var form = new HtmlForm();
            gv.AllowPaging = false;

            var stringWrite = new StringWriter();
            var htmlWrite = new HtmlTextWriter(stringWrite);

            form.Attributes["runat"] = "server";
            form.Controls.Add(gv);
            page.Controls.Add(form);

            // Only the form is rendered, not the page, so the output is the form tag wrapping the
            // grid table.
            form.RenderControl(htmlWrite);
            
            return stringWrite.ToString();
        }

        /// <summary>
        /// Runs once per grid row during DataBind. For data rows it replaces the raw colour field
        /// with a localized colour name on a coloured cell, and writes 'N.A.' or 'N.D.' into empty
        /// score cells. For the footer it computes per-column statistics from dtResultsOrdenado.
        /// Cell indexes come from dtResultsOrdenado's column count, which always includes estatus
        /// even though the reduced view's grid lacks it; the paired offsets (12/11, 3/4, 4/3)
        /// absorb that difference.
        /// </summary>
        protected void gvResultados_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            int iColumns = dtResultsOrdenado.Columns.Count;
            // dtResultsOrdenado has 6 fixed columns, a c/r pair per competence, and 6 trailing
            // columns (5 without solidez). With 3 competences in the full view that is 6 + 6 + 6 =
            // 18 columns, and (18 - 12) / 2 = 3. In the reduced view it has 17 columns, and (17 -
            // 11) / 2 = 3.
            int iCompetences = (iColumns - (bMuestraTodoMenosUV ? 12 : 11)) / 2;

            if(e.Row.RowType == DataControlRowType.DataRow)
            {
                // The colour field has the form 'Name|hex'. The Spanish name before the bar picks
                // the localized label, and the text after it, without '#', becomes the background.
                // An empty field leaves the cell as bound.
                if(DataBinder.Eval(e.Row.DataItem, "color").ToString() != "")
                {
                    string color = DataBinder.Eval(e.Row.DataItem, "color").ToString().Split('|')[0].ToString();

                    // The colour column is third from the end in the full view, before
                    // clasificacion and diferencia_rendimiento. With 3 competences that is 18 - 3
                    // = 15. In the reduced view the grid has no estatus, so 17 - 4 = 13 is the
                    // same column.
                    if (color.Contains("Verde"))
                        e.Row.Cells[(iColumns - (bMuestraTodoMenosUV ? 3 : 4))].Text = LngElrerioHelper.Green;
                    else if (color.Contains("Amarillo"))
                        e.Row.Cells[iColumns - (bMuestraTodoMenosUV ? 3 : 4)].Text = LngElrerioHelper.Yellow;
                    else if (color.Contains("Rojo"))
                        e.Row.Cells[iColumns - (bMuestraTodoMenosUV ? 3 : 4)].Text = LngElrerioHelper.Red;
                    else if (color.Contains("Azul"))
                        e.Row.Cells[iColumns - (bMuestraTodoMenosUV ? 3 : 4)].Text = LngElrerioHelper.Blue;
                    else if (color.Contains("Naranja"))
                        e.Row.Cells[iColumns - (bMuestraTodoMenosUV ? 3 : 4)].Text = LngElrerioHelper.Orange;

                    // Color.FromName keeps the '#'-prefixed string as the colour's name, and the
                    // cell is rendered through that name, so the hex reaches the HTML unchanged.
                    e.Row.Cells[(iColumns - (bMuestraTodoMenosUV ? 3 : 4))].BackColor = Color.FromName("#" + DataBinder.Eval(e.Row.DataItem, "color").ToString().Split('|')[1].ToString());
                }

                // Competence i occupies the pair of cells starting at 2i + 4 in the full view (6
                // and 7 for i = 1, after the six fixed columns), and at 2i + 3 in the reduced
                // view, which has five fixed columns. Empty values show as 'N.A.'.
                for (int i = 1; i <= iCompetences; i++)
                {
                    e.Row.Cells[(i * 2) + (bMuestraTodoMenosUV ? 4 : 3)].Text = DataBinder.Eval(e.Row.DataItem, "c" + i.ToString()).ToString().Equals("") ? "N.A." : DataBinder.Eval(e.Row.DataItem, "c" + i.ToString()).ToString();
                    e.Row.Cells[(i * 2) + (bMuestraTodoMenosUV ? 5 : 4)].Text = DataBinder.Eval(e.Row.DataItem, "r" + i.ToString()).ToString().Equals("") ? "N.A." : DataBinder.Eval(e.Row.DataItem, "r" + i.ToString()).ToString();

                    e.Row.Cells[(i * 2) + (bMuestraTodoMenosUV ? 4 : 3)].Style.Add("align", "right");
                    e.Row.Cells[(i * 2) + (bMuestraTodoMenosUV ? 5 : 4)].Style.Add("align", "right");
                }

                // rendimiento and excedente are the first two columns after the competence pairs,
                // six and five from the end in both views. Empty values show as 'N.D.'.
                e.Row.Cells[iColumns - (bMuestraTodoMenosUV ? 6 : 6)].Text = DataBinder.Eval(e.Row.DataItem, "rendimiento").ToString().Equals("") ? "N.D." : DataBinder.Eval(e.Row.DataItem, "rendimiento").ToString(); ;
                e.Row.Cells[iColumns - (bMuestraTodoMenosUV ? 5 : 5)].Text = DataBinder.Eval(e.Row.DataItem, "excedente").ToString().Equals("") ? "N.D." : DataBinder.Eval(e.Row.DataItem, "excedente").ToString(); ;
            }
            else if(e.Row.RowType == DataControlRowType.Footer)
            {
                // The footer's last fixed column (estatus in the full view, application date in
                // the reduced one) gets a two-row label table, Average above Standard deviation.
                // It lines up with the two-row tables placed under each numeric column below.
                var tableResult = new Table();
                var trAverage = new TableRow();
                var trDerivation = new TableRow();
                var tdAverage = new TableCell();
                tdAverage.Text = LngElrerioHelper.RepExcelCompGVAvg;
                trAverage.Cells.Add(tdAverage);
                tdAverage = new TableCell();
                tdAverage.Text = LngElrerioHelper.RepExcelCompGVStdDeviation;
                trDerivation.Cells.Add(tdAverage);
                tableResult.Rows.Add(trAverage);
                tableResult.Rows.Add(trDerivation);
                e.Row.Cells[bMuestraTodoMenosUV ? 5 : 4].Controls.Add(tableResult);

                //promedios desviaciones
                for (int i = 1; i <= iCompetences; i++)
                {
                    // Only rows with a non-empty c value count. For those rows both c and r are
                    // summed, so r must be numeric wherever c is filled, or float.Parse throws.
                    int iCount = 0;
                    double dSum = 0.00;
                    double dAverage = 0.00;
                    double dPot = 0.00;

                    foreach (DataRow dr in dtResultsOrdenado.Rows)
                    {
                        if (!dr["c" + i.ToString()].ToString().Equals(""))
                        {
                            iCount++;
                            dSum += float.Parse(dr["c" + i.ToString()].ToString());
                            dAverage += float.Parse(dr["r" + i.ToString()].ToString());
                        }
                        
                    }
                    // dSum now holds the mean of c and dAverage the mean of r over the counted
                    // rows.
                    dSum = dSum / iCount;
                    dAverage = dAverage / iCount;

                    foreach (DataRow dr in dtResultsOrdenado.Rows)
                    {
                        if (!dr["c" + i.ToString()].ToString().Equals(""))
                        {
                            // Adds up the squared deviations of c from its mean, over the same
                            // non-empty rows.
                            dPot += Math.Pow(double.Parse(dr["c" + i.ToString()].ToString()) - dSum, 2);
                        }
                    }
                    tableResult = new Table();
                    trAverage = new TableRow();
                    trDerivation = new TableRow();
                    tdAverage = new TableCell();
                    tdAverage.Text = Math.Round(dSum, 2).ToString();
                    trAverage.Cells.Add(tdAverage);
                    tdAverage = new TableCell();
                    // This is the sample standard deviation, dividing by n - 1, shown as 'N.A'
                    // when there are fewer than two values. For example, c values 80, 90 and one
                    // empty give n = 2, mean 85, squares 25 + 25 = 50, and sqrt(50 / 1), which
                    // rounds to 7.07.
                    tdAverage.Text = (iCount < 2  ? "N.A" : Math.Round(Math.Sqrt(dPot / (iCount - 1)), 2).ToString());
                    trDerivation.Cells.Add(tdAverage);
                    tableResult.Rows.Add(trAverage);
                    tableResult.Rows.Add(trDerivation);
                    // The c cell gets the mean and the deviation. The r cell below gets only the
                    // mean of r, with an empty second row, so both stacks stay two rows high.
                    e.Row.Cells[(i * 2) + (bMuestraTodoMenosUV ? 4 : 3)].Controls.Add(tableResult);

                    //promedios resultados
                    tableResult = new Table();
                    trAverage = new TableRow();
                    trDerivation = new TableRow();
                    tdAverage = new TableCell();
                    tdAverage.Text = Math.Round(dAverage, 2).ToString();
                    trAverage.Cells.Add(tdAverage);
                    tdAverage = new TableCell();
                    tdAverage.Text = "";
                    trDerivation.Cells.Add(tdAverage);
                    tableResult.Rows.Add(trAverage);
                    tableResult.Rows.Add(trDerivation);
                    e.Row.Cells[(i * 2) + (bMuestraTodoMenosUV ? 5 : 4)].Controls.Add(tableResult);
                    
                }

                #region promedio Columna

                    // The yield averages use the rows with a non-empty rendimiento. excedente is
                    // summed over the same rows, so it must be numeric there.
                    double dIntYield = 0.00;
                    double dExcYield = 0.00;

                    int iCount2 = 0;


                    foreach (DataRow dr in dtResultsOrdenado.Rows)
                    {
                        if (!dr["rendimiento"].ToString().Equals(""))
                        {
                            iCount2++;
                            dIntYield += double.Parse(dr["rendimiento"].ToString());
                            dExcYield += double.Parse(dr["excedente"].ToString());
                        }
                    }

                    tableResult = new Table();
                    trAverage = new TableRow();
                    trDerivation = new TableRow();
                    tdAverage = new TableCell();
                    // Rounded to two decimals; for example, rendimiento values 70 and 75 give
                    // 72.5.
                    tdAverage.Text = Math.Round(dIntYield / iCount2, 2).ToString();
                    trAverage.Cells.Add(tdAverage);
                    tdAverage = new TableCell();
                    tdAverage.Text = "";
                    trDerivation.Cells.Add(tdAverage);
                    tableResult.Rows.Add(trAverage);
                    tableResult.Rows.Add(trDerivation);
                    // Placed in the same rendimiento and excedente cells as the data rows, six and
                    // five from the end.
                    e.Row.Cells[iColumns - (bMuestraTodoMenosUV ? 6 : 6)].Controls.Add(tableResult);

                    tableResult = new Table();
                    trAverage = new TableRow();
                    trDerivation = new TableRow();
                    tdAverage = new TableCell();
                    tdAverage.Text = Math.Round(dExcYield / iCount2, 2).ToString();
                    trAverage.Cells.Add(tdAverage);
                    tdAverage = new TableCell();
                    tdAverage.Text = "";
                    trDerivation.Cells.Add(tdAverage);
                    tableResult.Rows.Add(trAverage);
                    tableResult.Rows.Add(trDerivation);
                    e.Row.Cells[iColumns - (bMuestraTodoMenosUV ? 5 : 5)].Controls.Add(tableResult);
                    
                #endregion
            }

        }
        /// <summary>
        /// Replaces the hidden auto header with a grouped header, built as one new row inserted at
        /// the top of the grid's table. The first cell spans the fixed columns and holds a
        /// three-row table of titles. Each competence in dtCompetenciasOrdenado gets a cell
        /// spanning its c and r columns, then each trailing column gets one cell. The spans add up
        /// to the grid's column count, so changing the columns in RepeterRowgvResultados means
        /// changing this row too.
        /// </summary>
        protected void gvResultados_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                var gv = (GridView)sender;

                GridViewRow gridViewRow = new GridViewRow(0, 0, DataControlRowType.Header, DataControlRowState.Insert);

                var tableHead = new Table();

                var trGroup = new TableRow();
                var trPerfil = new TableRow();
                var trCompetence = new TableRow();

                var tdGroup = new TableCell();
                // This blank spacer places the group and profile labels over the last fixed
                // column. Its span is one less than the number of column titles in the third row:
                // 5 + 1 against 6 titles in the full view, and 4 + 1 against 5 in the reduced
                // view.
                tdGroup.ColumnSpan = bMuestraTodoMenosUV ? 5 : 4;
                
                trGroup.Cells.Add(tdGroup);
                tdGroup = new TableCell();
                tdGroup.Text = LngElrerioHelper.RepExcelCompGVCompetences;
                trGroup.Cells.Add(tdGroup);

                tdGroup = new TableCell();
                tdGroup.ColumnSpan = bMuestraTodoMenosUV ? 5 : 4;
                trPerfil.Cells.Add(tdGroup);
                tdGroup = new TableCell();
                tdGroup.Text = LngElrerioHelper.Profile;
                trPerfil.Cells.Add(tdGroup);

                tdGroup = new TableCell();
                tdGroup.Text = LngElrerioHelper.RepExcelCompGVNumber;
                trCompetence.Cells.Add(tdGroup);
                tdGroup = new TableCell();
                tdGroup.Text = LngElrerioHelper.RepExcelCompGVKey;
                trCompetence.Cells.Add(tdGroup);
                tdGroup = new TableCell();
                tdGroup.Text = LngElrerioHelper.RepExcelCompGVName;
                trCompetence.Cells.Add(tdGroup);
                tdGroup = new TableCell();
                // In the full view this column shows the originating vacancy. In the reduced view
                // it shows the profile's position, as vacante_origen is filled in
                // RepeterRowgvResultados.
                tdGroup.Text = bMuestraTodoMenosUV ? LngElrerioHelper.VacantPosition :  LngElrerioHelper.Profile;
                trCompetence.Cells.Add(tdGroup);
                tdGroup = new TableCell();
                tdGroup.Text = LngElrerioHelper.RepExcelCompGVApplicationDate;
                trCompetence.Cells.Add(tdGroup);
                if(bMuestraTodoMenosUV)
                {
                    tdGroup = new TableCell();
                    tdGroup.Text = LngElrerioHelper.RepExcelCompGVStatus;
                    trCompetence.Cells.Add(tdGroup);
                }

                tableHead.Rows.Add(trGroup);
                tableHead.Rows.Add(trPerfil);
                tableHead.Rows.Add(trCompetence);

                tdGroup = new TableCell();
                tdGroup.ColumnSpan = bMuestraTodoMenosUV ? 6 : 5;
                tdGroup.Controls.Add(tableHead);
                gridViewRow.Controls.Add(tdGroup);

                // Iterates in the same order used to fill c1/r1, c2/r2 and so on, so each title
                // sits over its own pair.
                foreach (DataRow dr in dtCompetenciasOrdenado.Rows)
                {
                    tableHead = new Table();
                    trGroup = new TableRow();
                    trPerfil = new TableRow();
                    trCompetence = new TableRow();

                    tdGroup = new TableCell();
                    tdGroup.ColumnSpan = 2;
                    // Names and values are HTML-encoded because TableCell.Text is written into the
                    // markup as is.
                    tdGroup.Text = HttpUtility.HtmlEncode(dr["nombre"].ToString());

                    // Central competences get the same #d2e2e8 shade shown in the
                    // AppendCompetencesDescriptors legend, and key competences get a light gray
                    // value cell.
                    if ((bool)dr["bit_central"])
                        tdGroup.BackColor = Color.FromName("#d2e2e8");

                    trGroup.Cells.Add(tdGroup);

                    tdGroup = new TableCell();
                    tdGroup.ColumnSpan = 2;
                    tdGroup.Text = HttpUtility.HtmlEncode(dr["valor"].ToString());
                    tdGroup.Attributes.Add("Style", "text-align:center");
                    if((bool)dr["clave"])
                        tdGroup.BackColor = Color.LightGray;
                    trPerfil.Cells.Add(tdGroup);

                    tdGroup = new TableCell();
                    tdGroup.Text = LngElrerioHelper.RepExcelCompGVResult;
                    trCompetence.Cells.Add(tdGroup);
                    tdGroup = new TableCell();
                    tdGroup.Text = LngElrerioHelper.RepExcelCompGVYield;
                    trCompetence.Cells.Add(tdGroup);


                    tableHead.Rows.Add(trGroup);
                    tableHead.Rows.Add(trPerfil);
                    tableHead.Rows.Add(trCompetence);

                    tdGroup = new TableCell();
                    tdGroup.ColumnSpan = 2;
                    tdGroup.Controls.Add(tableHead);
                    gridViewRow.Controls.Add(tdGroup);
                }

                // From here, each trailing column of the grid gets one header cell holding a small
                // table with its title. They follow the grid's column order: internal yield,
                // excess yield, solidity (full view only), colour, classification, then difference
                // versus group.
                tableHead = new Table();
                trGroup = new TableRow();
                trCompetence = new TableRow();

                tdGroup = new TableCell();
                tdGroup.Text = LngElrerioHelper.RepExcelCompGVIntYield;
                trCompetence.Cells.Add(tdGroup);

                tableHead.Rows.Add(trGroup);
                tableHead.Rows.Add(trCompetence);

                tdGroup = new TableCell();
                tdGroup.Controls.Add(tableHead);
                gridViewRow.Cells.Add(tdGroup);

                tableHead = new Table();
                trGroup = new TableRow();
                trCompetence = new TableRow();

                tdGroup = new TableCell();
                tdGroup.Text = LngElrerioHelper.RepExcelCompGVExcessYield;
                trCompetence.Cells.Add(tdGroup);

                tableHead.Rows.Add(trGroup);
                tableHead.Rows.Add(trCompetence);

                tdGroup = new TableCell();
                tdGroup.Controls.Add(tableHead);
                gridViewRow.Cells.Add(tdGroup);

                // Only the full view has a solidez column, so only the full view gets this header.
                if (bMuestraTodoMenosUV)
                {

                    tableHead = new Table();
                    trGroup = new TableRow();
                    trCompetence = new TableRow();

                    tdGroup = new TableCell();
                    tdGroup.Text = LngElrerioHelper.RepExcelCompGVSolidity;
                    trCompetence.Cells.Add(tdGroup);

                    tableHead.Rows.Add(trGroup);
                    tableHead.Rows.Add(trCompetence);

                    tdGroup = new TableCell();
                    tdGroup.Controls.Add(tableHead);
                    gridViewRow.Cells.Add(tdGroup);
                }

                tableHead = new Table();
                trGroup = new TableRow();
                trCompetence = new TableRow();

                tdGroup = new TableCell();
                tdGroup.Text = LngElrerioHelper.RepExcelCompGVColor;
                trCompetence.Cells.Add(tdGroup);

                tableHead.Rows.Add(trGroup);
                tableHead.Rows.Add(trCompetence);

                tdGroup = new TableCell();
                tdGroup.Controls.Add(tableHead);
                gridViewRow.Cells.Add(tdGroup);

                tableHead = new Table();
                trGroup = new TableRow();
                trCompetence = new TableRow();

                tdGroup = new TableCell();
                tdGroup.Text = LngElrerioHelper.Clasification;
                trCompetence.Cells.Add(tdGroup);

                tableHead.Rows.Add(trGroup);
                tableHead.Rows.Add(trCompetence);

                tdGroup = new TableCell();
                tdGroup.Controls.Add(tableHead);
                gridViewRow.Cells.Add(tdGroup);

                tableHead = new Table();
                trGroup = new TableRow();
                trCompetence = new TableRow();

                tdGroup = new TableCell();
                tdGroup.Text = LngElrerioHelper.RepExcelCompGVDifvsGrp;
                trCompetence.Cells.Add(tdGroup);

                tableHead.Rows.Add(trGroup);
                tableHead.Rows.Add(trCompetence);

                tdGroup = new TableCell();
                tdGroup.Controls.Add(tableHead);
                gridViewRow.Cells.Add(tdGroup);

                gridViewRow.Font.Bold = true;
                gridViewRow.HorizontalAlign = HorizontalAlign.Center;
                // gv.Controls[0] is the grid's inner table, so inserting at index 0 puts this row
                // above every other row.
                gv.Controls[0].Controls.AddAt(0, gridViewRow);

            }
        }

        /// <summary>
        /// Renders one profile's block. It loads the profile's level, position and competences,
        /// then builds dtCompetenciasOrdenado (central competences first, each group sorted by
        /// name) and dtResultsOrdenado (one row per evaluated person, with competences renumbered
        /// c1..cn and r1..rn). It binds the shared grid so the row handlers fire, counts result
        /// colours, and fills every ##-marker of strTable. It returns the filled copy; strTable
        /// itself is not changed.
        /// </summary>
        protected string RepeterRowgvResultados(string strTable, int perfilID, string Culture, int UserID, int companyID, bool bMuestraTodoMenosUV, Lista_Clasificacion[] lClasificacion)
        {
            string tableRow = strTable;
            var myClasification = lClasificacion;
            CrystalReportsPresenter crystalReportPresenter = new CrystalReportsPresenter();
            var dtNivelPuesto = crystalReportPresenter.GetPuestoNivelFromPerfil(perfilID);

            var dtDatosPerfil = crystalReportPresenter.GetExcelProfile(UserID, companyID, perfilID, Culture);

            // Clone copies the schema only, so the column types of the presenter's table carry
            // over and rows can be added in the chosen order.
            dtCompetenciasOrdenado = dtDatosPerfil.Clone();

            // Select sorts by nombre, and the two passes put every central competence (bit_central
            // = 1) ahead of the others.
            foreach (DataRow drCompetencias in dtDatosPerfil.Select("bit_central = 1", "nombre"))
            {
                DataRow newCompetenceRow = dtCompetenciasOrdenado.NewRow();
                newCompetenceRow["id_var_competencia"] = drCompetencias["id_var_competencia"].ToString();
                newCompetenceRow["nombre"] = drCompetencias["nombre"].ToString();
                newCompetenceRow["bit_central"] = drCompetencias["bit_central"].ToString();
                newCompetenceRow["valor"] = drCompetencias["valor"].ToString();
                newCompetenceRow["clave"] = drCompetencias["clave"].ToString();
                dtCompetenciasOrdenado.Rows.Add(newCompetenceRow);
            }

            foreach (DataRow drCompetencias in dtDatosPerfil.Select("bit_central = 0", "nombre"))
            {
                DataRow newCompetenceRow = dtCompetenciasOrdenado.NewRow();
                newCompetenceRow["id_var_competencia"] = drCompetencias["id_var_competencia"].ToString();
                newCompetenceRow["nombre"] = drCompetencias["nombre"].ToString();
                newCompetenceRow["bit_central"] = drCompetencias["bit_central"].ToString();
                newCompetenceRow["valor"] = drCompetencias["valor"].ToString();
                newCompetenceRow["clave"] = drCompetencias["clave"].ToString();
                dtCompetenciasOrdenado.Rows.Add(newCompetenceRow);
            }

            string nivel_puesto = string.Empty;

            if (dtNivelPuesto.Rows.Count > 0)
            {
                // When the profile has several rows, only the first is used.
                string nivel = dtNivelPuesto.Rows[0]["nivel"].ToString();
                nivel_puesto = dtNivelPuesto.Rows[0]["puesto"].ToString();
                tableRow = tableRow.Replace("##lblNivel", HttpUtility.HtmlEncode(nivel));
                tableRow = tableRow.Replace("##lblPuesto", HttpUtility.HtmlEncode(nivel_puesto));

            }

            // The row handlers in gvResultados_RowDataBound and the header in
            // gvResultados_RowCreated assume this column order: 6 fixed columns, the c/r pairs,
            // then rendimiento, excedente, the optional solidez, color, clasificacion and
            // diferencia_rendimiento.
            dtResultsOrdenado = new DataTable();

            //Columns
            dtResultsOrdenado.Columns.Add("consecutivo");
            dtResultsOrdenado.Columns.Add("identificador");
            dtResultsOrdenado.Columns.Add("nombre_persona");
            dtResultsOrdenado.Columns.Add("vacante_origen");
            dtResultsOrdenado.Columns.Add("fecha_aplicacion");
            dtResultsOrdenado.Columns.Add("estatus");

            for (int i = 1; i <= dtCompetenciasOrdenado.Rows.Count; i++)
            {
                dtResultsOrdenado.Columns.Add("c" + i.ToString());
                dtResultsOrdenado.Columns.Add("r" + i.ToString());
            }

            dtResultsOrdenado.Columns.Add("rendimiento");
            dtResultsOrdenado.Columns.Add("excedente");

            
            if (bMuestraTodoMenosUV)
                dtResultsOrdenado.Columns.Add("solidez");

            dtResultsOrdenado.Columns.Add("color");
            dtResultsOrdenado.Columns.Add("clasificacion");
            dtResultsOrdenado.Columns.Add("diferencia_rendimiento");

            foreach (DataRow drResults in crystalReportPresenter.GetCompareExcelResults(UserID, perfilID, companyID).Rows)
            {
                DataRow dr = dtResultsOrdenado.NewRow();

                dr["consecutivo"] = drResults["id_temporal"].ToString();
                dr["identificador"] = drResults["identificador"].ToString();
                dr["nombre_persona"] = Encryption.DecryptFullName(drResults["nombre_persona"].ToString());
                // In the reduced view, the origin column shows the profile's position from
                // GetPuestoNivelFromPerfil on every row.
                dr["vacante_origen"] = bMuestraTodoMenosUV ? drResults["vacante_origen"].ToString() : nivel_puesto;
                dr["fecha_aplicacion"] = drResults["fecha_evaluacion"].ToString();
                dr["estatus"] = drResults["estatus"].ToString();
                // Statuses are localized by the prefix of the source text: 'En', 'Contra' or
                // 'Descar'. Other values stay as delivered.
                if (drResults["estatus"].ToString().StartsWith("En"))
                    dr["estatus"] = LngElrerioHelper.EvaluateInDiagnostic;

                if (drResults["estatus"].ToString().StartsWith("Contra"))
                    dr["estatus"] = LngElrerioHelper.EvaluateHired;

                if (drResults["estatus"].ToString().StartsWith("Descar"))
                    dr["estatus"] = LngElrerioHelper.EvaluateNotConsidered;

                int i = 0;
                foreach (DataRow drCompetencias in dtCompetenciasOrdenado.Rows)
                {
                    i++;
                    // The source row holds one column per competence id: 'c' + id for the result
                    // and 'rn' + id for the yield. Here they are renumbered by position, so c1 is
                    // the first competence in dtCompetenciasOrdenado. For example, if that
                    // competence has id 57, c1 takes c57 and r1 takes rn57.
                    dr["c" + i.ToString()] = drResults["c" + drCompetencias["id_var_competencia"].ToString()].ToString();
                    dr["r" + i.ToString()] = drResults["rn" + drCompetencias["id_var_competencia"].ToString()].ToString();
                }

                dr["rendimiento"] = drResults["rendimiento"].ToString();
                dr["excedente"] = drResults["excedente"].ToString();
                if (bMuestraTodoMenosUV)
                    dr["solidez"] = drResults["solidez_resultados"].ToString() == "SI" ? LngElrerioHelper.Yes : drResults["solidez_resultados"].ToString();
                dr["color"] = drResults["color"].ToString();
                // Maps the name to its value from the classification list. No match gives null,
                // and SingleOrDefault throws if two entries share the name.
                dr["clasificacion"] = myClasification.Where(p => p.nombre == drResults["clasificacion"].ToString()).Select(p => p.valor).SingleOrDefault();
                dr["diferencia_rendimiento"] = drResults["diferencia_rendimiento"].ToString();
                dtResultsOrdenado.Rows.Add(dr);
            }

            if (bMuestraTodoMenosUV)
            {
                gv.DataSource = dtResultsOrdenado;
            }
            else
            {
                // The reduced grid is bound to a copy without estatus, while dtResultsOrdenado
                // keeps it. The row handlers' 11 and 4 offsets rely on this.
                DataTable dt = dtResultsOrdenado.Copy();
                dt.Columns.Remove("estatus");
                dt.AcceptChanges();
                gv.DataSource = dt;
            }
                
            // DataBind fires gvResultados_RowCreated and gvResultados_RowDataBound, which read
            // dtResultsOrdenado and dtCompetenciasOrdenado as set above.
            gv.DataBind();

            int iBlueTotal = 0, iYellowTotal = 0, iOrangeTotal = 0, iRedTotal = 0, iGreenTotal = 0;

            // The counts use StartsWith on the colour text, while the cell labels use Contains.
            // Rows whose colour is none of the five, or is empty, are not counted and are left out
            // of the total.
            foreach(DataRow dr in dtResultsOrdenado.Rows)
            {
                if (dr["color"].ToString().StartsWith("Verde"))
                    iGreenTotal++;

                if (dr["color"].ToString().StartsWith("Azul"))
                    iBlueTotal++;

                if (dr["color"].ToString().StartsWith("Amarillo"))
                    iYellowTotal++;

                if (dr["color"].ToString().StartsWith("Naranja"))
                    iOrangeTotal++;

                if (dr["color"].ToString().StartsWith("Rojo"))
                    iRedTotal++;
            }

            tableRow = tableRow.Replace("##lblAmarillo", iYellowTotal.ToString());
            tableRow = tableRow.Replace("##lblAzul", iBlueTotal.ToString());
            tableRow = tableRow.Replace("##lblRojo", iRedTotal.ToString());
            tableRow = tableRow.Replace("##lblNaranja", iOrangeTotal.ToString());
            tableRow = tableRow.Replace("##lblVerde", iGreenTotal.ToString());
            // The total is the sum of the five counts.
            tableRow = tableRow.Replace("##lblTotal", (iGreenTotal + iYellowTotal + iBlueTotal + iOrangeTotal + iRedTotal).ToString());
            // The grid is rendered now, right after this profile's bind, because the next profile
            // rebinds the same grid.
            tableRow = tableRow.Replace("##gvResultados", ExportGridToHTML().ToString());

            return tableRow;
        }

        /// <summary>
        /// Builds the opening of a four-column table: a title row, the event name, today's date as
        /// dd/MM/yyyy, two spacer rows, and column titles for name, e-mail, access key and applied.
        /// Closing tags for the table are not added here.
        /// </summary>
        private StringBuilder AppendHeader(string EventName)
        {
            StringBuilder xlsHead = new StringBuilder();
            string tableColumn = "style=\"vertical-align:middle;text-align: center;background-color:#D9D9D9;\"";

            xlsHead.Append("<table border=\"1\" style=\"border:0;\">");
            xlsHead.Append("<tr><td colspan=\"4\" style=\"background-color: #EAEAEA; height:20px;text-align: center; border:0;\"><b>REPORTE LLAVES DE ACCESO</b></td></tr> ");
            xlsHead.Append("<tr><td colspan=\"4\" style=\"background-color: #EAEAEA; height:20px;text-align: center; border:0;\"><b>Evento: " + EventName + "</b></td></tr> ");
            xlsHead.Append("<tr><td colspan=\"4\" style=\"background-color: #EAEAEA; height:20px;text-align: center; border:0;\"><b>Fecha Reporte: " + DateTime.Now.ToString("dd/MM/yyyy") + "</b></td></tr> ");
            xlsHead.Append("<tr><td colspan=\"4\" style=\"background-color:#A7F61A; height: 5px; border:0;\"></td></td>");
            xlsHead.Append("<tr><td colspan=\"4\" style=\"background-color:#F9F9F9; height: 20px; border:0;\"></td></td>");
            xlsHead.Append("<tr>");
            xlsHead.Append("<td " + tableColumn + ">" + LngElrerioHelper.lblName + "</td> ");
            xlsHead.Append("<td " + tableColumn + ">" + LngElrerioHelper.lblEmail + "</td> ");
            xlsHead.Append("<td " + tableColumn + ">" + LngElrerioHelper.lblAccessKey + "</td> ");
            xlsHead.Append("<td " + tableColumn + "> " + LngElrerioHelper.lblApplied + "</td> ");
            xlsHead.Append("</tr>");

            return xlsHead;
        }


        /// <summary>
        /// A one-row table with the localized report title spanning five columns, followed by a
        /// line break.
        /// </summary>
        private StringBuilder AppendTitle()
        {
            StringBuilder xlsTitle = new StringBuilder();
            xlsTitle.Append("<table><tr><td colspan=\"5\" style=\"font-size: large; font-weight: bold\">" + LngElrerioHelper.CompAgainstOtherJob + "</td></tr></table><br />");

            return xlsTitle;
        }

        /// <summary>
        /// Writes each filter row as a two-cell line, descripcion1 then descripcion2, both
        /// HTML-encoded. It returns an empty StringBuilder when there are no filters, so nothing is
        /// added to the document.
        /// </summary>
        private StringBuilder AppendgvFiltros(DataTable dtfilters)
        {
            StringBuilder xlsFilters = new StringBuilder();

            if(dtfilters.Rows.Count > 0)
            {
                string filterData = "";

                foreach(DataRow dr in dtfilters.Rows)
                {
                    filterData = filterData +  "<tr><td >"+HttpUtility.HtmlEncode(dr["descripcion1"].ToString())+"</td><td>"+HttpUtility.HtmlEncode(dr["descripcion2"].ToString())+"</td></tr>";
                }

                string filters = "<br /><table>" + filterData + "</table><br /><br />";

                xlsFilters.Append(filters);
            }

            return xlsFilters;
        }

        /// <summary>
        /// A legend for the header shading: the #d2e2e8 swatch marks central competences and the
        /// Silver swatch marks key competences.
        /// </summary>
        private StringBuilder AppendCompetencesDescriptors()
        {
            StringBuilder xlsflagDescriptor = new StringBuilder();
            xlsflagDescriptor.Append("<br /><table><tr><td style=\"background-color: #d2e2e8 \"></td><td>" + LngElrerioHelper.CentralCompetence + "</td></tr><tr><td style=\"background-color: Silver \"></td><td>" + LngElrerioHelper.KeyCompetency +"</td></tr></table><br /><br />");
            return xlsflagDescriptor;
        }

        /// <summary>
        /// The template for one profile's block. RepeterRowgvResultados replaces ##lblNivel and
        /// ##lblPuesto with the level and position, ##gvResultados with the rendered grid, and the
        /// colour markers and ##lblTotal with counts. The grid sits in the first cell of the third
        /// row and the colour-frequency table in its third cell.
        /// </summary>
        private string AppendgvRepeater()
        {
            return "<table id=\"table\"  ><tr  ><td   colspan=\"6\"><span style=\"font-weight: bold\">"+LngElrerioHelper.Level+":</span><Label>##lblNivel</Label></td></tr><tr ><td  colspan=\"6\"><span style=\"font-weight: bold\">"+LngElrerioHelper.Position+":</span><Label>##lblPuesto</Label></td></tr><tr ><td >##gvResultados</td><td >&nbsp;</td><td ><table id=\"tbDistColores\"  border=\"1\"><tr><td colspan=\"2\" style=\"font-weight: bold\">"+LngElrerioHelper.DistColorFreq+"</td></tr><tr><td style=\"background-color: #00ff00\">" + LngElrerioHelper.Green + "</td><td><Label>##lblVerde</Label> </td></tr><tr><td style=\"background-color: Blue\">"+LngElrerioHelper.Blue+"</td><td><Label>##lblAzul</Label></td></tr><tr><td style=\"background-color: Yellow\">"+LngElrerioHelper.Yellow+"</td><td><Label>##lblAmarillo</Label></td></tr><tr><td style=\"background-color: #ffaa00\">"+LngElrerioHelper.Orange+"</td><td><Label>##lblNaranja</Label></td></tr><tr><td style=\"background-color: Red\">"+LngElrerioHelper.Red+"</td><td><Label>##lblRojo</Label></td></tr><tr><td>"+LngElrerioHelper.Total+"</td><td><Label>##lblTotal</Label></td></tr><tr></tr><tr><td colspan=\"2\">"+LngElrerioHelper.CriteriaColors+"</td></tr><tr><td colspan=\"2\">"+ LngElrerioHelper.PerfilNotFound + "</td></tr></table></td><td></td></tr></table><br /><br />";
        }

        private string AppendgvResultados()
        {
            return "<Label>AQUI DEBERIA DE HABER RESULTADOS</Label> ";
        }
        /// <summary>
        /// False makes ASP.NET create a new handler instance for each request. The per-request
        /// state held in gv and the working tables depends on this.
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
