/*
 * Builds a statistical competency report from the posted form and sends it as a PDF or Word file.
 * ProcessRequest reads the output type, the process ids, the culture and the filter fields from
 * the form, and takes the company and user ids from the signed-in identity. It loads the
 * statistics through MassiveReportModel and fills typed datasets for the cover, the filters, the
 * averages, the frequencies and a chart image. It binds those datasets to a Crystal Reports
 * document and its subreports, then exports and writes the file. A file is written only when the
 * statistics contain at least one graph item.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using DORBETRA.Elrerio.Helper.Classes.Entitys.Reports;
using DORBETRA.Elrerio.Helper.Classes.Security;
using DORBETRA.Elrerio.Helper.CrystalReports.DataSets;
using DORBETRA.Elrerio.Helper.Models;
using DORBETRA.Elrerio.Helper.Models.Reports;
using DORBETRA.Elrerio.Language;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using System.Web;
using System.Web.Mvc;
using System.Web.Services;

namespace ZalviTor.Reportes
{
    /// <summary>
    /// Descripción breve de ghEstadistico
    /// </summary>
    [WebService(Namespace = "http://reports.example/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class ghEstadistico : IHttpHandler, System.Web.SessionState.IReadOnlySessionState, System.Web.SessionState.IRequiresSessionState
    {
        /// <summary>
        /// Only a form "type" equal to "word" (case-sensitive) gives "application/doc"; anything
        /// else, including a missing field, gives PDF. ProcessRequest compares this string to
        /// choose the Content-Disposition, so it must stay in step with RequestContentFormat.
        /// </summary>
        private string RequestContentType(HttpRequest request)
        {
            string contentType = "application/pdf";

            var type = request.Form["type"];
            if (!string.IsNullOrEmpty(type))
            {
                if (type == "word")
                {
                    contentType = "application/doc";
                    return contentType;
                }
            }

            return contentType;
        }

        /// <summary>
        /// Uses the same "word" test as RequestContentType, so the MIME type and the export format
        /// always agree.
        /// </summary>
        private CrystalDecisions.Shared.ExportFormatType RequestContentFormat(HttpRequest request)
        {
            CrystalDecisions.Shared.ExportFormatType contentFormat = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;

            var type = request.Form["type"];
            if (!string.IsNullOrEmpty(type))
            {
                if (type == "word")
                {
                    contentFormat = CrystalDecisions.Shared.ExportFormatType.WordForWindows;
                    return contentFormat;
                }
            }

            return contentFormat;
        }

        private long[] RequestPersonProcess(HttpRequest request)
        {
            string personProcess = string.Empty;
            var processes = request.Form["pp"];
            if (processes != null)
            {
                personProcess = processes;
            }
            // Splits "pp" on '|' and ',' and drops empty pieces, so "12||34," gives [12, 34] and a
            // missing field gives an empty array; a non-numeric piece makes long.Parse throw.
            return personProcess.Split(new char[] { '|', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(f => long.Parse(f)).ToArray();
        }

        private int RequestCompanyId(HttpContext context)
        {
            IIdentity identity = context.User.Identity;
            // The exact type is compared, so a subclass of PyxoomHelperIdentity does not match
            // and the company id falls back to 0.
            if (identity.GetType() == typeof(PyxoomHelperIdentity))
            {
                return ((PyxoomHelperIdentity)identity).CompanyId;
            }
            return 0;
        }

        /// <summary>
        /// Uses the same exact-type check as RequestCompanyId; any other identity type yields user
        /// id 0.
        /// </summary>
        private int RequestUserId(HttpContext context)
        {
            IIdentity identity = context.User.Identity;
            if (identity.GetType() == typeof(PyxoomHelperIdentity))
            {
                return ((PyxoomHelperIdentity)identity).UserId;
            }
            return 0;
        }

        private DateTime? GetRequestDateTimeValue(HttpContext context, string key, DateTime? defaultValue = null)
        {

            // A blank or missing field returns defaultValue. An all-digit string goes through
            // DateTime.Parse with the current culture. Anything else must match dd/MM/yyyy
            // exactly, or ParseExact throws FormatException.
            string s = GetRequestStringValue(context, key);
            if (!string.IsNullOrWhiteSpace(s))
            {
                long test;
                if (long.TryParse(s, out test))
                    return DateTime.Parse(s);
                return DateTime.ParseExact(s, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            }
            return defaultValue;
        }

        private int? GetRequestIntValue(HttpContext context, string key, int? defaultValue = null)
        {
            // The missing-field default is string.Empty, so Replace never sees null. Pipe
            // characters are stripped, so "|3|" parses as 3. A value that becomes blank returns
            // defaultValue, and non-numeric text throws.
            string s = GetRequestStringValue(context, key, string.Empty);
            s = s.Replace("|", "");
            if (!string.IsNullOrWhiteSpace(s))
            {
                return int.Parse(s);
            }

            return defaultValue;
        }

        private string GetRequestStringValue(HttpContext context, string key, string defaultValue = null)
        {
            // Reads only the posted form, not the query string; a missing key returns
            // defaultValue.
            if (context.Request.Form[key] != null)
            {
                return context.Request.Form[key].ToString();
            }
            return defaultValue;
        }

        public void ProcessRequest(HttpContext context)
        {
            //Propiedades
            var exportFormat = RequestContentFormat(context.Request);
            var contentType = RequestContentType(context.Request);
            var processIds = RequestPersonProcess(context.Request);
            var companyId = RequestCompanyId(context);
            var userId = RequestUserId(context);

            var crPresenter = new CrystalReportsPresenter();

            string culture = GetRequestStringValue(context, "culture", string.Empty);


            int languageProcessId = 1;
            // Only the culture code "I" selects English; any other value, including empty, selects
            // Spanish, and the localized captions read from LngElrerioHelper below follow this UI
            // culture.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(culture.Equals("I") ? "en-US" : "es-MX");
            // Because the UI culture was just set from the same value, this test is true exactly
            // when culture is "I". languageProcessId becomes 2 for English and 1 for Spanish, and
            // it is passed to both model calls below.
            if (Thread.CurrentThread.CurrentUICulture.Name == "en-US" || culture.Equals("I"))
            {
                languageProcessId = 2;
            }
            else
            {
                languageProcessId = 1;
            }



            //Variables para los filtros
            String quicksearch = GetRequestStringValue(context, "quicksearch");
            String personid = GetRequestStringValue(context, "idPersonal");
            String name = GetRequestStringValue(context, "name");
            String lastname = GetRequestStringValue(context, "firstLastName");
            String secondname = GetRequestStringValue(context, "secondLastName");

            // Each integer filter defaults to 0 when missing or blank, so .Value always has a
            // value to read.
            int status = GetRequestIntValue(context, "statusPersonId", 0).Value;
            int universityid = GetRequestIntValue(context, "universityId", 0).Value;
            int carrerid = GetRequestIntValue(context, "carrerId", 0).Value;
            int levelid = GetRequestIntValue(context, "levelId", 0).Value;
            int jobPosition = GetRequestIntValue(context, "jobPositionId", 0).Value;

            DateTime? start = GetRequestDateTimeValue(context, "registerDate");
            DateTime? end = GetRequestDateTimeValue(context, "endDateRegister");

            // True only when the field equals "true" in any letter case; a missing field gives
            // false.
            bool critic = GetRequestStringValue(context, "critic", string.Empty).ToLower() == "true";

            int yInf = GetRequestIntValue(context, "yieldInf", 0).Value;
            int ySup = GetRequestIntValue(context, "yieldSup", 0).Value;
            int folder = GetRequestIntValue(context, "folderId", 0).Value;
            int statusprocessid = GetRequestIntValue(context, "statusProcessId", 0).Value;
            int state = GetRequestIntValue(context, "vacancy", 0).Value;

            // The statistics depend only on the process ids, company, language and user; the
            // filter values above are used only to describe the filters in the report.
            RepStatisticalInfo result = MassiveReportModel.StatisticalReportGet(processIds, companyId, languageProcessId, userId);

            dsCompetencias dsC = new dsCompetencias();
            dsPortada dsP = new dsPortada();
            dsGraficas dsG = new dsGraficas();

            // The cover gets a single row that combines result.Front with captions resolved under
            // the UI culture set above.
            dsPortada.dtPortadaEstadisticoRow dtPRow = dsP.dtPortadaEstadistico.NewdtPortadaEstadisticoRow();
            dtPRow.nombre_empresa = result.Front.CompanyName;
            dtPRow.logo = result.Front.CompanyLogo;
            dtPRow.muestra = result.Front.PeopleCount;
            dtPRow.prom_rendimiento = result.Front.PeopleAverage;
            dtPRow.AveragePerformance = LngElrerioHelper.AveragePerformance;
            dtPRow.Of = LngElrerioHelper.Of;
            dtPRow.StatisticNote = LngElrerioHelper.StatisticNote;
            dtPRow.StatisticReport = LngElrerioHelper.StatisticReport;
            dtPRow.StatisticReportUpper = LngElrerioHelper.StatisticReport.ToUpper();
            dtPRow.TotalSample = LngElrerioHelper.TotalSample;

            dsP.dtPortadaEstadistico.AdddtPortadaEstadisticoRow(dtPRow);

            List<SelectListItem> filtros = MassiveReportModel.RepStatisticalFilters(companyId, quicksearch, personid, name, lastname, secondname, status, statusprocessid, universityid, carrerid, levelid, jobPosition, start, end, critic, yInf, ySup, folder, state, languageProcessId);

            //crear una tabla de los datos asiganda la columna y valor de los datos 
            var dtFiltros = ((DataTable)dsC.Filtros).Clone();

            foreach (SelectListItem item in filtros)
            {
                // Category "1" rows go into dsC.Filtros, which is bound to crEstadisticoFiltros;
                // every other category goes into dtFiltros, which is bound to
                // crEstadisticoFiltros2. int.Parse throws if a group name is not numeric.
                if (item.Group.Name == "1")
                {
                    dsCompetencias.FiltrosRow filtroRow = dsC.Filtros.NewFiltrosRow();
                    filtroRow.columna = item.Value;
                    filtroRow.valor = item.Text;
                    filtroRow.categoria = int.Parse(item.Group.Name);
                    dsC.Filtros.AddFiltrosRow(filtroRow);
                }
                else
                {
                    var row = dtFiltros.NewRow();
                    row["columna"] = item.Value;
                    row["valor"] = item.Text;
                    row["categoria"] = int.Parse(item.Group.Name);
                    dtFiltros.Rows.Add(row);
                }
            }

            foreach (var item in result.Graph)
            {
                // One row per competency; the average and standard deviation are stored as text
                // formatted with the thread's current culture, not the UI culture.
                dsCompetencias.PromediosRow promediosRow = dsC.Promedios.NewPromediosRow();
                promediosRow.orden = item.Order;
                promediosRow.competencia = item.Name;
                promediosRow.promedio = item.Average.ToString();
                promediosRow.moda = item.Moda;
                promediosRow.dstd = item.DesvStd.ToString();

                promediosRow.CompentenceTitle = LngElrerioHelper.CompetenceTitle;
                promediosRow.MediumTitle = LngElrerioHelper.MediumTitle;
                promediosRow.ModeTitle = LngElrerioHelper.ModeTitle;
                promediosRow.StandarDeviationTitle = LngElrerioHelper.StandarDeviationTitle;

                dsC.Promedios.AddPromediosRow(promediosRow);
            }


            foreach (var item in result.Frec)
            {
                // One row per item; C1 through C5 are copied one for one into the half-step
                // columns _1 through _5.
                dsCompetencias.FrecuenciasRow frecuenciaRow = dsC.Frecuencias.NewFrecuenciasRow();
                frecuenciaRow.consecutivo = item.Row;
                frecuenciaRow.nombre = item.Name;
                frecuenciaRow.CompetenceTitle = LngElrerioHelper.CompetenceTitle;
                frecuenciaRow._1 = item.C1;
                frecuenciaRow._1_5 = item.C1_5;
                frecuenciaRow._2 = item.C2;
                frecuenciaRow._2_5 = item.C2_5;
                frecuenciaRow._3 = item.C3;
                frecuenciaRow._3_5 = item.C3_5;
                frecuenciaRow._4 = item.C4;
                frecuenciaRow._4_5 = item.C4_5;
                frecuenciaRow._5 = item.C5;

                dsC.Frecuencias.AddFrecuenciasRow(frecuenciaRow);
            }

            GraphicDesign gd = new GraphicDesign();

            dsGraficas.dtGraficasRow grow = dsG.dtGraficas.NewdtGraficasRow();
            // The chart image is drawn from the same Graph list and stored in the single
            // dtGraficas row.
            grow.grafica1 = gd.GenerateColumnsChart(result.Graph);

            dsG.dtGraficas.AdddtGraficasRow(grow);

            // With an empty Graph list no report is loaded and nothing is written, so the response
            // body stays empty.
            if (result.Graph.Count > 0)
            {
                ReportDocument crRepDoc = new ReportDocument();
                // The report template is resolved under the application's bin\Reports folder.
                crRepDoc.Load(context.Server.MapPath(@"~\bin\Reports\crCompetenciasEstadistico.rpt"));
                crRepDoc.SetDataSource(dsP);
                // The same dsC is bound to three subreports, and each one reads its own table from
                // it.
                crRepDoc.Subreports["crEstadisticoFiltros"].SetDataSource(dsC);
                crRepDoc.Subreports["crEstadisticoFiltros2"].SetDataSource(dtFiltros);
                crRepDoc.Subreports["crGrafica"].SetDataSource(dsG);
                crRepDoc.Subreports["crEstadisticoPromedios"].SetDataSource(dsC);
                crRepDoc.Subreports["crEstadisticoFrecuencias"].SetDataSource(dsC);

                using (var stream = crRepDoc.ExportToStream(exportFormat))
                {
                    crRepDoc.Dispose();
                    // The whole export is copied into one array; Convert.ToInt32 throws
                    // OverflowException if the stream is longer than int.MaxValue.
                    byte[] buffer = new byte[stream.Length];
                    stream.Position = 0;
                    stream.Read(buffer, 0, Convert.ToInt32(stream.Length));

                    // HttpContext.Current is the same request as context here, so this reads the
                    // caller's browser capabilities.
                    System.Web.HttpBrowserCapabilities browser = HttpContext.Current.Request.Browser;

                    // Clears any buffered output and headers so that only the file and the headers
                    // below are sent.
                    context.Response.Clear();
                    context.Response.ClearHeaders();
                    if (contentType == "application/pdf")
                    {
                        // A PDF is shown inline unless the browser reports itself as Chrome, which
                        // gets an attachment; Word output is always an attachment named
                        // Reporte.doc.
                        if (browser.Browser != "Chrome")
                            context.Response.AddHeader("Content-Disposition", "inline;filename=Reporte.pdf");
                        else
                            context.Response.AddHeader("Content-Disposition", "attachment;filename=Reporte.pdf");
                    }
                    else
                    {
                        context.Response.AddHeader("Content-Disposition", "attachment;filename=Reporte.doc");
                    }
                    context.Response.ContentType = contentType;
                    context.Response.BinaryWrite(buffer);
                    context.Response.Flush();
                    // Skips the remaining pipeline events after the flushed file.
                    HttpContext.Current.ApplicationInstance.CompleteRequest();
                    crRepDoc.Dispose();
                }
            }

        }

        public bool IsReusable
        {
            // Returning false makes ASP.NET create a new handler instance for every request.
            get { return false; }
        }
    }
}
