/*
 * HTTP handler that builds a statistical competence report from posted filters and returns it as a
 * PDF or Word download. It reads the export type first, then turns each form field into a nullable
 * filter, where "0" or "" means no filter. It sets the UI culture from the culture field and
 * queries CrystalReportsPresenter for the cover, the filter list, the averages and the
 * frequencies. It also asks GraphicDesign for a chart, copies everything into typed datasets and,
 * only when there are averages, binds them to a Crystal report and writes the exported bytes to
 * the response.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Services;
using DORBETRA.Olympus.Presenters;
using DORBETRA.Olympus.Presenters.Reports;
using CrystalReports.DataSets;
using System.Threading;
using System.Globalization;
using DORBETRA.Olympus.Presenters.Utils;
using CrystalDecisions.CrystalReports.Engine;
using System.IO;
using System.Web.SessionState;
using System.Web.Script.Serialization;
using System.Linq.Expressions;
using ZalviTor.Reportes;
using System.Resources;
using SecurityManager.Security;
using Model.Clases;
using Ionic.Zip;
using MultiLanguageControls;
using CrystalDecisions.Shared;
using System.ServiceModel.Configuration;

namespace ZalviTor.Reportes
{
    /// <summary>
    /// Summary description for ghEstadistico
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class ghEstadistico : IHttpHandler, IReadOnlySessionState, IRequiresSessionState
    {

        /// <summary>
        /// The whole response is built inside this call, and there is no shared state between
        /// requests.
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            ExportFormatType exportFormat;
            string contentType;

            // A missing type field, or any value other than "pdf" or "word", makes the handler
            // return before any query runs, so the response stays empty.
            if (context.Request.Form["type"] != null)
            {
                string pdfType = context.Request.Form["type"];
                switch (pdfType)
                {
                    case "pdf":
                        exportFormat = ExportFormatType.PortableDocFormat;
                        contentType = "application/pdf";
                        break;
                    case "word":
                        exportFormat = ExportFormatType.WordForWindows;
                        contentType = "application/doc";
                        break;
                    default:
                        return;
                }
            }
            else
                return;

            DORBETRA.Olympus.Presenters.Reports.CrystalReportsPresenter oCrystalReportPresenter = new CrystalReportsPresenter();
            int? companyID = null;
            int? vacancyID = null;
            int? eventId = null;
            int? vacancyStatusID = null;
            int? jobPositionID = null;
            int? levelID = null;
            int? personProcessStatusID = null;
            int? personID = null;
            float? beginRange = null;
            float? endRange = null;
            string beginEvaluationDate = null;
            string endEvaluationDate = null;
            // These defaults are only placeholders, because TryParseExact always overwrites its
            // out argument.
            DateTime parsedBeginDate = DateTime.Now;
            DateTime parsedEndDate = DateTime.Now;
            DateTime? bDate = null;
            DateTime? eDate = null;
            // The date fields must be day/month/year with four-digit years, and they are parsed
            // with the invariant culture, so the server's culture does not change how they are
            // read.
            string df = "dd/MM/yyyy";
            string Culture = string.Empty;
            int? jobPosition = null;
            string personName = null;
            int? idCareer = null;
            int? idUniversity = null;
            string alias = null;
            PresenterUtils putils = new PresenterUtils();
            // For the numeric filters, the literal "0" means no filter and leaves the nullable at
            // null; any other value is parsed as an int and passed through as a filter.
            if (context.Request.Form["companyID"] != "0")
                companyID = int.Parse(context.Request.Form["companyID"].ToString());

            if (context.Request.Form["vacancyID"] != "0")
                vacancyID = int.Parse(context.Request.Form["vacancyID"].ToString());

            if (context.Request.Form["eventId"] != "0")
                eventId = int.Parse(context.Request.Form["eventId"].ToString());

            if (context.Request.Form["vacancyStatusID"] != "0")
                vacancyStatusID = int.Parse(context.Request.Form["vacancyStatusID"].ToString());

            if (context.Request.Form["levelID"] != "0")
                levelID = int.Parse(context.Request.Form["levelID"].ToString());

            if (context.Request.Form["personProcessStatusID"] != "0")
                personProcessStatusID = int.Parse(context.Request.Form["personProcessStatusID"].ToString());

            if (context.Request.Form["personID"] != "0")
                personID = int.Parse(context.Request.Form["personID"].ToString());

            // The range bounds use an empty string, not "0", to mean no bound, so 0 is a valid
            // lower or upper limit.
            if (context.Request.Form["beginRange"] != "")
                beginRange = float.Parse(context.Request.Form["beginRange"].ToString());

            if (context.Request.Form["endRange"] != "")
                endRange = float.Parse(context.Request.Form["endRange"].ToString());

            // If the text is not dd/MM/yyyy, TryParseExact sets parsedBeginDate to DateTime.MinValue, and
            // bDate still becomes a value, so the filter is applied from year 1 instead of being
            // dropped.
            if (context.Request.Form["beginEvaluationDate"] != "")
            {
                // The raw text is kept in beginEvaluationDate for GetEstaditicoFiltros, while the
                // parsed bDate goes to the other queries.
                beginEvaluationDate = context.Request.Form["beginEvaluationDate"].ToString();
                DateTime.TryParseExact(beginEvaluationDate, df, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out parsedBeginDate);
                bDate = parsedBeginDate;
            }
            if (context.Request.Form["endEvaluationDate"] != "")
            {
                endEvaluationDate = context.Request.Form["endEvaluationDate"].ToString();
                DateTime.TryParseExact(endEvaluationDate, df, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out parsedEndDate);
                eDate = parsedEndDate;
            }
            // The form's jobPositionID field fills jobPosition, which is the value the queries
            // receive as their job position filter after the date range.
            if (context.Request.Form["jobPositionID"] != "0")
                jobPosition = int.Parse(context.Request.Form["jobPositionID"].ToString());

            // The name is passed through GetEncryptFullName before it is used as a filter, and "0"
            // again means no filter.
            if (context.Request.Form["personName"] != "0")
                personName = putils.GetEncryptFullName(context.Request.Form["personName"].ToString());


            if (context.Request.Form["carrerID"] != "0")
                idCareer = int.Parse(context.Request.Form["carrerID"].ToString());

            if (context.Request.Form["universityID"] != "0")
                idUniversity = int.Parse(context.Request.Form["universityID"].ToString());

            if (context.Request.Form["Alias"] != "")
                alias = context.Request.Form["Alias"].ToString();

            // An empty culture field leaves Culture empty, which falls into the non-"I" branch
            // below.
            if (context.Request.Form["culture"] != "")
                Culture = context.Request.Form["culture"].ToString();



            // Only "I" selects en-US, and every other value, including empty, selects es-MX. Only
            // the UI culture is changed here. Its name ("en-US" or "es-MX") is passed to the
            // queries as lenguaje.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo((Culture.Equals("I")) ? "en-US" : "es-MX", true);
            string lenguaje = Thread.CurrentThread.CurrentUICulture.Name;
            DateTime currentDate = DateTime.Now;
            // The cover date is month-first in English and day-first otherwise; for example, day 5
            // of month 3 becomes 03/05/yyyy for "I" and 05/03/yyyy otherwise.
            string FechaActual = currentDate.ToString((Culture.Equals("I")) ? "MM/dd/yyyy" : "dd/MM/yyyy", Thread.CurrentThread.CurrentUICulture);

            CrystalReports.DataSets.dsCompetencias DSCompetencias = new dsCompetencias();
            CrystalReports.DataSets.dsPortada DSPortada = new dsPortada();
            CrystalReports.DataSets.dsGraficas DSGrafica = new dsGraficas();

            // The cover query receives the parsed dates, and each row it returns becomes one row
            // of dtPortadaEstadistico.
            DataTable dtPortada = oCrystalReportPresenter.GetPortada(vacancyID, vacancyStatusID, personProcessStatusID, jobPositionID, levelID, bDate, eDate,
                                                                     beginRange, endRange, companyID, eventId, personID, jobPosition, personName, idCareer, idUniversity, alias);

            foreach (DataRow dr in dtPortada.Rows)
            {
                dsPortada.dtPortadaEstadisticoRow DsPortadaRow = DSPortada.dtPortadaEstadistico.NewdtPortadaEstadisticoRow();
                // IsEng holds the formatted current date string rather than a flag.
                DsPortadaRow.IsEng = FechaActual;
                DsPortadaRow.nombre_empresa = dr["nombre"].ToString();
                // A database null logo becomes a null byte array, and any other value is cast
                // directly to byte[].
                DsPortadaRow.logo = dr["logo"].Equals(DBNull.Value) ? null : (byte[])dr["logo"];
                // These are direct casts, so the columns must come back as exactly int and decimal
                // or the cast throws.
                DsPortadaRow.muestra = (int)dr["muestra"];
                DsPortadaRow.prom_rendimiento = (decimal)dr["prom_rendimiento"];

                // Static label texts are copied into every row so the report can show them next to
                // the data.
                DsPortadaRow.AveragePerformance = MultiLanguageControls.CrystalReports.AveragePerformance;
                DsPortadaRow.Of = MultiLanguageControls.CrystalReports.Of;
                DsPortadaRow.StatisticNote = MultiLanguageControls.CrystalReports.StatisticNote;
                DsPortadaRow.StatisticReport = MultiLanguageControls.CrystalReports.StatisticReport;
                DsPortadaRow.StatisticReportUpper = MultiLanguageControls.CrystalReports.StatisticReport.ToUpper();
                DsPortadaRow.TotalSample = MultiLanguageControls.CrystalReports.TotalSample;

                DSPortada.dtPortadaEstadistico.AdddtPortadaEstadisticoRow(DsPortadaRow);
            }

            DataTable dtFiltros = oCrystalReportPresenter.GetEstaditicoFiltros(vacancyID, vacancyStatusID, personProcessStatusID, jobPositionID, levelID,
                                                                                                   beginEvaluationDate, endEvaluationDate, beginRange, endRange, companyID,
                                                                                                   eventId, jobPosition, personName, idCareer, idUniversity, lenguaje);
            // Clone copies only the schema of Filtros, giving an empty table with the same
            // columns. Category 1 filters go to DSCompetencias.Filtros and all others go here, and
            // each set feeds its own subreport.
            DataTable dtFiltros2 = DSCompetencias.Filtros.Clone();
            foreach (DataRow dr in dtFiltros.Rows)
            {
                if ((int)dr["categoria"] == 1)
                {
                    dsCompetencias.FiltrosRow dsFiltros = DSCompetencias.Filtros.NewFiltrosRow();
                    dsFiltros.columna = dr["nombre"].ToString();
                    dsFiltros.valor = dr["valor"].ToString();
                    dsFiltros.categoria = (int)dr["categoria"];		
                    DSCompetencias.Filtros.AddFiltrosRow(dsFiltros);
                }
                else
                {
                    DataRow dr2 = dtFiltros2.NewRow();
                    dr2["columna"] = dr["nombre"].ToString();
                    dr2["valor"] = dr["valor"].ToString();
                    dr2["categoria"] = (int)dr["categoria"];
                    dtFiltros2.Rows.Add(dr2);
                }
            }
            // The session KEYCODE value is passed to the averages, frequencies and chart queries.
            // The handler asks only for read-only session access.
            DataTable dtPromedios = oCrystalReportPresenter.GetEstaditicoPromedios(vacancyID, vacancyStatusID, personProcessStatusID, jobPositionID, levelID,
                                                                                                   bDate, eDate, beginRange, endRange, companyID, personID, HttpContext.Current.Session["KEYCODE"].ToString(),
                                                                                                   eventId, jobPosition, personName, idCareer, idUniversity, lenguaje);
            foreach (DataRow dr in dtPromedios.Rows)
            {
                dsCompetencias.PromediosRow dsPromedio = DSCompetencias.Promedios.NewPromediosRow();
                // orden goes through ToString before int.Parse, so the parse works whatever
                // numeric type the column holds.
                dsPromedio.orden = int.Parse(dr["orden"].ToString());
                dsPromedio.competencia = dr["nombre"].ToString();
                dsPromedio.promedio = dr["promedio"].ToString();
                dsPromedio.moda = dr["moda"].ToString();
                dsPromedio.dstd = dr["dstd"].ToString();

                dsPromedio.CompentenceTitle = MultiLanguageControls.CrystalReports.CompetenceTitle;
                dsPromedio.MediumTitle = MultiLanguageControls.CrystalReports.MediumTitle;
                dsPromedio.ModeTitle = MultiLanguageControls.CrystalReports.ModeTitle;
                dsPromedio.StandarDeviationTitle = MultiLanguageControls.CrystalReports.StandarDeviationTitle;

                DSCompetencias.Promedios.AddPromediosRow(dsPromedio);
            }
            // Each frequency row carries counts for the score buckets 1 to 5 in steps of 0.5, read
            // from columns C1 through C5.
            DataTable dtFrecuencias = oCrystalReportPresenter.GetEstaditicoFrecuencias(vacancyID, vacancyStatusID, personProcessStatusID, jobPositionID, levelID,
                                                                                                   bDate, eDate, beginRange, endRange, companyID, personID, HttpContext.Current.Session["KEYCODE"].ToString(),
                                                                                                   eventId, jobPosition, personName, idCareer, idUniversity, lenguaje);
            foreach (DataRow dr in dtFrecuencias.Rows)
            {
                dsCompetencias.FrecuenciasRow dsFrecuencias = DSCompetencias.Frecuencias.NewFrecuenciasRow();
                dsFrecuencias.consecutivo = int.Parse(dr["consecutivo"].ToString());
                dsFrecuencias.nombre = dr["nombre"].ToString();

                dsFrecuencias.FrequencyDistribution = MultiLanguageControls.CrystalReports.FrequencyDistribution;
                dsFrecuencias.CompetenceTitle = MultiLanguageControls.CrystalReports.CompetenceTitle;
                // Only C1 is checked for null. When it is null, all nine bucket fields stay unset
                // but the row is still added with its name and titles.
                if (!dr["C1"].Equals(DBNull.Value))
                {
                    dsFrecuencias._1 = int.Parse(dr["C1"].ToString());
                    dsFrecuencias._1_5 = int.Parse(dr["C1_5"].ToString());
                    dsFrecuencias._2 = int.Parse(dr["C2"].ToString());
                    dsFrecuencias._2_5 = int.Parse(dr["C2_5"].ToString());
                    dsFrecuencias._3 = int.Parse(dr["C3"].ToString());
                    dsFrecuencias._3_5 = int.Parse(dr["C3_5"].ToString());
                    dsFrecuencias._4 = int.Parse(dr["C4"].ToString());
                    dsFrecuencias._4_5 = int.Parse(dr["C4_5"].ToString());
                    dsFrecuencias._5 = int.Parse(dr["C5"].ToString());
                }
                DSCompetencias.Frecuencias.AddFrecuenciasRow(dsFrecuencias);
            }
            
            // GenerateColumnsChart receives the same filters plus lenguaje, and its result fills
            // grafica1 of the single chart row.
            GraphicDesign GD = new GraphicDesign();
            CrystalReports.DataSets.dsGraficas.dtGraficasRow dsGrafica = DSGrafica.dtGraficas.NewdtGraficasRow();
            SecurityController securityController = new SecurityController();
            dsGrafica.grafica1 = GD.GenerateColumnsChart(vacancyID, vacancyStatusID, personProcessStatusID, jobPositionID, levelID, bDate, eDate,
                                                         beginRange, endRange, companyID, personID, HttpContext.Current.Session["KEYCODE"].ToString()
                                                         ,jobPosition,personName,eventId,idCareer,idUniversity, lenguaje);

            DSGrafica.dtGraficas.AdddtGraficasRow(dsGrafica);

            
            // The report is built only when the averages query returned rows. Otherwise the
            // handler ends without writing anything, even though the other tables were filled.
            if ((dtPromedios).Rows.Count > 0)
            {
                
                ReportDocument cryRpt = new ReportDocument();
                // The template is loaded from bin\Reportes under the application root, and the
                // subreport names used below must exist inside it.
                cryRpt.Load(context.Server.MapPath("~\\bin\\Reportes\\crCompetenciasEstadistico.rpt"));
                cryRpt.SetDataSource(DSPortada);
                // DSCompetencias feeds three subreports, each reading its own table: Filtros,
                // Promedios or Frecuencias.
                cryRpt.Subreports["crEstadisticoFiltros"].SetDataSource(DSCompetencias);
                cryRpt.Subreports["crEstadisticoFiltros2"].SetDataSource(dtFiltros2);
                cryRpt.Subreports["crGrafica"].SetDataSource(DSGrafica);
                cryRpt.Subreports["crEstadisticoPromedios"].SetDataSource(DSCompetencias);
                cryRpt.Subreports["crEstadisticoFrecuencias"].SetDataSource(DSCompetencias);

                // The whole document is rendered here, in the format chosen by the type field at
                // the start.
                Stream stream = cryRpt.ExportToStream(exportFormat);
                try
                {
                    cryRpt.Dispose();

                    // The stream is rewound and copied into an array of its full length so the
                    // bytes can be written in one BinaryWrite.
                    byte[] bytes = new byte[stream.Length];
                    stream.Position = 0;
                    stream.Read(bytes, 0, Convert.ToInt32(stream.Length));

                    System.Web.HttpBrowserCapabilities oBrowser = HttpContext.Current.Request.Browser;
                    // Clearing both content and headers makes sure only the file and the headers
                    // set below reach the client.
                    context.Response.Clear();
                    context.Response.ClearHeaders();
                    // PDFs are sent inline so they open in the browser, except for a browser
                    // reporting the name "Chrome", which gets an attachment; Word files are always
                    // sent as Reporte.doc attachments.
                    if (contentType == "application/pdf")
                    {
                        if (oBrowser.Browser != "Chrome")
                            context.Response.AddHeader("Content-Disposition", "inline;filename=Reporte.pdf");
                        else
                            context.Response.AddHeader("Content-Disposition", "attachment;filename=Reporte.pdf");
                    }
                    else
                        context.Response.AddHeader("Content-Disposition", "attachment;filename=Reporte.doc");

                    context.Response.ContentType = contentType;
                    context.Response.BinaryWrite(bytes);
                    context.Response.Flush();
                    // CompleteRequest skips the remaining pipeline events after the flush, without
                    // aborting the thread the way Response.End does.
                    HttpContext.Current.ApplicationInstance.CompleteRequest();

                    cryRpt.Dispose();
                }
                finally
                {
                    // The export stream is released in the finally block even if writing the
                    // response throws.
                    if(stream != null) stream.Dispose();
                }
            }
        }

        /// <summary>
        /// Returning false makes ASP.NET create a new handler instance for each request.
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
