/*
 * Builds an interview results report for the selected profiles and sends it to the browser as an
 * Excel download instead of a normal page. Page_Load reads profile IDs and the company from the
 * request and fetches competency and result tables through the presenter. It reorders the
 * competencies so central ones come first, flattens each result into one row with a
 * result/percentage column pair per competency, and binds that table to gvResultados. Binding
 * fires gvResultados_RowCreated, which inserts a grouped header row, and
 * gvResultados_RowDataBound, which formats data cells and fills footer averages; both read
 * dtCompetenciasOrdenado, dtResultsOrdenado and bMuestraTodoMenosUV, so these must be set before
 * DataBind. Summary labels are then filled, the form is rendered to HTML and written with an Excel
 * content type, and the response is ended.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using DORBETRA.Olympus.Application;

using DORBETRA.Olympus.Presenters.Reports;
using System.IO;

namespace ZalviTor.Reportes
{
    public partial class reporteExcelEntrevista : BasePage
    {
        /// <summary>
        /// Supplies the competency and result tables, and afterwards deletes the current user's
        /// candidate rows once the report tables are built.
        /// </summary>
        CrystalReportsPresenter objPresenter = new CrystalReportsPresenter();
        /// <summary>
        /// Used only to turn the stored person name into a readable full name for each result row.
        /// </summary>
        DORBETRA.Olympus.Presenters.Utils.PresenterUtils objUtilPresenter = new DORBETRA.Olympus.Presenters.Utils.PresenterUtils();

        private DataTable dtResults; //candidates
        private DataTable dtCompetencias; //list of competencies 
        /// <summary>
        /// Same schema as dtCompetencias, with central competencies first and each group sorted by
        /// name; its row order defines the c1/r1, c2/r2 numbering used by every method here.
        /// </summary>
        private DataTable dtCompetenciasOrdenado;
        /// <summary>
        /// Flat table bound to the grid: 6 fixed columns, one c/r pair per ordered competency, then
        /// 5 trailing columns, so it has 11 + 2n columns. It keeps estatus even when the bound copy
        /// drops it.
        /// </summary>
        private DataTable dtResultsOrdenado;
        /// <summary>
        /// Stays true only for roles ROL_FA and ROL_SOP. When false, the estatus column and its
        /// header, the status averages table and two color-distribution rows are hidden, and every
        /// cell index after the fixed block shifts left by one.
        /// </summary>
        bool bMuestraTodoMenosUV = true;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Must be decided before DataBind, because the grid event handlers read the flag while
            // building cells.
            if (!CurrentCredentials.Codigo_Rol.Equals(ROL_FA) && !CurrentCredentials.Codigo_Rol.Equals(ROL_SOP))
                bMuestraTodoMenosUV = false;

            List<Int32> profileId = new List<Int32>();
            // "pp" is a comma-separated list whose items start with a profile ID, optionally
            // followed by a '|' part; an absent parameter gives an empty list.
            String profilesID = Request["pp"] != null ? Request["pp"].ToString() : "";
            profilesID = profilesID.LastIndexOf(',') == profilesID.Length ? profilesID.Substring(0, profilesID.Length - 1) : profilesID;

            // RemoveEmptyEntries drops empty items, such as those produced by a trailing or
            // doubled comma.
            String[] profilesOrder = profilesID.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            profilesID = string.Empty;
            // Example: pp = "12|3,15|1" gives profileId [12, 15] and profilesID "12|15|". The list
            // feeds the competency query and the pipe-joined string feeds the results query. A
            // non-numeric ID makes Int32.Parse throw.
            for (int i = 0; i < profilesOrder.Length; i++)
            {
                String profileOrder = profilesOrder[i];
                String[] orders = profileOrder.Split(new char[] { '|' });
                profilesID += orders[0] + "|";
                profileId.Add(Int32.Parse(orders[0].ToString()));
            }

            dtCompetencias = objPresenter.GetExcelProfileEntrevista(profileId);

            // companyID must be a posted integer; an absent or non-numeric value makes int.Parse
            // throw before anything is rendered.
            dtResults = objPresenter.GetExcelResultsEntrevista(profilesID, ZalviTor.Common.CompanyConfiguration.CurrentCompanyConfiguration.GetCompanyCalculate(int.Parse(Request.Form["companyID"])));


            // Each filter treats an absent field or "0" (for dates and ranges, an empty string) as
            // no filter. Any other text is parsed and throws if it is malformed.
            int? vacancyID = (Request.Form["vacancyID"] != "0" && Request.Form["vacancyID"] != null) ? int.Parse(Request.Form["vacancyID"].ToString()) : (int?)null;
            int? vacancyStatusID = (Request.Form["vacancyStatusID"] != "0" && Request.Form["vacancyStatusID"] != null) ? int.Parse(Request.Form["vacancyStatusID"].ToString()) : (int?)null;
            int? personProcessStatusID = (Request.Form["personProcessStatusID"] != "0" && Request.Form["personProcessStatusID"] != null) ? int.Parse(Request.Form["personProcessStatusID"].ToString()) : (int?)null;
            int? elementID = (Request.Form["elementID"] != "0" && Request.Form["elementID"] != null) ? int.Parse(Request.Form["elementID"].ToString()) : (int?)null;
            int? levelID = (Request.Form["levelID"] != "0" && Request.Form["levelID"] != null) ? int.Parse(Request.Form["levelID"].ToString()) : (int?)null;
            DateTime? beginDate = (Request.Form["beginEvaluationDate"] != "" && Request.Form["beginEvaluationDate"] != null) ? DateTime.Parse(Request.Form["beginEvaluationDate"].ToString()) : (DateTime?)null;
            DateTime? endDate = (Request.Form["endEvaluationDate"] != "" && Request.Form["endEvaluationDate"] != null) ? DateTime.Parse(Request.Form["endEvaluationDate"].ToString()) : (DateTime?)null;
            int? evalRangeIni = (Request.Form["beginRange"] != "" && Request.Form["beginRange"] != null) ? int.Parse(Request.Form["beginRange"].ToString()) : (int?)null;
            int? evalRangeEnd = (Request.Form["endRange"] != "" && Request.Form["endRange"] != null) ? int.Parse(Request.Form["endRange"].ToString()) : (int?)null;
            int? evalId = (Request.Form["eventId"] != "0" && Request.Form["eventId"] != null) ? int.Parse(Request.Form["eventId"].ToString()) : (int?)null;
            int? jobPositionId = (Request.Form["jobPositionID"] != "0" && Request.Form["jobPositionID"] != null) ? int.Parse(Request.Form["jobPositionID"].ToString()) : (int?)null;
            // The gender bounds have no "0" check, so any posted value, including "0", is parsed.
            int? genderIni = (Request.Form["genderIni"] != null) ? int.Parse(Request.Form["genderIni"].ToString()) : (int?)null;
            int? genderEnd = (Request.Form["genderEnd"] != null) ? int.Parse(Request.Form["genderEnd"].ToString()) : (int?)null;

            // Clone copies the columns only; the rows are added below in display order.
            dtCompetenciasOrdenado = dtCompetencias.Clone();
            DataRow[] drCentrales = dtCompetencias.Select("bit_central = 1", "nombre");
            foreach (DataRow centralCompetence in drCentrales)
            {
                // Only code, nombre and bit_central are carried over, assigned as strings that the
                // DataTable converts to the cloned column types.
                DataRow competence = dtCompetencias.Rows[dtCompetencias.Rows.IndexOf(centralCompetence)];
                DataRow orderedCompetence = dtCompetenciasOrdenado.NewRow();
                orderedCompetence["code"] = competence["code"].ToString();
                orderedCompetence["nombre"] = competence["nombre"].ToString();
                orderedCompetence["bit_central"] = competence["bit_central"].ToString();
                dtCompetenciasOrdenado.Rows.Add(orderedCompetence);
            }

            DataRow[] drNoCentrales = dtCompetencias.Select("bit_central = 0", "nombre");
            foreach (DataRow nonCentralCompetence in drNoCentrales)
            {
                DataRow competence = dtCompetencias.Rows[dtCompetencias.Rows.IndexOf(nonCentralCompetence)];
                DataRow orderedCompetence = dtCompetenciasOrdenado.NewRow();
                orderedCompetence["code"] = competence["code"].ToString();
                orderedCompetence["nombre"] = competence["nombre"].ToString();
                orderedCompetence["bit_central"] = competence["bit_central"].ToString();
                dtCompetenciasOrdenado.Rows.Add(orderedCompetence);
            }

            dtResultsOrdenado = new DataTable();

            dtResultsOrdenado.Columns.Add("consecutivo");
            dtResultsOrdenado.Columns.Add("identificador");
            dtResultsOrdenado.Columns.Add("nombre_persona");
            dtResultsOrdenado.Columns.Add("puesto_actual");
            dtResultsOrdenado.Columns.Add("fecha_aplicacion");
            dtResultsOrdenado.Columns.Add("estatus");

            // Example: 3 ordered competencies add c1, r1, c2, r2, c3, r3, giving 17 columns in
            // all.
            for (int i = 1; i <= (dtCompetenciasOrdenado.Rows.Count); i++)
            {
                dtResultsOrdenado.Columns.Add("c" + i.ToString());
                dtResultsOrdenado.Columns.Add("r" + i.ToString());
            }

            dtResultsOrdenado.Columns.Add("rendimiento");
            dtResultsOrdenado.Columns.Add("excedente");
            dtResultsOrdenado.Columns.Add("color");
            dtResultsOrdenado.Columns.Add("clasificacion");
            dtResultsOrdenado.Columns.Add("diferencia_rendimiento");

            // Source columns are named by competency code: "c<code>" holds the result and
            // "rn<code>" the percentage. They are copied into positional c<x>/r<x> by ordered
            // position, and a competency without those source columns makes the lookup throw.
            foreach (DataRow resultRow in dtResults.Rows)
            {
                DataRow orderedRow = dtResultsOrdenado.NewRow();
                orderedRow["consecutivo"] = resultRow["id_temporal"].ToString();
                orderedRow["identificador"] = resultRow["identificador"].ToString();
                orderedRow["nombre_persona"] = objUtilPresenter.GetDecryptFullName(resultRow["nombre_persona"].ToString());
                orderedRow["puesto_actual"] = resultRow["puesto_actual"].ToString();
                orderedRow["fecha_aplicacion"] = resultRow["fecha_evaluacion"].ToString();
                orderedRow["estatus"] = resultRow["estatus"].ToString();

                int x = 0;
                foreach (DataRow drCompetencia in dtCompetenciasOrdenado.Rows)
                {
                    x++;
                    orderedRow["c" + x.ToString()] = resultRow["c" + drCompetencia["code"].ToString()].ToString();
                    orderedRow["r" + x.ToString()] = resultRow["rn" + drCompetencia["code"].ToString()].ToString();
                }

                orderedRow["rendimiento"] = resultRow["rendimiento"].ToString();
                orderedRow["excedente"] = resultRow["excedente"].ToString();
                // Color name and RGB hex are packed as "name|RGB". RowDataBound splits them to
                // show the name on a colored background, and the counts below match on the name
                // prefix.
                orderedRow["color"] = resultRow["color"].ToString() + "|" + resultRow["RGB"].ToString();
                orderedRow["clasificacion"] = resultRow["clasificacion"].ToString();
                orderedRow["diferencia_rendimiento"] = resultRow["diferencia_rendimiento"].ToString();
                dtResultsOrdenado.Rows.Add(orderedRow);
            }
            
            // Roles other than ROL_FA/ROL_SOP get a copy without estatus. dtResultsOrdenado itself
            // keeps the column, because the status averages below and the column count in
            // RowDataBound rely on it.
            if (bMuestraTodoMenosUV)
                gvResultados.DataSource = dtResultsOrdenado;
            else
            {
                DataTable dtCopyTable = dtResultsOrdenado.Copy();
                dtCopyTable.Columns.Remove("estatus");
                dtCopyTable.AcceptChanges();

                gvResultados.DataSource = dtCopyTable;
            }

            // DataBind raises RowCreated and RowDataBound, so both ordered tables must be complete
            // before this line.
            gvResultados.DataBind();

            int countAzul = 0, countAmarillo = 0, countRojo = 0, countNaranja = 0, countVerde = 0;
            double totRend = 0.0, totRendContratados = 0.0, totRendSC = 0.0, totExcedente = 0.0, totExcedenteContratados = 0.0, totExcedenteSC = 0.0;
            int cantEvalContratados = 0, cantEvalDiagnostico = 0, cantEvalSC = 0;

            // Color counts include every row. Rendimiento and excedente sums use only rows with a
            // non-empty rendimiento, grouped by the estatus prefix "En", "Contra" or "Descar";
            // rows with any other status count toward colors but toward no average.
            foreach (DataRow orderedRow in dtResultsOrdenado.Rows)
            {
                if (orderedRow["color"].ToString().StartsWith("Verde"))
                    countVerde++;
                if (orderedRow["color"].ToString().StartsWith("Azul"))
                    countAzul++;
                if (orderedRow["color"].ToString().StartsWith("Amarillo"))
                    countAmarillo++;
                if (orderedRow["color"].ToString().StartsWith("Naranja"))
                    countNaranja++;
                if (orderedRow["color"].ToString().StartsWith("Rojo"))
                    countRojo++;
                if (!orderedRow["rendimiento"].ToString().Equals(""))
                {
                    if (orderedRow["estatus"].ToString().StartsWith("En"))
                    {
                        cantEvalDiagnostico++;
                        totRend += double.Parse(orderedRow["rendimiento"].ToString());
                        totExcedente += double.Parse(orderedRow["excedente"].ToString());
                    }
                    else if (orderedRow["estatus"].ToString().StartsWith("Contra"))
                    {
                        cantEvalContratados++;
                        totRendContratados += double.Parse(orderedRow["rendimiento"].ToString());
                        totExcedenteContratados += double.Parse(orderedRow["excedente"].ToString());
                    }
                    else if (orderedRow["estatus"].ToString().StartsWith("Descar"))
                    {
                        cantEvalSC++;
                        totRendSC += double.Parse(orderedRow["rendimiento"].ToString());
                        totExcedenteSC += double.Parse(orderedRow["excedente"].ToString());
                    }
                }
            }

            this.lblAmarillo.Text = countAmarillo.ToString();
            this.lblAzul.Text = countAzul.ToString();
            this.lblRojo.Text = countRojo.ToString();
            this.lblNaranja.Text = countNaranja.ToString();
            this.lblVerde.Text = countVerde.ToString();
            // The total is the sum of the five color counts, so a row whose color starts with none
            // of the five names is not counted.
            this.lblTotal.Text = (countVerde + countAmarillo + countAzul + countNaranja + countRojo).ToString();
            // Averages are rounded to 2 decimals. The total > 0 guard gives "0" for a group with
            // no rows instead of dividing by a zero count. Example: two hired rows with 80 and 91
            // give 85.5.
            this.lblRendContratados.Text = totRendContratados > 0.0 ? (Math.Round(totRendContratados / cantEvalContratados, 2)).ToString() : "0";
            this.lblRendDiagnostico.Text = totRend > 0.0 ? (Math.Round(totRend / cantEvalDiagnostico, 2)).ToString() : "0";
            this.lblRendSC.Text = totRendSC > 0.0 ? (Math.Round(totRendSC / cantEvalSC, 2)).ToString() : "0";
            this.lblExcContratados.Text = totExcedenteContratados > 0.0 ? (Math.Round(totExcedenteContratados / cantEvalContratados, 2)).ToString() : "0";
            this.lblExcDiagnostico.Text = totExcedente > 0.0 ? (Math.Round(totExcedente / cantEvalDiagnostico, 2)).ToString() : "0";
            this.lblExcSC.Text = totExcedenteSC > 0.0 ? (Math.Round(totExcedenteSC / cantEvalSC, 2)).ToString() : "0";

            if (!bMuestraTodoMenosUV)
            {
                tbPromEstatus.Visible = false;
                if (tbDistColores.Rows.Count > 9)
                {
                    // Index 9 is removed before index 8 so the first removal doesn't shift the
                    // second row's position. The guard skips both removals when the table has 9 or
                    // fewer rows.
                    tbDistColores.Rows.RemoveAt(9);
                    tbDistColores.Rows.RemoveAt(8);
                }
            }
            // Runs after the report tables are built; from here on only those in-memory tables are
            // used.
            objPresenter.DeleteCandidates(CurrentIdentity.UserID);

            // Clear discards any output written so far. The attachment header and the Excel
            // content type make the browser save the HTML as Reporte.xls.
            Response.Clear();
            Response.Buffer = true;
            Response.AddHeader("Content-Disposition", "attachment;filename=Reporte.xls");
            Response.Charset = "";
            Response.ContentType = "application/vnd.ms-excel";
            Response.ContentEncoding = System.Text.Encoding.Default;
            // The later Charset assignment replaces the empty one above, so the header announces
            // UTF-8, while the text is written through the ContentEncoding set just before.
            Response.Charset = "UTF-8";

            StringWriter sw = new StringWriter();
            HtmlTextWriter hw = new HtmlTextWriter(sw);

            // The whole form, including the grid and the summary tables, is rendered into a string
            // instead of going through normal page output.
            form1.RenderControl(hw);
            // mso-number-format:\@ makes Excel treat cells that carry the textmode class as text
            // rather than numbers.
            string style = @"<style> .textmode { mso-number-format:\@; } </style>";

            Response.Write(style);
            Response.Output.Write(sw.ToString());
            Response.Flush();
            // End stops the request here, so no normal page output is appended after the written
            // report.
            Response.End();
        }

        /// <summary>
        /// Runs for every grid row. It takes the column count from dtResultsOrdenado, which always
        /// includes estatus, and subtracts an extra 1 from the trailing indexes when the bound copy
        /// lacks it.
        /// </summary>
        protected void gvResultados_RowDataBound(Object sender, GridViewRowEventArgs e)
        {
            int compVisibles = dtResultsOrdenado.Columns.Count;
            // The column count is 11 + 2n, so this recovers n; for example, 17 columns give 3.
            int numEvaluaciones = ((compVisibles - 11) / 2);

            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                if (DataBinder.Eval(e.Row.DataItem, "color").ToString() != "")
                {
                    // With 3 competencies and estatus shown, rendimiento is cell 12, excedente 13
                    // and color 14, so compVisibles - 3 = 14. Without estatus everything sits one
                    // cell to the left, hence -4. The cell shows the color name on a background of
                    // "#" plus the RGB part.
                    e.Row.Cells[compVisibles - (bMuestraTodoMenosUV ? 3 : 4)].Text = DataBinder.Eval(e.Row.DataItem, "color").ToString().Split('|')[0].ToString();
                    e.Row.Cells[compVisibles - (bMuestraTodoMenosUV ? 3 : 4)].BackColor = System.Drawing.Color.FromName("#" + DataBinder.Eval(e.Row.DataItem, "color").ToString().Split('|')[1].ToString());
                }

                // c<i> sits at cell 2i+4 with estatus (i=1 gives 6, right after the six fixed
                // cells) or 2i+3 without it, and r<i> is the next cell. Empty values show "N.A.".
                for (int i = 1; i <= numEvaluaciones; i++)
                {
                    e.Row.Cells[(i * 2) + (bMuestraTodoMenosUV ? 4 : 3)].Text = DataBinder.Eval(e.Row.DataItem, "c" + i.ToString()).ToString().Equals("") ? "N.A." : DataBinder.Eval(e.Row.DataItem, "c" + i.ToString()).ToString();
                    e.Row.Cells[(i * 2) + (bMuestraTodoMenosUV ? 5 : 4)].Text = DataBinder.Eval(e.Row.DataItem, "r" + i.ToString()).ToString().Equals("") ? "N.A." : DataBinder.Eval(e.Row.DataItem, "r" + i.ToString()).ToString();
                }

                // An empty performance or surplus shows "N.D."; these cells use the same trailing
                // offsets as the color cell.
                e.Row.Cells[compVisibles - (bMuestraTodoMenosUV ? 5 : 6)].Text = DataBinder.Eval(e.Row.DataItem, "rendimiento").ToString().Equals("") ? "N.D." : DataBinder.Eval(e.Row.DataItem, "rendimiento").ToString();
                e.Row.Cells[compVisibles - (bMuestraTodoMenosUV ? 4 : 5)].Text = DataBinder.Eval(e.Row.DataItem, "excedente").ToString().Equals("") ? "N.D." : DataBinder.Eval(e.Row.DataItem, "excedente").ToString();
            }
            else if (e.Row.RowType == DataControlRowType.Footer)
            {
                // The footer gets a two-row "Promedio"/"Desv. Est." label table in the last fixed
                // cell (estatus or fecha), just left of the first competency pair.
                Table tblProm = new Table();
                TableRow trProm1 = new TableRow();
                TableRow trProm2 = new TableRow();
                TableCell tdProm = new TableCell();
                tdProm.Text = "Promedio";
                trProm1.Cells.Add(tdProm);

                tdProm = new TableCell();
                tdProm.Text = "Desv. Est.";
                trProm2.Cells.Add(tdProm);

                tblProm.Rows.Add(trProm1);
                tblProm.Rows.Add(trProm2);
                e.Row.Cells[bMuestraTodoMenosUV ? 5 : 4].Controls.Add(tblProm);

                // For each competency, this computes the mean of c and of r over rows whose c is
                // non-empty, plus the sample standard deviation of c divided by n - 1. Example: c
                // values 80 and 90 give mean 85, squared deviations 25 + 25 = 50, and sqrt(50 / 1)
                // ≈ 7.07.
                for (int i = 1; i <= numEvaluaciones; i++)
                {
                    int cant = 0;
                    double proms = 0.0, promr = 0.0, sn = 0.0;
                    foreach (DataRow dr in dtResultsOrdenado.Rows)
                    {
                        if (!dr["c" + i.ToString()].ToString().Equals(""))
                        {
                            cant++;
                            proms += float.Parse(dr["c" + i.ToString()].ToString());
                            promr += float.Parse(dr["r" + i.ToString()].ToString());
                        }
                    }
                    proms = proms / cant;
                    promr = promr / cant;

                    foreach (DataRow dr in dtResultsOrdenado.Rows)
                    {
                        if (!dr["c" + i.ToString()].ToString().Equals(""))
                            sn += Math.Pow((double.Parse(dr["c" + i.ToString()].ToString()) - proms), 2);
                    }

                    tblProm = new Table();
                    trProm1 = new TableRow();
                    trProm2 = new TableRow();
                    tdProm = new TableCell();
                    tdProm.Text = (Math.Round(proms, 2)).ToString();
                    trProm1.Cells.Add(tdProm);

                    tdProm = new TableCell();
                    tdProm.Text = (Math.Round(Math.Sqrt(sn / (cant - 1)), 2)).ToString();
                    // With one value the deviation is 0/0, and with none both means are 0/0. This
                    // check replaces such non-finite results with "N.A" when their formatted text
                    // is "nan" or "infinito".
                    if (tdProm.Text.ToLower() == "infinito" || tdProm.Text.ToLower() == "nan")
                        tdProm.Text = "N.A";
                    trProm2.Cells.Add(tdProm);

                    tblProm.Rows.Add(trProm1);
                    tblProm.Rows.Add(trProm2);
                    e.Row.Cells[(i * 2) + (bMuestraTodoMenosUV ? 4 : 3)].Controls.Add(tblProm);

                    tblProm = new Table();
                    trProm1 = new TableRow();
                    trProm2 = new TableRow();
                    tdProm = new TableCell();
                    tdProm.Text = (Math.Round(promr, 2)).ToString();
                    trProm1.Cells.Add(tdProm);
                    tdProm = new TableCell();
                    tdProm.Text = "";
                    trProm2.Cells.Add(tdProm);

                    tblProm.Rows.Add(trProm1);
                    tblProm.Rows.Add(trProm2);
                    e.Row.Cells[(i * 2) + (bMuestraTodoMenosUV ? 5 : 4)].Controls.Add(tblProm);
                }
                //Para rendimiento

                double totRendimiento = 0.0, totExcedente = 0.0;
                // Counts rows with a non-empty rendimiento; this count is the divisor for both
                // footer averages below.
                int numCorreo = 0;

                foreach (DataRow dr in dtResultsOrdenado.Rows)
                {
                    if (!dr["rendimiento"].ToString().Equals(""))
                    {
                        numCorreo++;
                        totRendimiento += double.Parse(dr["rendimiento"].ToString());
                        totExcedente += double.Parse(dr["excedente"].ToString());
                    }
                }

                tblProm = new Table();
                trProm1 = new TableRow();
                trProm2 = new TableRow();
                tdProm = new TableCell();
                tdProm.Text = (Math.Round(totRendimiento / numCorreo, 2)).ToString();
                trProm1.Cells.Add(tdProm);
                tdProm = new TableCell();
                tdProm.Text = "";
                trProm2.Cells.Add(tdProm);
                tblProm.Rows.Add(trProm1);
                tblProm.Rows.Add(trProm2);
                // Placed in the same rendimiento and excedente cells that the data rows use.
                e.Row.Cells[compVisibles - (bMuestraTodoMenosUV ? 5 : 6)].Controls.Add(tblProm);

                tblProm = new Table();
                trProm1 = new TableRow();
                trProm2 = new TableRow();
                tdProm = new TableCell();
                tdProm.Text = (Math.Round(totExcedente / numCorreo, 2)).ToString();
                trProm1.Cells.Add(tdProm);
                tdProm = new TableCell();
                tdProm.Text = "";
                trProm2.Cells.Add(tdProm);
                tblProm.Rows.Add(trProm1);
                tblProm.Rows.Add(trProm2);
                e.Row.Cells[compVisibles - (bMuestraTodoMenosUV ? 4 : 5)].Controls.Add(tblProm);
            }
        }

        /// <summary>
        /// Acts only on the header row: it builds an extra header row and inserts it above the
        /// generated one, so each column group gets a title over its captions. It reads
        /// dtCompetenciasOrdenado, so the competency titles line up with the c/r pairs.
        /// </summary>
        protected void gvResultados_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                GridView grid = (GridView)sender;
                GridViewRow htrow = new GridViewRow(0, 0, DataControlRowType.Header, DataControlRowState.Insert);

                // The person block is a nested two-row table. Its top row has a blank spanning
                // cell plus "Competencias", and its bottom row holds the fixed column captions;
                // the Estatus caption appears only when the flag is set.
                Table tbPerson = new Table();
                TableRow trOneP = new TableRow();
                TableRow trTwoP = new TableRow();
                TableCell thPersonTitle = new TableCell();
                thPersonTitle.ColumnSpan = bMuestraTodoMenosUV ? 5 : 4;
                trOneP.Cells.Add(thPersonTitle);

                thPersonTitle = new TableCell();
                thPersonTitle.Text = "Competencias";
                trOneP.Cells.Add(thPersonTitle);

                thPersonTitle = new TableCell();
                thPersonTitle.Text = "No.";
                trTwoP.Cells.Add(thPersonTitle);

                thPersonTitle = new TableCell();
                thPersonTitle.Text = "Clave";
                trTwoP.Cells.Add(thPersonTitle);

                thPersonTitle = new TableCell();
                thPersonTitle.Text = "Nombre";
                trTwoP.Cells.Add(thPersonTitle);

                thPersonTitle = new TableCell();
                thPersonTitle.Text = "Puesto Actual";
                trTwoP.Cells.Add(thPersonTitle);

                thPersonTitle = new TableCell();
                thPersonTitle.Text = "F. Aplicación";
                trTwoP.Cells.Add(thPersonTitle);

                if (bMuestraTodoMenosUV)
                {
                    thPersonTitle = new TableCell();
                    thPersonTitle.Text = "Estatus";
                    trTwoP.Cells.Add(thPersonTitle);
                }

                tbPerson.Rows.Add(trOneP);
                tbPerson.Rows.Add(trTwoP);

                thPersonTitle = new TableCell();
                // The outer cell spans 6 or 5 grid columns, matching the number of fixed columns
                // actually bound.
                thPersonTitle.ColumnSpan = bMuestraTodoMenosUV ? 6 : 5;
                thPersonTitle.Controls.Add(tbPerson);
                htrow.Controls.Add(thPersonTitle);

                // Adds one two-column cell per ordered competency, in the same order as c1/r1
                // onward, so each title sits over its pair.
                foreach (DataRow dr in dtCompetenciasOrdenado.Rows)
                {
                    Table tbCompetency = new Table();
                    TableRow trOneC = new TableRow();
                    TableRow trTwoC = new TableRow();
                    TableCell thCompetencyTitle = new TableCell();
                    thCompetencyTitle.ColumnSpan = 2;

                    thCompetencyTitle.Text = dr["nombre"].ToString();
                    // The unboxing cast requires bit_central to hold a boolean. Central
                    // competencies get a light blue background and the others silver.
                    if ((bool)dr["bit_central"])
                        thCompetencyTitle.BackColor = System.Drawing.Color.FromName("#d2e2e8");
                    else
                        thCompetencyTitle.BackColor = System.Drawing.Color.FromName("Silver");

                    trOneC.Cells.Add(thCompetencyTitle);

                    thCompetencyTitle = new TableCell();
                    thCompetencyTitle.Text = "Resultado";
                    trTwoC.Cells.Add(thCompetencyTitle);

                    thCompetencyTitle = new TableCell();
                    thCompetencyTitle.Text = "% Rend";
                    trTwoC.Cells.Add(thCompetencyTitle);

                    tbCompetency.Rows.Add(trOneC);
                    tbCompetency.Rows.Add(trTwoC);

                    thCompetencyTitle = new TableCell();
                    thCompetencyTitle.ColumnSpan = 2;
                    thCompetencyTitle.Controls.Add(tbCompetency);
                    htrow.Controls.Add(thCompetencyTitle);
                }

                // Each of the five trailing columns gets one cell with a blank top row and its
                // caption below. This keeps the two-row layout of the other blocks, in the same
                // order as the trailing data columns.
                Table tbRendimiento = new Table();
                TableRow trOneR = new TableRow();
                TableRow trTwoR = new TableRow();
                TableCell thRendimientoTitle = new TableCell();

                trOneR.Cells.Add(thRendimientoTitle);

                thRendimientoTitle = new TableCell();
                thRendimientoTitle.Text = "Rend. Integral";
                trTwoR.Cells.Add(thRendimientoTitle);

                tbRendimiento.Rows.Add(trOneR);
                tbRendimiento.Rows.Add(trTwoR);

                thRendimientoTitle = new TableCell();
                thRendimientoTitle.Controls.Add(tbRendimiento);
                htrow.Cells.Add(thRendimientoTitle);

                Table tbRendimientoC = new Table();
                TableRow trOneRC = new TableRow();
                TableRow trTwoRC = new TableRow();
                TableCell thRendimientoCTitle = new TableCell();

                trOneRC.Cells.Add(thRendimientoCTitle);

                thRendimientoCTitle = new TableCell();
                thRendimientoCTitle.Text = "Excedente Integral";
                trTwoRC.Cells.Add(thRendimientoCTitle);

                tbRendimientoC.Rows.Add(trOneRC);
                tbRendimientoC.Rows.Add(trTwoRC);

                thRendimientoCTitle = new TableCell();
                thRendimientoCTitle.Controls.Add(tbRendimientoC);
                htrow.Cells.Add(thRendimientoCTitle);

                Table tbColor = new Table();
                TableRow trOneRCo = new TableRow();
                TableRow trTwoRCo = new TableRow();
                TableCell thColorTitle = new TableCell();

                trOneRCo.Cells.Add(thColorTitle);

                thColorTitle = new TableCell();
                thColorTitle.Text = "Color";
                trTwoRCo.Cells.Add(thColorTitle);

                tbColor.Rows.Add(trOneRCo);
                tbColor.Rows.Add(trTwoRCo);

                thColorTitle = new TableCell();
                thColorTitle.Controls.Add(tbColor);
                htrow.Cells.Add(thColorTitle);

                Table tbClasif = new Table();
                TableRow trOneClasif = new TableRow();
                TableRow trTwoClasif = new TableRow();
                TableCell thClasifTitle = new TableCell();

                trOneClasif.Cells.Add(thClasifTitle);

                thClasifTitle = new TableCell();
                thClasifTitle.Text = "Clasificación";
                trTwoClasif.Cells.Add(thClasifTitle);

                tbClasif.Rows.Add(trOneClasif);
                tbClasif.Rows.Add(trTwoClasif);

                thClasifTitle = new TableCell();
                thClasifTitle.Controls.Add(tbClasif);
                htrow.Cells.Add(thClasifTitle);

                Table tbDiff = new Table();
                TableRow trOneDif = new TableRow();
                TableRow trTwoDif = new TableRow();
                TableCell thDifTitle = new TableCell();

                trOneDif.Cells.Add(thDifTitle);

                thDifTitle = new TableCell();
                thDifTitle.Text = "Diferencia vs. Grupo";
                trTwoDif.Cells.Add(thDifTitle);

                tbDiff.Rows.Add(trOneDif);
                tbDiff.Rows.Add(trTwoDif);

                thDifTitle = new TableCell();
                thDifTitle.Controls.Add(tbDiff);
                htrow.Cells.Add(thDifTitle);

                htrow.Font.Bold = true;
                htrow.HorizontalAlign = HorizontalAlign.Center;
                // grid.Controls[0] is the grid's child table, and AddAt(0) places this row before
                // the default header row.
                grid.Controls[0].Controls.AddAt(0, htrow);
            }
        }
    }
}
