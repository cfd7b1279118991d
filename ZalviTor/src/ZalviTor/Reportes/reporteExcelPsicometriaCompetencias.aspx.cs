/*
 * Exports candidate test and competency scores as an HTML table that the browser saves as an .xls
 * file. Page_Load reads the company and people selection from the request, fetches a DataTable
 * through the presenter, and hands it to GetTestLoad. GetTestLoad removes column groups and clears
 * the matching has* flags. Binding that table to gvReporte creates its header, and
 * gvReporte_RowCreated then inserts a grouped label row whose cells are chosen by the same flags
 * and IsCALNETIX. Those fields are the state shared between the two steps, so GetTestLoad must
 * finish before DataBind, after which only form1 is rendered and written out.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.IO;
using System.Text;
using System.Data.SqlClient;
using DORBETRA.Olympus.Presenters.Reports;

namespace ZalviTor.Reportes
{
    /// <summary>
    /// Builds the candidate evaluation spreadsheet. The data columns are trimmed in GetTestLoad,
    /// and a matching grouped header row is added in gvReporte_RowCreated. The two must stay in
    /// step because headers are matched to data by position, not by column name.
    /// </summary>
    public class reporteExcelPsicometriaCompetencias : DORBETRA.Olympus.Application.BasePage
    {
        /// <summary>
        /// The export renders this form and its children only, so the grid has to stay inside it.
        /// Any control placed outside form1 on the page never reaches the downloaded file.
        /// </summary>
        protected HtmlForm form1;
        /// <summary>
        /// Bound once per request from the trimmed DataTable. Its own header row comes from the
        /// data columns, and gvReporte_RowCreated inserts the grouped label row above it, so both
        /// rows depend on the same column set.
        /// </summary>
        protected GridView gvReporte;

		/// <summary>
		/// Created with each page instance and used only once, in Page_Load, to fetch the report
		/// table that GetTestLoad then trims. An exception from that call is raised before
		/// Response.Clear and before any export header is set.
		/// </summary>
		private CrystalReportsPresenter objPresenter = new CrystalReportsPresenter();

        /// <summary>
        /// All test flags start true, and only GetTestLoad clears them. A new page instance is made
        /// for each request, so they reset every time.
        /// </summary>
        bool hasCleaver = true;
        /// <summary>
        /// Cleared only in the general layout, when no value in pruebas is "P2". The IsCALNETIX
        /// branch of GetTestLoad never touches it, so the eight GDN cells are always written in
        /// that layout.
        /// </summary>
        bool hasGordon = true;
        /// <summary>
        /// Tied to code P3 and the eleven IA columns. Like hasGordon, it is left true by the
        /// IsCALNETIX branch, so those columns and their labels are always part of that layout.
        /// </summary>
        bool hasAbstracta = true;
        /// <summary>
        /// Tied to code P5 and the seven BTA columns. It is cleared only in the general layout,
        /// when P5 is missing.
        /// </summary>
        bool hasBeta = true;
        /// <summary>
        /// Tied to code P6 and the eleven TMN columns. It is cleared only in the general layout
        /// when P6 is missing, and left true in the IsCALNETIX layout.
        /// </summary>
        bool hasTerman = true;
        /// <summary>
        /// Tied to code P4. Its header labels read "VAL DORBETRA" while the data columns it matches
        /// are named VALPSW..., which works only because headers are matched by position and not by
        /// name.
        /// </summary>
        bool hasValoresDORBETRA = true;
        bool hasIPM = true;
        /// <summary>
        /// Tied to code P8. Unlike the flags above, it is cleared in both layouts: in the general
        /// one when P8 is missing, and in the IsCALNETIX one unconditionally.
        /// </summary>
        bool hasValoresALL = true;
        /// <summary>
        /// Tied to code P9 and a single column, RAVCapacidadIntelectual. The IsCALNETIX branch
        /// clears it unconditionally.
        /// </summary>
        bool hasRaven = true;
        /// <summary>
        /// Tied to code P10 and eighteen CP columns, the largest optional group. It is cleared
        /// unconditionally in the IsCALNETIX layout.
        /// </summary>
        bool hasPersonalidadCP = true;
        /// <summary>
        /// Tied to code P11 and six BAR columns. It is cleared unconditionally in the IsCALNETIX
        /// layout.
        /// </summary>
        bool hasBarsit = true;
        /// <summary>
        /// Cleared when no value in pruebas is "P12". No column removal goes with it and its header
        /// block adds no cells, so its value leaves the column count and the header alignment
        /// unchanged.
        /// </summary>
        bool hasLifo = true;

        /// <summary>
        /// This field controls two things: the Cleaver block drops its eight "Bajo
        /// presión"/"Motivación" headers, and two extra competency headers are added. Page_Load
        /// sets it before binding so that RowCreated sees the same value GetTestLoad used.
        /// </summary>
        bool IsCALNETIX = false;

        /// <summary>
        /// There is no postback check, so every request to the page, GET or POST, rebuilds and
        /// exports the report. The method ends with Response.End, so the later page events and the
        /// normal render never run for this request.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

            // A missing companyID becomes 0. A value that is present but not numeric makes
            // int.Parse throw a FormatException before anything is written.
            int id = Request["companyID"] != null ? int.Parse(Request["companyID"].ToString()) : 0;
            // A missing peopleSelected is passed on as an empty string, not null.
            string personas = Request["peopleSelected"] != null ? Request["peopleSelected"].ToString() : string.Empty;

            // This is assigned before GetTestLoad and DataBind. Both the column trimming and the
            // header layout read it, so it must not change between those two calls.
            IsCALNETIX = true;
            // traemos los datos 
            gvReporte.DataSource = this.GetTestLoad(CurrentModules, objPresenter.GetReportEspecialData(id, personas), IsCALNETIX);
            // DataBind creates the grid's header row and so raises RowCreated while the has* flags
            // still hold the values GetTestLoad just set. If the binding were moved ahead of
            // GetTestLoad, the header code would see the all-true defaults. It would then emit
            // labels for groups whose columns are later removed, shifting every label after them.
            gvReporte.DataBind();


            // Clearing the response drops any markup already buffered, so the download holds only
            // the style block and the rendered form.
            Response.Clear();
            // With buffering on, nothing is sent until Flush, so the headers and content type set
            // below still apply to the whole download.
            Response.Buffer = true;
            // The attachment disposition with an .xls name makes the browser save the HTML table
            // as a file for Excel to open.
            Response.AddHeader("Content-Disposition", "attachment;filename=Reporte.xls");
            Response.Charset = "";
            // The body is HTML markup, but this content type together with the .xls file name
            // makes the browser hand it to a spreadsheet program instead of showing it as a page.
            Response.ContentType = "application/vnd.ms-excel";
            // The text written below, including accented labels such as "Fecha de Aplicación", is
            // turned into bytes with this encoding, so how those characters appear in the
            // spreadsheet depends on it.
            Response.ContentEncoding = System.Text.Encoding.Default;
            // This second Charset assignment replaces the empty one above, so the content type
            // header carries UTF-8.
            Response.Charset = "UTF-8";
            //Aqui le enviamos todo el contenido del div alamacenado dentro de sw 
            StringWriter sw = new StringWriter();
            // Only form1 is rendered, into a string, so the file holds the grid markup and not the
            // rest of the page.
            HtmlTextWriter hw = new HtmlTextWriter(sw);
            // The grid renders as a child of form1, so the markup in sw contains the inserted
            // grouped header row, the grid's own header and every data row in one table.
            form1.RenderControl(hw);
            // Excel reads mso-number-format:\@ as "treat as text". It applies to any cell with the
            // textmode class, which stops Excel from reformatting values such as leading zeros or
            // long digit strings.
            string style = @"<style> .textmode { mso-number-format:\@; } </style>";

            // The style block is written ahead of the table markup so Excel has read it before it
            // reaches the cells.
            Response.Write(style);
            // Response.Write and Response.Output.Write go to the same buffered output, so the
            // order of these two calls is the order in the file: the style block first, then the
            // form markup.
            Response.Output.Write(sw.ToString());
            // Flush sends the headers and the buffered body to the client before Response.End
            // stops the request.
            Response.Flush();
            // Response.End stops the request with a ThreadAbortException. This keeps the normal
            // page render from appending a second copy of the page after the exported content.
            Response.End();

        }

        /// <summary>
        /// Adds an extra header row above the GridView's own header. One cell is added per data
        /// column that survives GetTestLoad, in the same order, guarded by the same has* flags and
        /// IsCALNETIX. Adding or removing a data column without the matching cell here shifts every
        /// later label onto the wrong column. In the IsCALNETIX layout with the flags GetTestLoad
        /// leaves set, the count is 7 personal + 4 Cleaver + 8 GDN + 11 IA + 10 VAL + 7 BTA + 11
        /// TMN + 29 competencies + 2 extra + 2 totals = 91 cells.
        /// </summary>
        protected void gvReporte_RowCreated(object sender, GridViewRowEventArgs e)
        {

            // RowCreated fires for every row, but this custom row is added only once, when the
            // GridView's header row is being created.
            if (e.Row.RowType == DataControlRowType.Header)
            {
                // The sender is the grid raising the event. Its first child control is the table
                // that holds the grid rows, so the new row is inserted at index 0 of that table,
                // above the grid's own header row.
                GridView HeaderGrid = (GridView)sender;
                //Creamos la fila 
                GridViewRow HeaderGridRow = new GridViewRow(0, 0,
                                           DataControlRowType.Header, DataControlRowState.Insert);
                //fila para la informacion personal
                TableCell HeaderCell1 = null;

                #region Informacion personal -> Header para no repetir datos

                // These seven personal-data cells are always present. They must line up with the
                // first seven columns returned by GetReportEspecialData.
                HeaderCell1 = new TableCell();
                HeaderCell1.Text = "Nombre Completo";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                // Each Add takes a fresh TableCell instance, and the next line creates another
                // one, so setting the following label does not overwrite this cell. The same
                // pattern repeats for every cell in this method.
                HeaderGridRow.Cells.Add(HeaderCell1);
                HeaderCell1 = new TableCell();
                HeaderCell1.Text = "Fecha Registro Persona";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                HeaderGridRow.Cells.Add(HeaderCell1);
                HeaderCell1 = new TableCell();
                HeaderCell1.Text = "Nombre del Puesto";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                HeaderGridRow.Cells.Add(HeaderCell1);
                HeaderCell1 = new TableCell();
                HeaderCell1.Text = "Categoria";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                HeaderGridRow.Cells.Add(HeaderCell1);
                HeaderCell1 = new TableCell();
                HeaderCell1.Text = "Referido Por";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                HeaderGridRow.Cells.Add(HeaderCell1);
                HeaderCell1 = new TableCell();
                HeaderCell1.Text = "Fecha de Aplicación";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                HeaderGridRow.Cells.Add(HeaderCell1);
                HeaderCell1 = new TableCell();
                HeaderCell1.Text = "Dictamen";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                // This is the seventh cell, and the first optional group starts at position 8. In
                // the IsCALNETIX layout that is the first CLE label, and in the general layout it
                // is the first group whose flag is still set.
                HeaderGridRow.Cells.Add(HeaderCell1);

                #endregion


                // In the general layout hasCleaver is false only when P1 is absent, and then all
                // twelve Cleaver columns are gone as well. The IsCALNETIX branch never clears it,
                // so the four cells below always appear in that layout, matching the four CLEAVER
                // ...3 columns it keeps.
                if (hasCleaver)
                {
                    HeaderCell1 = new TableCell();
                    // TableCell.Text is emitted without HTML encoding, so "<br>" renders as a line
                    // break inside the header cell.
                    HeaderCell1.Text = "CLE <br>" + "Generalmente es: - Dominio";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "CLE <br>" + "Generalmente es: - Influencia";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "CLE <br>" + "Generalmente es: - Estabilidad";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "CLE <br>" + "Generalmente es: - Cumplimiento";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);

                    // The IsCALNETIX layout keeps only the four "Generalmente es" columns. This
                    // matches GetTestLoad, which removes the CLEAVER ...2 and ...1 columns in that
                    // mode and keeps the ...3 columns.
                    if (!IsCALNETIX)
                    {
                        // These eight cells stand for the CLEAVER ...2 and ...1 columns that the
                        // general layout keeps when P1 is present, giving twelve Cleaver cells in
                        // all. The labels land on the right data only if the data source returns
                        // those columns in this same order.
                        HeaderCell1 = new TableCell();
                        HeaderCell1.Text = "CLE <br>" + "Bajo presión - Dominio";
                        HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                        HeaderGridRow.Cells.Add(HeaderCell1);
                        HeaderCell1 = new TableCell();
                        HeaderCell1.Text = "CLE <br>" + "Bajo presión - Influencia";
                        HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                        HeaderGridRow.Cells.Add(HeaderCell1);
                        HeaderCell1 = new TableCell();
                        HeaderCell1.Text = "CLE <br>" + "Bajo presión - Estabilidad";
                        HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                        HeaderGridRow.Cells.Add(HeaderCell1);
                        HeaderCell1 = new TableCell();
                        HeaderCell1.Text = "CLE <br>" + "Bajo presión - Cumplimiento";
                        HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                        HeaderGridRow.Cells.Add(HeaderCell1);
                        HeaderCell1 = new TableCell();
                        HeaderCell1.Text = "CLE <br>" + "Motivación - Dominio";
                        HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                        HeaderGridRow.Cells.Add(HeaderCell1);
                        HeaderCell1 = new TableCell();
                        HeaderCell1.Text = "CLE <br>" + "Motivación - Influencia";
                        HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                        HeaderGridRow.Cells.Add(HeaderCell1);
                        HeaderCell1 = new TableCell();
                        HeaderCell1.Text = "CLE <br>" + "Motivación - Estabilidad";
                        HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                        HeaderGridRow.Cells.Add(HeaderCell1);
                        HeaderCell1 = new TableCell();
                        HeaderCell1.Text = "CLE <br>" + "Motivación - Cumplimiento";
                        HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                        HeaderGridRow.Cells.Add(HeaderCell1);

                    }

                }
                // Eight cells, matching the eight GORDON columns GetTestLoad removes when P2 is
                // absent.
                if (hasGordon)
                {
                    // GDN labels are written in both layouts whenever hasGordon is set. The
                    // IsCALNETIX branch never clears it, so all eight always appear there.
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "GDN - Ascendencia";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "GDN - Perseverancia";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "GDN - Est. Emocional";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "GDN - Sociabilidad";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "GDN - Cautela";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "GDN - Originalidad";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "GDN - Rel. Personales";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "GDN - Vigor";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);

                }
                // Eleven cells, matching the eleven IA columns tied to P3.
                if (hasAbstracta)
                {
                    // The labels carry accents, as in "Clasificación", while the column names
                    // GetTestLoad removes do not. The two are never compared, only counted and
                    // ordered.
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "IA - Capacidad Intelectual";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "IA - Cultura General";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "IA - Razonamiento";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "IA - Clasificación";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "IA - Juicio";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "IA - Vocabulario";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "IA - Abstracción";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "IA - Deducción";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "IA - Lógica";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "IA - Síntesis";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "IA - Dinámica Numérica";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);


                }
                // Ten cells, matching the ten VALPSW columns tied to P4.
                if (hasValoresDORBETRA)
                {
                    // Ten cells in both layouts when hasValoresDORBETRA is set. In the IsCALNETIX
                    // layout they sit at positions 31 to 40, after the 7 personal, 4 Cleaver, 8
                    // GDN and 11 IA cells.
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "VAL DORBETRA - Universalismo";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "VAL DORBETRA - Tradición";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "VAL DORBETRA - Seguridad";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "VAL DORBETRA - Poder";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "VAL DORBETRA - Logro";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "VAL DORBETRA - Hedonismo";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "VAL DORBETRA - Estimulación";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "VAL DORBETRA - Conformidad";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "VAL DORBETRA - Benevolencia";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "VAL DORBETRA - Autodirección";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);


                }
                // Seven cells, matching the seven BTA columns tied to P5.
                if (hasBeta)
                {
                    // Seven cells. The IsCALNETIX layout keeps this group without consulting
                    // pruebas, which places these cells at positions 41 to 47.
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "BTA - CI";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "BTA - Rapidez y Anticipación";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "BTA - Aprendizaje";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "BTA - Abstracción";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "BTA - Observación";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "BTA - Atención";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "BTA - Sentido Común";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);

                }
                // Eleven cells, matching the eleven TMN columns tied to P6.
                if (hasTerman)
                {
                    // Eleven cells, at positions 48 to 58 in the IsCALNETIX layout. That makes
                    // "TMN - Atención" the last test label before the competency cells there.
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "TMN - CI";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "TMN - Información";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "TMN - Juicio";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "TMN - Vocabulario";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "TMN - Síntesis";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "TMN - Concentración";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "TMN - Análisis";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "TMN - Abstracción";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "TMN - Planeación";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "TMN - Organización";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "TMN - Atención";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);

                }
                // Six cells for the VALALL columns tied to P8. In the IsCALNETIX layout
                // GetTestLoad always clears this flag.
                if (hasValoresALL)
                {
                    // Reached only in the general layout, and only when some value in pruebas is
                    // "P8".
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "VAL ALL - Teórico";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "VAL ALL - Económico";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "VAL ALL - Estético";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "VAL ALL - Social";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "VAL ALL - Político";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "VAL ALL - Religioso";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                }
                // A single cell for RAVCapacidadIntelectual, tied to P9. This flag is also always
                // cleared in the IsCALNETIX layout.
                if (hasRaven)
                {
                    // One cell, written only in the general layout when P9 is present.
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "RAV - Capacidad Intelectual";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                }
                // Eighteen cells, matching the eighteen CP columns tied to P10. This block is
                // always skipped in the IsCALNETIX layout.
                if (hasPersonalidadCP)
                {
                    // Eighteen cells, written only in the general layout when P10 is present. If a
                    // CP column were added to or dropped from the removal list without a change
                    // here, all later labels, including the competencies, would move by one.
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "CP - Dominancia";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "CP - Capacidad de Categoría";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "CP - Sociabilidad";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "CP - Presencia Social";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "CP - Autoaceptación";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "CP - Sentido de Bienestar";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "CP - Responsabilidad";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "CP - Socialización";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "CP - Autocontrol";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "CP - Tolerancia";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "CP - Buena Impresión";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "CP - Comunalidad";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "CP - Logro conformidad";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "CP - Logro Independencia";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "CP - Eficiencia";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "CP - Sentido Psicológico";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "CP - Flexibilidad";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "CP - Feminidad";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);

                }
                // Six cells for the six BAR columns tied to P11. This block is always skipped in
                // the IsCALNETIX layout.
                if (hasBarsit)
                {
                    // Six cells, written only in the general layout when P11 is present. This is
                    // the last optional test group before the competency block.
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "BAR - Habilidad Intelectual";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "BAR - Conocimientos Generales";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "BAR - Comprensión de Vocabulario";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "BAR - Razonamiento Verbal";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "BAR - Razonamiento Lógico";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "BAR - Razonamiento Numérico";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);

                }
                if (hasLifo)
                {
                }

                // The competency cells below are not behind any flag. GetTestLoad never removes
                // their columns, so all 29 are always emitted, in the order the data source
                // returns them.
                HeaderCell1 = new TableCell();
                // With every code from P1 to P11 present in the general layout, the cells before
                // this one number 7 + 12 + 8 + 11 + 10 + 7 + 11 + 6 + 1 + 18 + 6 = 97. That makes
                // this cell 98, and the row ends at 128. In the IsCALNETIX layout this is cell 59.
                HeaderCell1.Text = "Análisis de Problemas";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                HeaderGridRow.Cells.Add(HeaderCell1);
                HeaderCell1 = new TableCell();
                HeaderCell1.Text = "Control de Actividades";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                HeaderGridRow.Cells.Add(HeaderCell1);
                HeaderCell1 = new TableCell();
                HeaderCell1.Text = "Enfoque a la Calidad";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                HeaderGridRow.Cells.Add(HeaderCell1);
                HeaderCell1 = new TableCell();
                HeaderCell1.Text = "Enfoque en Resultados";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                HeaderGridRow.Cells.Add(HeaderCell1);
                HeaderCell1 = new TableCell();
                HeaderCell1.Text = "Organización";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                HeaderGridRow.Cells.Add(HeaderCell1);
                HeaderCell1 = new TableCell();
                HeaderCell1.Text = "Pensamiento Estratégico";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                HeaderGridRow.Cells.Add(HeaderCell1);
                HeaderCell1 = new TableCell();
                HeaderCell1.Text = "Innovación";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                HeaderGridRow.Cells.Add(HeaderCell1);
                HeaderCell1 = new TableCell();
                HeaderCell1.Text = "Perseverancia";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                HeaderGridRow.Cells.Add(HeaderCell1);
                HeaderCell1 = new TableCell();
                HeaderCell1.Text = "Planeación";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                HeaderGridRow.Cells.Add(HeaderCell1);
                HeaderCell1 = new TableCell();
                HeaderCell1.Text = "Aceptación de Lineamientos";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                HeaderGridRow.Cells.Add(HeaderCell1);
                HeaderCell1 = new TableCell();
                HeaderCell1.Text = "Apertura al Cambio";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                HeaderGridRow.Cells.Add(HeaderCell1);
                HeaderCell1 = new TableCell();
                HeaderCell1.Text = "Toma de Decisiones";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                HeaderGridRow.Cells.Add(HeaderCell1);
                HeaderCell1 = new TableCell();
                HeaderCell1.Text = "Liderazgo";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                HeaderGridRow.Cells.Add(HeaderCell1);
                HeaderCell1 = new TableCell();
                HeaderCell1.Text = "Negociación";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                HeaderGridRow.Cells.Add(HeaderCell1);
                HeaderCell1 = new TableCell();
                HeaderCell1.Text = "Comunicación Oral";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                HeaderGridRow.Cells.Add(HeaderCell1);
                HeaderCell1 = new TableCell();
                HeaderCell1.Text = "Delegación";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                HeaderGridRow.Cells.Add(HeaderCell1);
                HeaderCell1 = new TableCell();
                HeaderCell1.Text = "Desarrollo de las Personas";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                HeaderGridRow.Cells.Add(HeaderCell1);
                HeaderCell1 = new TableCell();
                HeaderCell1.Text = "Persuasión";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                HeaderGridRow.Cells.Add(HeaderCell1);
                HeaderCell1 = new TableCell();
                HeaderCell1.Text = "Orientación al Servicio";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                HeaderGridRow.Cells.Add(HeaderCell1);
                HeaderCell1 = new TableCell();
                HeaderCell1.Text = "Relaciones Interpersonales";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                HeaderGridRow.Cells.Add(HeaderCell1);
                HeaderCell1 = new TableCell();
                HeaderCell1.Text = "Trabajo en Equipo";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                HeaderGridRow.Cells.Add(HeaderCell1);
                HeaderCell1 = new TableCell();
                HeaderCell1.Text = "Autoconfianza";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                HeaderGridRow.Cells.Add(HeaderCell1);
                HeaderCell1 = new TableCell();
                HeaderCell1.Text = "Autodesarrollo";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                HeaderGridRow.Cells.Add(HeaderCell1);
                HeaderCell1 = new TableCell();
                HeaderCell1.Text = "Dominio de Estrés";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                HeaderGridRow.Cells.Add(HeaderCell1);
                HeaderCell1 = new TableCell();
                HeaderCell1.Text = "Iniciativa";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                HeaderGridRow.Cells.Add(HeaderCell1);
                HeaderCell1 = new TableCell();
                HeaderCell1.Text = "Dinamismo";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                HeaderGridRow.Cells.Add(HeaderCell1);
                HeaderCell1 = new TableCell();
                HeaderCell1.Text = "Aprendizaje";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                HeaderGridRow.Cells.Add(HeaderCell1);
                HeaderCell1 = new TableCell();
                HeaderCell1.Text = "Madurez Social";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                HeaderGridRow.Cells.Add(HeaderCell1);
                HeaderCell1 = new TableCell();
                HeaderCell1.Text = "Enfoque a Ventas";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                // This is the twenty-ninth competency cell. In the IsCALNETIX layout it is cell
                // 87, so Transparencia and Rendición de Cuentas follow at 88 and 89.
                HeaderGridRow.Cells.Add(HeaderCell1);
                // These two cells match the Transparencia and RendicionCuentas columns.
                // GetTestLoad keeps those columns only in the IsCALNETIX layout and removes them
                // otherwise.
                if (IsCALNETIX)
                {
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "Transparencia";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                    HeaderCell1 = new TableCell();
                    HeaderCell1.Text = "Rendición de Cuentas";
                    HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                    HeaderGridRow.Cells.Add(HeaderCell1);
                }
                // The two performance totals come last, so they must remain the final two columns
                // of the data source.
                HeaderCell1 = new TableCell();
                // The totals close the row in both layouts. They are cells 90 and 91 in the
                // IsCALNETIX layout, and cells 37 and 38 in the general layout when pruebas holds
                // none of the codes.
                HeaderCell1.Text = "Rendimiento Psicometria";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                HeaderGridRow.Cells.Add(HeaderCell1);
                HeaderCell1 = new TableCell();
                HeaderCell1.Text = "Rendimiento Competencias";
                HeaderCell1.BackColor = System.Drawing.Color.FromName("#709FCD");
                HeaderGridRow.Cells.Add(HeaderCell1);
                //Le damos un estilo a la fila
                HeaderGridRow.ForeColor = System.Drawing.Color.White;
                // Styling is applied to the row as a whole, so every cell gets white text. The
                // fill comes from each cell's own BackColor.
                HeaderGridRow.CssClass = "bold";
                //La alineamos al centro
                HeaderGridRow.HorizontalAlign = HorizontalAlign.Center;

                //Agregamos la fila creada al gridview
                HeaderGrid.Controls[0].Controls.AddAt(0, HeaderGridRow);



            }
        }

        protected void gvReporte_RowDataBound(object sender, GridViewRowEventArgs e)
        {

        }
        
        /// <summary>
        /// Trims the report DataTable down to the columns for the chosen layout, and clears the
        /// matching has* flags so the header row drops the same groups. The table passed in is
        /// modified and returned, not copied. DataColumnCollection.Remove(string) throws an
        /// ArgumentException if a name is missing. Because of that, each listed column must exist
        /// in the table returned by GetReportEspecialData, including the accented names such as
        /// "VALPSWTradición" and "CPSocialización". The IsCALNETIX parameter hides the field of the
        /// same name, so the caller must pass the same value the header code reads.
        /// </summary>
        private DataTable GetTestLoad(Dictionary<string, string> pruebas, DataTable source, bool IsCALNETIX)
        {
            // In the general layout, each test group is kept only when its code (for example "P1")
            // appears among the values of pruebas. Keys are ignored, and a code that appears twice
            // is treated the same as one that appears once.
            if (!IsCALNETIX)
            {
                // For example, if the values of pruebas are "P1", "P3" and "P6", the Cleaver, IA
                // and TMN groups stay. The GDN, VAL, BTA, VALALL, RAV, CP and BAR groups are
                // removed, so the header emits 7 + 12 + 11 + 11 + 29 + 2 = 72 cells. An empty
                // dictionary removes every group and leaves 38. A null pruebas throws a
                // NullReferenceException on this first check.
                if (!pruebas.ContainsValue("P1"))
                {
                    // All twelve Cleaver columns go together, so neither the four-column nor the
                    // twelve-column header layout is left half matched.
                    source.Columns.Remove("CLEAVERDominio3");
                    source.Columns.Remove("CLEAVERInfluencia3");
                    source.Columns.Remove("CLEAVEREstabilidad3");
                    source.Columns.Remove("CLEAVERCumplimiento3");
                    source.Columns.Remove("CLEAVERDominio2");
                    source.Columns.Remove("CLEAVERInfluencia2");
                    source.Columns.Remove("CLEAVEREstabilidad2");
                    source.Columns.Remove("CLEAVERCumplimiento2");
                    source.Columns.Remove("CLEAVERDominio1");
                    source.Columns.Remove("CLEAVERInfluencia1");
                    source.Columns.Remove("CLEAVEREstabilidad1");
                    source.Columns.Remove("CLEAVERCumplimiento1");
                    // Each flag in this method is cleared only after its whole block of removals
                    // has succeeded. A missing column name throws first and stops the export, so a
                    // flag is never cleared for a group that is still partly in the table.
                    hasCleaver = false;
                }
                if (!pruebas.ContainsValue("P2"))
                {
                    source.Columns.Remove("GORDONAscendencia");
                    source.Columns.Remove("GORDONPerseverancia");
                    source.Columns.Remove("GORDONEstEmocional");
                    source.Columns.Remove("GORDONSociabilidad");
                    source.Columns.Remove("GORDONCautela");
                    source.Columns.Remove("GORDONOriginalidad");
                    source.Columns.Remove("GORDONRelPersonales");
                    source.Columns.Remove("GORDONVigor");
                    hasGordon = false;
                }
                if (!pruebas.ContainsValue("P3"))
                {
                    // These IA names have no accents, unlike their header labels. Because Remove
                    // looks a column up by name, each string here must match the data source's
                    // column name, accent marks included.
                    source.Columns.Remove("IACapacidadIntelectual");
                    source.Columns.Remove("IACulturaGeneral");
                    source.Columns.Remove("IARazonamiento");
                    source.Columns.Remove("IAClasificacion");
                    source.Columns.Remove("IAJuicio");
                    source.Columns.Remove("IAVocabulario");
                    source.Columns.Remove("IAAbstraccion");
                    source.Columns.Remove("IADeduccion");
                    source.Columns.Remove("IALogica");
                    source.Columns.Remove("IASintesis");
                    source.Columns.Remove("IADinamicaNumerica");
                    hasAbstracta = false;
                }
                if (!pruebas.ContainsValue("P4"))
                {
                    source.Columns.Remove("VALPSWUniversalismo");
                    source.Columns.Remove("VALPSWTradición");
                    source.Columns.Remove("VALPSWSeguridad");
                    source.Columns.Remove("VALPSWPoder");
                    source.Columns.Remove("VALPSWLogro");
                    source.Columns.Remove("VALPSWHedonismo");
                    source.Columns.Remove("VALPSWEstimulacion");
                    source.Columns.Remove("VALPSWConformidad");
                    source.Columns.Remove("VALPSWBenevolencia");
                    source.Columns.Remove("VALPSWAutodireccion");
                    hasValoresDORBETRA = false;
                }
                if (!pruebas.ContainsValue("P5"))
                {
                    source.Columns.Remove("BTACI");
                    // This one name carries an accent ("Anticipación") while its BTA siblings do
                    // not. The accented form is the one this call looks up.
                    source.Columns.Remove("BTARapidezyAnticipación");
                    source.Columns.Remove("BTAAprendizaje");
                    source.Columns.Remove("BTAAbstraccion");
                    source.Columns.Remove("BTAObservacion");
                    source.Columns.Remove("BTAAtencion");
                    source.Columns.Remove("BTASentidoComun");
                    hasBeta = false;
                }
                if (!pruebas.ContainsValue("P6"))
                {
                    // TMN is the last group that the IsCALNETIX branch keeps without looking at
                    // pruebas. In the general layout it goes only when P6 is missing.
                    source.Columns.Remove("TMNCI");
                    source.Columns.Remove("TMNInformacion");
                    source.Columns.Remove("TMNJuicio");
                    source.Columns.Remove("TMNVocabulario");
                    source.Columns.Remove("TMNSintesis");
                    source.Columns.Remove("TMNConcentracion");
                    source.Columns.Remove("TMNAnalisis");
                    source.Columns.Remove("TMNAbstraccion");
                    source.Columns.Remove("TMNPlaneacion");
                    source.Columns.Remove("TMNOrganizacion");
                    source.Columns.Remove("TMNAtencion");
                    hasTerman = false;
                }
                // No code "P7" is checked anywhere in this method, so a P7 value in pruebas has no
                // effect on the columns or the headers.
                if (!pruebas.ContainsValue("P8"))
                {
                    source.Columns.Remove("VALALLTeorico");
                    source.Columns.Remove("VALALLEconomico");
                    source.Columns.Remove("VALALLEstetico");
                    source.Columns.Remove("VALALLSocial");
                    source.Columns.Remove("VALALLPolitico");
                    source.Columns.Remove("VALALLReligioso");
                    hasValoresALL = false;
                }
                if (!pruebas.ContainsValue("P9"))
                {
                    // Only one column belongs to this group. RAV is therefore the smallest
                    // optional group, and dropping it shifts later labels by one.
                    source.Columns.Remove("RAVCapacidadIntelectual");
                    hasRaven = false;
                }
                if (!pruebas.ContainsValue("P10"))
                {
                    // The same eighteen names are removed again in the IsCALNETIX branch below. A
                    // rename in the data source has to be made in both lists.
                    source.Columns.Remove("CPDominancia");
                    source.Columns.Remove("CPCapacidadDeCategoria");
                    source.Columns.Remove("CPSociabilidad");
                    source.Columns.Remove("CPPresenciaSocial");
                    source.Columns.Remove("CPAutoaceptacion");
                    source.Columns.Remove("CPSentidodeBienestar");
                    source.Columns.Remove("CPResponsabilidad");
                    source.Columns.Remove("CPSocialización");
                    source.Columns.Remove("CPAutocontrol");
                    source.Columns.Remove("CPTolerancia");
                    source.Columns.Remove("CPBuenaImpresion");
                    source.Columns.Remove("CPComunalidad");
                    source.Columns.Remove("CPLogroconformidad");
                    source.Columns.Remove("CPLogroIndependencia");
                    source.Columns.Remove("CPEficiencia");
                    source.Columns.Remove("CPSentidoPsicologico");
                    source.Columns.Remove("CPFlexibilidad");
                    source.Columns.Remove("CPFeminidad");
                    hasPersonalidadCP = false;
                }
                if (!pruebas.ContainsValue("P11"))
                {
                    // Like the CP list, these six names also appear in the IsCALNETIX branch, so
                    // both copies must change together.
                    source.Columns.Remove("BARHabilidadIntelectual");
                    source.Columns.Remove("BARConocimientosGenerales");
                    source.Columns.Remove("BARComprensionVocabulario");
                    source.Columns.Remove("BARRazonamientoVerbal");
                    source.Columns.Remove("BARRazonamientoLogico");
                    source.Columns.Remove("BARRazonamientoNumerico");
                    hasBarsit = false;
                }
                if (!pruebas.ContainsValue("P12"))
                {
                    hasLifo = false;
                }

                // These two columns are removed unconditionally in the general layout, because the
                // header adds their cells only when IsCALNETIX is set.
                source.Columns.Remove("Transparencia");
                source.Columns.Remove("RendicionCuentas");
            }
            else
            {
                /*Este va incluido en Calnetix*/

                source.Columns.Remove("CLEAVERDominio2");
                // Page_Load always passes true, so this branch runs for each export. Here pruebas
                // is never read, and the same groups are kept and removed whatever it holds. Only
                // the Cleaver ...2 and ...1 columns go, so the four ...3 columns remain with
                // hasCleaver still true, matching the four-cell Cleaver header.
                source.Columns.Remove("CLEAVERInfluencia2");
                source.Columns.Remove("CLEAVEREstabilidad2");
                source.Columns.Remove("CLEAVERCumplimiento2");
                source.Columns.Remove("CLEAVERDominio1");
                source.Columns.Remove("CLEAVERInfluencia1");
                source.Columns.Remove("CLEAVEREstabilidad1");
                source.Columns.Remove("CLEAVERCumplimiento1");

                // VAL ALL is dropped here with no check of P8. Its flag is cleared so the six VAL
                // ALL header cells are skipped.
                source.Columns.Remove("VALALLTeorico");
                source.Columns.Remove("VALALLEconomico");
                source.Columns.Remove("VALALLEstetico");
                source.Columns.Remove("VALALLSocial");
                source.Columns.Remove("VALALLPolitico");
                source.Columns.Remove("VALALLReligioso");
                hasValoresALL = false;

                // RAV goes unconditionally in this layout, together with its single header cell.
                source.Columns.Remove("RAVCapacidadIntelectual");
                hasRaven = false;

                // The CP group is removed in full here. If any of these eighteen names were
                // missing from the table, the export would stop with an ArgumentException before
                // binding.
                source.Columns.Remove("CPDominancia");
                source.Columns.Remove("CPCapacidadDeCategoria");
                source.Columns.Remove("CPSociabilidad");
                source.Columns.Remove("CPPresenciaSocial");
                source.Columns.Remove("CPAutoaceptacion");
                source.Columns.Remove("CPSentidodeBienestar");
                source.Columns.Remove("CPResponsabilidad");
                source.Columns.Remove("CPSocialización");
                source.Columns.Remove("CPAutocontrol");
                source.Columns.Remove("CPTolerancia");
                source.Columns.Remove("CPBuenaImpresion");
                source.Columns.Remove("CPComunalidad");
                source.Columns.Remove("CPLogroconformidad");
                source.Columns.Remove("CPLogroIndependencia");
                source.Columns.Remove("CPEficiencia");
                source.Columns.Remove("CPSentidoPsicologico");
                source.Columns.Remove("CPFlexibilidad");
                source.Columns.Remove("CPFeminidad");
                hasPersonalidadCP = false;

                // Transparencia and RendicionCuentas are not removed in this branch. As a result,
                // the two header cells added under IsCALNETIX have data columns to sit on.
                source.Columns.Remove("BARHabilidadIntelectual");
                source.Columns.Remove("BARConocimientosGenerales");
                source.Columns.Remove("BARComprensionVocabulario");
                source.Columns.Remove("BARRazonamientoVerbal");
                source.Columns.Remove("BARRazonamientoLogico");
                source.Columns.Remove("BARRazonamientoNumerico");
                hasBarsit = false;
            }

            // The same DataTable instance that was passed in comes back, now with fewer columns.
            // Page_Load assigns it straight to the grid's DataSource.
            return source;
        }
        
    }
}
