/*
 * Builds one Crystal Reports document for a single person process and streams it to the client as
 * PDF or Word. ProcessRequest reads the query string and session, sets the thread UI culture, and
 * loads listClasificacion. It then asks CrystalReportsPresenter for the tests of the process and
 * fills up to fourteen numbered slots, each with one chart data set from prepareGraphics and one
 * interpretation data set from prepareInterpretations. Next it builds the cover rows, binds the
 * cover and every slot to the subreports of crIntegral.rpt, and exports the result.
 * listClasificacion is instance state that is set before the loop, because both prepareGraphics
 * and the cover code read it.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.SessionState;
using System.Net.Mail;
using CrystalReports.DataSets;
using Ionic.Zip;
using Newtonsoft.Json;
using MultiLanguageControls;
using System.Web.Configuration;
using System.Globalization;
using System.IO;
using System.Threading;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using DORBETRA.Olympus.Presenters.Reports;
using DORBETRA.Olympus.Application.Utils;
using DORBETRA.Elrerio.Utility;
using ModelIntermediateClasses;

namespace ZalviTor.Reportes
{
    using CrystalReports = MultiLanguageControls.CrystalReports;

    /// <summary>
    /// Descripción breve de ghReporteIntegral
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public partial class ghReporteIntegral : IHttpHandler, IRequiresSessionState
    {
        #region Metodos

        /// <summary>
        /// Holds the classification entries for the culture of the current request. Each entry
        /// pairs a name (nombre) with the value (valor) that goes into the report. ProcessRequest
        /// assigns it before it builds any slot or cover row, and both paths look classification
        /// names up here.
        /// </summary>
        private Lista_Clasificacion[] listClasificacion;

        /// <summary>
        /// Writes the integral report of one person process (PP) as pdf or word (formato), in
        /// English when lng is "I": the cover, then a chart and interpretation section for each
        /// test of the process, in the order of its rowNumber (only the exam IDE when given).
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            ExportFormatType formatType;
            string contentType;
            // Only the exact values "pdf" and "word" produce output. Any other value, including a
            // missing parameter, returns before any data is loaded, so the response stays empty.
            // contentType is read again at the end to choose between the inline and attachment
            // headers.
            switch (context.Request.QueryString["formato"])
            {
                case "pdf":
                    formatType = ExportFormatType.PortableDocFormat;
                    contentType = "application/pdf";
                    break;
                case "word":
                    formatType = ExportFormatType.WordForWindows;
                    contentType = "application/doc";
                    break;
                default:
                    return;
            }
            // TryParse leaves 0 when a parameter is missing or not numeric. For IDE, 0 means no
            // exam filter, so every test of the process is included. For PP, 0 is passed to the
            // presenter as is.
            int idPersonaProceso = 0, idExamen = 0;
            int.TryParse(context.Request.QueryString["PP"], out idPersonaProceso);
            int.TryParse(context.Request.QueryString["IDE"], out idExamen);
            string strLanguage = context.Request.QueryString["lng"] ?? string.Empty;
            // Only the exact, case-sensitive value "I" selects en-US. Empty, lowercase "i" or any
            // other text gives es-MX. The second argument makes the culture honor user overrides.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(strLanguage.Equals("I") ? "en-US" : "es-MX", true);
            // culture is therefore either "en-US" or "es-MX". It is passed to every presenter and
            // chart call, so the data and the classification list come back in the same language
            // as the thread.
            string culture = Thread.CurrentThread.CurrentUICulture.Name;
            // A missing session value becomes an empty string rather than null. keyCode is passed
            // to the chart and cover queries.
            string keyCode = context.Session["KEYCODE"] == null ? string.Empty : context.Session["KEYCODE"].ToString();

            CrystalReportsPresenter crPresenter = new CrystalReportsPresenter();
            GraphicDesign graphicDesign = new GraphicDesign();
            // The list is loaded here, before the test loop, because prepareGraphics maps
            // classification names through it for every slot.
            listClasificacion = crPresenter.GetClasification(culture);
            int languageId = crPresenter.getLangId(culture);

            // Each returned row supplies rowNumber, id_examen_persona, abreviatura and sumaPeso.
            // rowNumber decides the slot the test fills.
            DataTable pruebas = crPresenter.GetPruebasIntegralConPorcentaje(idPersonaProceso);
            // Fourteen slots per array. The binding loop below derives the subreport names
            // crGraficaIntegral1 to 14 and crInterpretacionesIntegral1 to 14 from this length, so
            // the .rpt must contain a subreport for each index.
            dsGraficas[] graficas = new dsGraficas[14];
            dsInterpretaciones[] interpretaciones = new dsInterpretaciones[14];
            foreach (DataRow drPrueba in pruebas.Rows)
            {
                int numero = Convert.ToInt32(drPrueba["rowNumber"]);
                int idExamenPersona = Convert.ToInt32(drPrueba["id_examen_persona"]);
                string abreviatura = drPrueba["abreviatura"].ToString();
                // A null sumaPeso is sent to the indicator query as 0.
                decimal sumaPeso = drPrueba["sumaPeso"] == DBNull.Value ? 0 : Convert.ToDecimal(drPrueba["sumaPeso"]);
                // rowNumber is 1-based: rowNumber 1 fills index 0 and rowNumber 14 fills index 13.
                // Values below 1 or above 14 are dropped with no error. When IDE is set, any row
                // whose id_examen_persona differs is skipped. If two rows share a rowNumber, the
                // later one overwrites the earlier.
                if (numero < 1 || numero > graficas.Length || (idExamen != 0 && idExamen != idExamenPersona))
                    continue;

                // The chart call returns the image set for this test. prepareGraphics reads its
                // first three entries and throws if there are fewer.
                byte[][] arrImagenes = graphicDesign.GetChart(idPersonaProceso, idExamenPersona, languageId, abreviatura, keyCode, culture);
                // abreviatura is passed on as tipoReporte. In prepareGraphics it selects the extra
                // P13 or P15 columns, and in prepareInterpretations it selects the branch.
                graficas[numero - 1] = prepareGraphics(crPresenter.GetIndicadoresGraficaIntegral(idPersonaProceso, idExamenPersona, abreviatura, culture, sumaPeso), arrImagenes, abreviatura);
                interpretaciones[numero - 1] = prepareInterpretations(crPresenter.GetIntepretaciones(idExamenPersona, idPersonaProceso, abreviatura, culture), abreviatura);
            }

            // The cover data set is bound twice below, once to the main report and once to the
            // crPortadaIntegral subreport.
            dsPortada dsPortadaInt = new dsPortada();
            // Each row returned for this person process becomes one cover row. The 0 and "INT"
            // arguments are passed to the presenter unchanged.
            foreach (DataRow personInfo in crPresenter.GetPortada(0, idPersonaProceso, "INT", keyCode, culture).Rows)
            {
                dsPortada.dtPortadaIntegralRow row = dsPortadaInt.dtPortadaIntegral.NewdtPortadaIntegralRow();
                // IsEng holds today's date, in month/day/year order for English and day/month/year
                // order otherwise.
                row.IsEng = DateTime.Now.ToString(strLanguage.Equals("I") ? "MM/dd/yyyy" : "dd/MM/yyyy");
                // The stored name is encrypted and is decrypted here, so the report prints it in
                // clear text.
                row.nombre_persona = AES.DecryptFullName(personInfo["nombre_persona"].ToString());
                row.sexo = personInfo["sexo"].ToString();
                row.edad = personInfo["edad"].ToString();
                row.institucion = personInfo["institucion"].ToString();
                row.escolaridad = personInfo["escolaridad"].ToString();
                row.carrera = personInfo["carrera"].ToString();
                row.ultima_empresa = personInfo["ultima_empresa"].ToString();
                row.ultimo_puesto = personInfo["ultimo_puesto"].ToString();
                row.fecha_aplicacion = personInfo["fecha_aplicacion"].ToString();
                row.puesto = personInfo["puesto"].ToString();
                row.empresa = personInfo["empresa_aplica"].ToString();
                // The "as" cast turns DBNull into a null photo instead of throwing.
                row.fotografia = personInfo["fotografia"] as byte[];
                // A present logo is resized and centered to 286 by 90 before it is bound. A
                // missing logo stays null.
                row.logo_empresa = personInfo["logo"] == DBNull.Value ? null : ResizeImage.ResizeCenter((byte[])personInfo["logo"], 286, 90);
                // Languages are read for each cover row. Only the first three are used: extra rows
                // are ignored, and missing positions become empty strings.
                DataTable idiomas = crPresenter.GetIdiomasPersona(idPersonaProceso);
                row.idioma1 = idiomas.Rows.Count > 0 ? idiomas.Rows[0]["idioma"].ToString() : string.Empty;
                row.idioma2 = idiomas.Rows.Count > 1 ? idiomas.Rows[1]["idioma"].ToString() : string.Empty;
                row.idioma3 = idiomas.Rows.Count > 2 ? idiomas.Rows[2]["idioma"].ToString() : string.Empty;
                // "pruebas" is a comma-separated list of test codes. Each code is turned into a
                // test name and the names are joined again with ", ". For example, two codes give
                // "name1, name2". The split does not trim, so any space after a comma stays part
                // of the next code.
                row.pruebas = string.Join(", ", personInfo["pruebas"].ToString().Split(',').Select(p => UIUtils.GetTestNameByCode(p)));
                row.rendimiento = personInfo["rendimiento"] == DBNull.Value ? CrystalReports.NoData : personInfo["rendimiento"].ToString();
                row.excedente = personInfo["excedente"] == DBNull.Value ? CrystalReports.NoData : personInfo["excedente"].ToString();
                // This uses the same name-to-value lookup as prepareGraphics. A name with no match
                // stores null, and a name that matches more than one entry throws.
                row.clasificacion = personInfo["clasificacion"] == DBNull.Value ? CrystalReports.NoData : listClasificacion.Where(p => p.nombre == personInfo["clasificacion"].ToString()).Select(p => p.valor).SingleOrDefault();
                // rgb is read as three two-digit hexadecimal pairs: "FF8000" gives R 255, G 128
                // and B 0. A text shorter than six characters makes Substring throw. A null rgb
                // leaves R, G and B unassigned.
                if (personInfo["rgb"] != DBNull.Value)
                {
                    row.R = Convert.ToInt32(personInfo["rgb"].ToString().Substring(0, 2), 16);
                    row.G = Convert.ToInt32(personInfo["rgb"].ToString().Substring(2, 2), 16);
                    row.B = Convert.ToInt32(personInfo["rgb"].ToString().Substring(4, 2), 16);
                }
                // The presenter turns the stored color value into the text shown on the cover. A
                // null becomes NoData.
                row.color = personInfo["color"] == DBNull.Value ? CrystalReports.NoData : crPresenter.ColorString(personInfo["color"].ToString());
                // Both averages are rounded to two decimals with Decimal.Round's default,
                // round-half-to-even. For example, 3.456 becomes 3.46 and 2.345 becomes 2.34.
                row.promedioContratado = personInfo["promedioContratado"] == DBNull.Value ? CrystalReports.NoData : Decimal.Round(Convert.ToDecimal(personInfo["promedioContratado"]), 2).ToString();
                row.promedioVacante = personInfo["promedioVacante"] == DBNull.Value ? CrystalReports.NoData : Decimal.Round(Convert.ToDecimal(personInfo["promedioVacante"]), 2).ToString();
                // This count covers every row returned for the process, including rows skipped for
                // an out-of-range rowNumber or by the IDE filter.
                row.num_pruebas = pruebas.Rows.Count;
                // A null bit_evento is treated as false.
                row.bEvento = personInfo["bit_evento"] != DBNull.Value && Convert.ToBoolean(personInfo["bit_evento"]);
                row.tipoReporte = "INT";
                // The remaining columns copy caption texts from the CrystalReports resources, so
                // the template reads its labels from the data row.
                row.Of = CrystalReports.Of;
                row.IntegralReport = CrystalReports.IntegralReport;
                row.IndividualResults = CrystalReports.IndividualResults;
                row.IntegralPerformance = CrystalReports.IntegralPerformance;
                row.Clasification = CrystalReports.Clasification;
                row.CompiDateApp = CrystalReports.CompiDateApp;
                row.GroupResults = CrystalReports.GroupResults;
                row.Vacancy = CrystalReports.Vacancy;
                row.Hired = CrystalReports.Hired;
                dsPortadaInt.dtPortadaIntegral.AdddtPortadaIntegralRow(row);
            }

            // The using block disposes the report document once the export has been written.
            using (ReportDocument report = new ReportDocument())
            {
                // The template is loaded from bin\Reportes under the application root. Subreport
                // names used below must match those in this file.
                report.Load(context.Server.MapPath("~\\bin\\Reportes\\crIntegral.rpt"));
                report.SetDataSource(dsPortadaInt);
                report.Subreports["crPortadaIntegral"].SetDataSource(dsPortadaInt);
                for (int i = 0; i < graficas.Length; i++)
                {
                    // Slots that no test filled get a new, empty data set, so each of the fourteen
                    // subreports still has a data source bound.
                    report.Subreports["crGraficaIntegral" + (i + 1)].SetDataSource(graficas[i] ?? new dsGraficas());
                    report.Subreports["crInterpretacionesIntegral" + (i + 1)].SetDataSource(interpretaciones[i] ?? new dsInterpretaciones());
                }
                // The whole export is copied into one byte array before anything is written to the
                // response.
                using (Stream stream = report.ExportToStream(formatType))
                {
                    byte[] bytes = new byte[stream.Length];
                    // The position is reset to 0 so the read starts at the first byte of the
                    // exported document.
                    stream.Position = 0;
                    stream.Read(bytes, 0, bytes.Length);
                    // Clear and ClearHeaders drop any buffered output and headers, so the body
                    // holds only the file.
                    context.Response.Clear();
                    context.Response.ClearHeaders();
                    // PDF output is sent inline as Reporte.pdf. Word output is sent as a
                    // Reporte.doc attachment.
                    context.Response.AddHeader("Content-Disposition", contentType == "application/pdf" ? "inline;filename=Reporte.pdf" : "attachment;filename=Reporte.doc");
                    context.Response.ContentType = contentType;
                    context.Response.BinaryWrite(bytes);
                    context.Response.Flush();
                }
            }
        }

        /// <summary>
        /// Builds the interpretation data set for the report type given. Every row carries the same
        /// localized captions, so the report can take its labels from any row. An empty input table
        /// gives an empty data set, except that P4 also emits no merged row.
        /// </summary>
        private dsInterpretaciones prepareInterpretations(DataTable dtInterpretaciones, string tipoReporte) 
        {
            // A new data set is built on each call, so every slot in ProcessRequest owns its own
            // interpretation table.
            dsInterpretaciones dsInterpretaciones = new dsInterpretaciones();
            // The comparison is case-sensitive, so "p4" falls through to the general branch at the
            // end.
            if (tipoReporte.Equals("P4"))
            {
                // In the first loop, a "categoria" that is not a boxed int, such as DBNull, makes
                // the cast throw before any row is built.
                string vValoresPrevalece = "";

                // For P4, all category 1 texts are merged into a single row that comes first.
                // Every other category keeps one row per source row, in the second loop below.
                foreach (DataRow row in dtInterpretaciones.Rows)
                    if ((int)row["categoria"] == 1)
                        vValoresPrevalece += row["texto"] + ", ";

                // When no row has category 1, the merged row is not written at all. The table then
                // holds only the other categories.
                if (vValoresPrevalece.Length > 0)
                {
                    // Removes the trailing ", " left by the loop above. For example, texts "A" and
                    // "B" build "A, B, ", which becomes "A, B". The length check above guarantees
                    // there are at least two characters to cut.
                    vValoresPrevalece = vValoresPrevalece.Substring(0, vValoresPrevalece.Length - 2);

                    // The merged row is added before the loop over the other categories, so it
                    // always precedes them in the table.
                    dsInterpretaciones.dtInterpretacionesRow interpretedation = dsInterpretaciones.dtInterpretaciones.NewdtInterpretacionesRow();
                    interpretedation.categoria = 1;
                    // The merged texts sit between two localized phrases, so the sentence reads as
                    // prevailing values followed by the closing statement.
                    interpretedation.texto = CrystalReports.ValuesPrevail + " " + vValoresPrevalece + "  " + CrystalReports.CouldAfirmThat;
                    interpretedation.codigoReporte = tipoReporte;
                    interpretedation.AllportValues = CrystalReports.AllportVal;
                    interpretedation.Behavior = CrystalReports.Behavior;
                    interpretedation.Intelligence = CrystalReports.Intelligence;
                    interpretedation.Personality = CrystalReports.Personality;
                    interpretedation.WonIntelligence = CrystalReports.WonIntelligence;
                    interpretedation.Values = CrystalReports.Values;
                    interpretedation.IntellectualCapacity = CrystalReports.IntellectualCapacity;
                    // The uppercase variants are derived here from the localized text rather than
                    // kept as separate resources.
                    interpretedation.IntellectualCapacityUpper = CrystalReports.IntellectualCapacity.ToUpper();
                    interpretedation.IntellectualHability = CrystalReports.IntellectualHability;
                    interpretedation.IntellectualHabilityUpper = CrystalReports.IntellectualHability.ToUpper();
                    interpretedation.GreaterAreas = CrystalReports.GreaterAreas;
                    interpretedation.LessAreas = CrystalReports.LessAreas;
                    interpretedation.SalesDisposition = CrystalReports.SalesDisposition;
                    interpretedation.ProfileRequirements = CrystalReports.ProfileRequirement;
                    interpretedation.OutstandingSkills = CrystalReports.OutstandingSkills;
                    interpretedation.SuitableSkills = CrystalReports.SuitableSkills;
                    interpretedation.DevelopSkills = CrystalReports.DevelopSkills;
                    interpretedation.PrevailValues = CrystalReports.PrevailValues;
                    interpretedation.AverageValues = CrystalReports.AverageValues;
                    interpretedation.AverageAreas = CrystalReports.AverageAreas;
                    interpretedation.Discrepancy = CrystalReports.Discrepancy;
                    interpretedation.LessPredominantValues = CrystalReports.LessPredominantValues;
                    interpretedation.ResultsUpper = CrystalReports.ResultsUpper;
                    interpretedation.ProfileRequisits = CrystalReports.ProfileRequisits;
                    interpretedation.UnderPressAreas = CrystalReports.UnderPressAreas;
                    interpretedation.InternalMotivation = CrystalReports.InternalMotivation;
                    interpretedation.Recommendations = CrystalReports.Recommendations;
                    interpretedation.StrengthLessUsed = CrystalReports.StrengthLessUsed;
                    interpretedation.OutstandingFeature = CrystalReports.OutstandingFeature;

                    dsInterpretaciones.dtInterpretaciones.AdddtInterpretacionesRow(interpretedation);
                }

                // This second pass keeps the other categories in their source order, one output
                // row per input row.
                foreach (DataRow row in dtInterpretaciones.Rows)
                {
                    // The cast here throws on DBNull in the same way as the first loop.
                    if (!((int)row["categoria"] == 1))
                    {
                        dsInterpretaciones.dtInterpretacionesRow interpretedation = dsInterpretaciones.dtInterpretaciones.NewdtInterpretacionesRow();
                        interpretedation.categoria = (int)row["categoria"];
                        interpretedation.texto = row["texto"].ToString();
                        interpretedation.codigoReporte = tipoReporte;
                        interpretedation.AllportValues = CrystalReports.AllportVal;
                        interpretedation.Behavior = CrystalReports.Behavior;
                        interpretedation.Intelligence = CrystalReports.Intelligence;
                        interpretedation.Personality = CrystalReports.Personality;
                        interpretedation.WonIntelligence = CrystalReports.WonIntelligence;
                        interpretedation.Values = CrystalReports.Values;
                        interpretedation.IntellectualCapacity = CrystalReports.IntellectualCapacity;
                        interpretedation.IntellectualCapacityUpper = CrystalReports.IntellectualCapacity.ToUpper();
                        interpretedation.IntellectualHability = CrystalReports.IntellectualHability;
                        interpretedation.IntellectualHabilityUpper = CrystalReports.IntellectualHability.ToUpper();
                        interpretedation.GreaterAreas = CrystalReports.GreaterAreas;
                        interpretedation.LessAreas = CrystalReports.LessAreas;
                        interpretedation.SalesDisposition = CrystalReports.SalesDisposition;
                        interpretedation.ProfileRequirements = CrystalReports.ProfileRequirement;
                        interpretedation.OutstandingSkills = CrystalReports.OutstandingSkills;
                        interpretedation.SuitableSkills = CrystalReports.SuitableSkills;
                        interpretedation.DevelopSkills = CrystalReports.DevelopSkills;
                        interpretedation.PrevailValues = CrystalReports.PrevailValues;
                        interpretedation.AverageValues = CrystalReports.AverageValues;
                        interpretedation.AverageAreas = CrystalReports.AverageAreas;
                        interpretedation.Discrepancy = CrystalReports.Discrepancy;
                        interpretedation.LessPredominantValues = CrystalReports.LessPredominantValues;
                        interpretedation.ResultsUpper = CrystalReports.ResultsUpper;
                        interpretedation.ProfileRequisits = CrystalReports.ProfileRequisits;
                        interpretedation.UnderPressAreas = CrystalReports.UnderPressAreas;
                        interpretedation.InternalMotivation = CrystalReports.InternalMotivation;
                        interpretedation.Recommendations = CrystalReports.Recommendations;
                        interpretedation.StrengthLessUsed = CrystalReports.StrengthLessUsed;
                        interpretedation.OutstandingFeature = CrystalReports.OutstandingFeature;

                        dsInterpretaciones.dtInterpretaciones.AdddtInterpretacionesRow(interpretedation);
                    }
                }
            }
            else if (tipoReporte.Equals("P12"))
            {
                foreach (DataRow row in dtInterpretaciones.Rows)
                {
                    dsInterpretaciones.dtInterpretacionesRow interpretedation = dsInterpretaciones.dtInterpretaciones.NewdtInterpretacionesRow();
                    // P12 reads its category from "tipo" instead of "categoria". Rows with an
                    // empty "tipo" are skipped: their new row is never added to the table. A value
                    // that is not numeric makes Convert.ToInt32 throw and aborts the whole report.
                    if (row["tipo"].ToString() != string.Empty)
                    {
                        // "tipo" goes through text before conversion, so a value stored as text
                        // such as "3" and a numeric 3 both give category 3.
                        interpretedation.categoria = System.Convert.ToInt32(row["tipo"].ToString());
                        interpretedation.texto = row["texto"].ToString();
                        interpretedation.codigoReporte = tipoReporte;
                        interpretedation.AllportValues = CrystalReports.AllportVal;
                        interpretedation.Behavior = CrystalReports.Behavior;
                        interpretedation.Intelligence = CrystalReports.Intelligence;
                        interpretedation.Personality = CrystalReports.Personality;
                        interpretedation.WonIntelligence = CrystalReports.WonIntelligence;
                        interpretedation.Values = CrystalReports.Values;
                        interpretedation.IntellectualCapacity = CrystalReports.IntellectualCapacity;
                        interpretedation.IntellectualCapacityUpper = CrystalReports.IntellectualCapacity.ToUpper();
                        interpretedation.IntellectualHability = CrystalReports.IntellectualHability;
                        interpretedation.IntellectualHabilityUpper = CrystalReports.IntellectualHability.ToUpper();
                        interpretedation.GreaterAreas = CrystalReports.GreaterAreas;
                        interpretedation.LessAreas = CrystalReports.LessAreas;
                        interpretedation.SalesDisposition = CrystalReports.SalesDisposition;
                        interpretedation.ProfileRequirements = CrystalReports.ProfileRequirement;
                        interpretedation.OutstandingSkills = CrystalReports.OutstandingSkills;
                        interpretedation.SuitableSkills = CrystalReports.SuitableSkills;
                        interpretedation.DevelopSkills = CrystalReports.DevelopSkills;
                        interpretedation.PrevailValues = CrystalReports.PrevailValues;
                        interpretedation.AverageValues = CrystalReports.AverageValues;
                        interpretedation.AverageAreas = CrystalReports.AverageAreas;
                        interpretedation.Discrepancy = CrystalReports.Discrepancy;
                        interpretedation.LessPredominantValues = CrystalReports.LessPredominantValues;
                        interpretedation.ResultsUpper = CrystalReports.ResultsUpper;
                        interpretedation.ProfileRequisits = CrystalReports.ProfileRequisits;
                        interpretedation.UnderPressAreas = CrystalReports.UnderPressAreas;
                        interpretedation.InternalMotivation = CrystalReports.InternalMotivation;
                        interpretedation.Recommendations = CrystalReports.Recommendations;
                        interpretedation.StrengthLessUsed = CrystalReports.StrengthLessUsed;
                        interpretedation.OutstandingFeature = CrystalReports.OutstandingFeature;

                        dsInterpretaciones.dtInterpretaciones.AdddtInterpretacionesRow(interpretedation);
                    }
                }
            }

            else
            {
                // Every report type other than P4 and P12 ends up here. Each source row maps to
                // exactly one output row, in source order.
                foreach (DataRow row in dtInterpretaciones.Rows)
                {
                    dsInterpretaciones.dtInterpretacionesRow interpretedation = dsInterpretaciones.dtInterpretaciones.NewdtInterpretacionesRow();
                    // Unlike P12, this branch casts "categoria" directly. A DBNull or non-int
                    // value throws InvalidCastException.
                    interpretedation.categoria = (int)row["categoria"];
                    interpretedation.texto = row["texto"].ToString();
                    interpretedation.codigoReporte = tipoReporte;
                    interpretedation.AllportValues = CrystalReports.AllportVal;
                    interpretedation.Behavior = CrystalReports.Behavior;
                    interpretedation.Intelligence = CrystalReports.Intelligence;
                    interpretedation.Personality = CrystalReports.Personality;
                    interpretedation.WonIntelligence = CrystalReports.WonIntelligence;
                    interpretedation.Values = CrystalReports.Values;
                    interpretedation.IntellectualCapacity = CrystalReports.IntellectualCapacity;
                    interpretedation.IntellectualCapacityUpper = CrystalReports.IntellectualCapacity.ToUpper();
                    interpretedation.IntellectualHability = CrystalReports.IntellectualHability;
                    interpretedation.IntellectualHabilityUpper = CrystalReports.IntellectualHability.ToUpper();
                    interpretedation.GreaterAreas = CrystalReports.GreaterAreas;
                    interpretedation.LessAreas = CrystalReports.LessAreas;
                    interpretedation.SalesDisposition = CrystalReports.SalesDisposition;
                    interpretedation.ProfileRequirements = CrystalReports.ProfileRequirement;
                    interpretedation.OutstandingSkills = CrystalReports.OutstandingSkills;
                    interpretedation.SuitableSkills = CrystalReports.SuitableSkills;
                    interpretedation.DevelopSkills = CrystalReports.DevelopSkills;
                    interpretedation.PrevailValues = CrystalReports.PrevailValues;
                    interpretedation.AverageValues = CrystalReports.AverageValues;
                    interpretedation.AverageAreas = CrystalReports.AverageAreas;
                    interpretedation.Discrepancy = CrystalReports.Discrepancy;
                    interpretedation.LessPredominantValues = CrystalReports.LessPredominantValues;
                    interpretedation.ResultsUpper = CrystalReports.ResultsUpper;
                    interpretedation.ProfileRequisits = CrystalReports.ProfileRequisits;
                    interpretedation.UnderPressAreas = CrystalReports.UnderPressAreas;
                    interpretedation.InternalMotivation = CrystalReports.InternalMotivation;
                    interpretedation.Recommendations = CrystalReports.Recommendations;
                    interpretedation.StrengthLessUsed = CrystalReports.StrengthLessUsed;
                    interpretedation.OutstandingFeature = CrystalReports.OutstandingFeature;

                    dsInterpretaciones.dtInterpretaciones.AdddtInterpretacionesRow(interpretedation);
                }
            }
            // An empty source table returns an empty data set, which ProcessRequest stores in the
            // slot like any other.
            return dsInterpretaciones;
        }

        /// <summary>
        /// arrImagenes must hold at least three images, one for each chart slot.
        /// dtIndicadoresGraficaIntegral must have at least one row, because only Rows[0] is read.
        /// Fewer of either throws before anything is built.
        /// </summary>
        private dsGraficas prepareGraphics(DataTable dtIndicadoresGraficaIntegral, byte[][] arrImagenes, string tipoReporte)
        {
            // Only the first three images are used. Any further entries in arrImagenes are
            // ignored.
            byte[] grafica1, grafica2, grafica3;
            grafica1 = arrImagenes[0];
            grafica2 = arrImagenes[1];
            grafica3 = arrImagenes[2];

            // Produces a data set with exactly one row that combines the three chart images, the
            // indicators and the localized captions.
            dsGraficas dsGraficasIntegral = new dsGraficas();
            // The row is built with the classification and per-type columns before it is added,
            // because a row joins the table only through the Add call at the end.
            dsGraficas.dtGraficasIntegralRow graficaIntegral = dsGraficasIntegral.dtGraficasIntegral.NewdtGraficasIntegralRow();
            graficaIntegral.grafica1 = grafica1;
            graficaIntegral.grafica2 = grafica2;
            graficaIntegral.grafica3 = grafica3;
            // fecha holds the text that ToString gives for fecha_contestado. A DateTime value is
            // therefore formatted by the thread's current culture.
            graficaIntegral.fecha = dtIndicadoresGraficaIntegral.Rows[0]["fecha_contestado"].ToString();
            // A missing weight and the exact text "0.00" both show as NoData. The comparison is on
            // the formatted string, so a zero formatted any other way, such as "0" or "0,00", is
            // printed as is.
            graficaIntegral.peso = dtIndicadoresGraficaIntegral.Rows[0]["peso"] == DBNull.Value || dtIndicadoresGraficaIntegral.Rows[0]["peso"].ToString() == "0.00" ? CrystalReports.NoData : dtIndicadoresGraficaIntegral.Rows[0]["peso"].ToString();
            // Unlike ci and eficiencia below, a null rendimiento shows as NoData.
            graficaIntegral.rendimiento = dtIndicadoresGraficaIntegral.Rows[0]["rendimiento"] == DBNull.Value ? CrystalReports.NoData : dtIndicadoresGraficaIntegral.Rows[0]["rendimiento"].ToString();
            // ci and eficiencia have no DBNull check. A null value renders as an empty string
            // rather than NoData.
            graficaIntegral.ci = dtIndicadoresGraficaIntegral.Rows[0]["ci"].ToString();
            graficaIntegral.eficiencia = dtIndicadoresGraficaIntegral.Rows[0]["eficiencia"].ToString();
            // The abbreviation is stored in the row, and the same value chose which of the blocks
            // below run.
            graficaIntegral.tipoReporte = tipoReporte;


                // The classification column holds a name, and it is mapped to its value through
                // listClasificacion. An empty name becomes "0". A name with no match gives null
                // from SingleOrDefault, and a name matching more than one entry throws.
                // listClasificacion must be filled before this method runs.
                graficaIntegral.clasificacion = dtIndicadoresGraficaIntegral.Rows[0]["clasificacion"].ToString() == string.Empty ? "0" : listClasificacion.Where(p => p.nombre == dtIndicadoresGraficaIntegral.Rows[0]["clasificacion"].ToString()).Select(p => p.valor).SingleOrDefault();


            // Aggressiveness and receptivity are filled only for P13. Hits, errors and adjustment
            // are filled only for P15. For other report types these columns are never assigned,
            // and those columns must not be read for them.
            if (tipoReporte == "P13")
            {
                graficaIntegral.agresividad = dtIndicadoresGraficaIntegral.Rows[0]["agresividad"] == DBNull.Value ? CrystalReports.NoData : dtIndicadoresGraficaIntegral.Rows[0]["agresividad"].ToString();
                graficaIntegral.receptividad = dtIndicadoresGraficaIntegral.Rows[0]["receptividad"] == DBNull.Value ? CrystalReports.NoData : dtIndicadoresGraficaIntegral.Rows[0]["receptividad"].ToString();
            }
            // The two type checks are independent, but a single value can match at most one of
            // them. Any other abbreviation runs neither block.
            if (tipoReporte == "P15")
            {
                graficaIntegral.aciertos = dtIndicadoresGraficaIntegral.Rows[0]["aciertos"] == DBNull.Value ? CrystalReports.NoData : dtIndicadoresGraficaIntegral.Rows[0]["aciertos"].ToString();
                graficaIntegral.errores = dtIndicadoresGraficaIntegral.Rows[0]["errores"] == DBNull.Value ? CrystalReports.NoData : dtIndicadoresGraficaIntegral.Rows[0]["errores"].ToString();
                graficaIntegral.ajuste = dtIndicadoresGraficaIntegral.Rows[0]["ajuste"] == DBNull.Value ? CrystalReports.NoData : dtIndicadoresGraficaIntegral.Rows[0]["ajuste"].ToString();
            }

            // Caption columns are copied into the row so the report shows labels in the current
            // language of the CrystalReports resources.
            graficaIntegral.LifoBehavior = CrystalReports.LifoBehavior;
            // These captions are copied on every call, whatever the report type, so the single row
            // carries every label the chart subreport may need.
            graficaIntegral.Date = CrystalReports.Date;
            graficaIntegral.Weight = CrystalReports.Weight;
            graficaIntegral.Clasification = CrystalReports.ClasificationCol;
            graficaIntegral.Agressiveness = CrystalReports.Agressiveness;
            graficaIntegral.Receptivity = CrystalReports.Receptivity;
            graficaIntegral.Hits = CrystalReports.Hits;
            graficaIntegral.Errors = CrystalReports.Errors;
            graficaIntegral.Adjustement = CrystalReports.Adjustement;
            graficaIntegral.CleaverBehavior = CrystalReports.CleaverBehavior;
            graficaIntegral.Performance = CrystalReports.Performance;
            graficaIntegral.LifoBehavior = CrystalReports.LifoBehavior;
            graficaIntegral.WonIntelligence = CrystalReports.WonIntelligence;
            graficaIntegral.Efficiency = CrystalReports.Efficiency;
            graficaIntegral.RvnIntelligence = CrystalReports.RvnIntelligence;
            graficaIntegral.CPPersonality = CrystalReports.CppPersonality;
            graficaIntegral.GdnPersonality = CrystalReports.GdnPersonality;
            graficaIntegral.PPVPersonality = CrystalReports.PpvPersonality;
            graficaIntegral.DORBETRAValues = CrystalReports.DORBETRAValues;
            graficaIntegral.AllValues = CrystalReports.ALLValues;
            graficaIntegral.IAIntelligence = CrystalReports.IAIntelligence;
            graficaIntegral.TmnIntelligence = CrystalReports.TmnIntelligence;
            graficaIntegral.BTAIntelligence = CrystalReports.BtaIntelligence;
            graficaIntegral.BARIntelligence = CrystalReports.BarIntelligence; 
            // The row joins the table only here, after all its columns are set. The returned data
            // set holds exactly this one row.
            dsGraficasIntegral.dtGraficasIntegral.AdddtGraficasIntegralRow(graficaIntegral);
            return dsGraficasIntegral;
        }

        #endregion

        /// <summary>
        /// Returns false, so ASP.NET creates a new handler for each request. listClasificacion is
        /// instance state and is not shared between requests.
        /// </summary>
        public bool IsReusable
        {
            // Because of this, each request runs ProcessRequest on a new instance, and
            // listClasificacion is set afresh for every request.
            get
            {
                return false;
            }
        }

    }
}
