/*
 * Builds one assessment or competence report for a single person process and streams it back as a
 * PDF or Word file produced by Crystal Reports. ProcessRequest works in stages. It checks the
 * export format and stops early if the format is not recognised. It then reads the report code,
 * ids, hidden-section list and language from the query string, sets the thread UI culture, and
 * fills a set of typed datasets: cover, charts, interpretations, interview results, requirements
 * and courses. Section data comes through CrystalReportsPresenter, GraphicDesign, UIUtils and
 * ResizeImage. Finally the report code picks one .rpt file and binds the datasets to its main
 * report and named subreports, and the culture is reset before the exported bytes are written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;
using System.Web;
using System.IO;
using System.Web.SessionState;
using CrystalDecisions.CrystalReports.Engine;
using DORBETRA.Elrerio.Helper.CrystalReports.DataSets;
using DORBETRA.Elrerio.Helper.Models.Reports;
using System.Data;
using DORBETRA.Elrerio.Helper;
using DORBETRA.Elrerio.Helper.Classes.Entitys.Reports;
using CrystalDecisions.Shared;
using System.Globalization;
using System.Threading;
using DORBETRA.Elrerio.Helper.Classes.Enums;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Utility;
using DORBETRA.Elrerio.Language;

namespace DORBETRA.Elrerio.Helper.Content.Reports
{
    /// <summary>
    /// HTTP handler that answers each request by generating one report file. It has no instance
    /// fields, only a constant that is handed to the chart and interview queries. It also declares
    /// that it needs session state for the request.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class ghReportes : IHttpHandler, IRequiresSessionState
    {
        #region Declarations
        /// <summary>
        /// Passed unchanged to GraphicDesign.GetChart and to GetResultadosEntrevista. Nothing else
        /// in this handler reads it.
        /// </summary>
        private const string KEYCODE = "REPLACE_WITH_KEYCODE";
        /// <summary>
        /// Runs the pipeline in a fixed order: format check, query parsing, culture, cover, section
        /// flags, charts, interpretations, interview data, requirement and course data, report
        /// selection, then export. Later stages read values that the cover loop leaves in locals
        /// (personaName, bEstructurado, intLevelOrg), so the cover loop must stay ahead of the
        /// requirements and course stage. Missing or non-numeric ids stay 0 and are still passed to
        /// every presenter call. No step here checks that any record was actually found before the
        /// report is exported.
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            // Both locals are assigned only inside the switch, and every other path returns. That
            // is why they can be used at export time without default values.
            ExportFormatType exportFormat;
            string ContentType;

            // The format is compared exactly and case-sensitively, so "pdf" and "word" are the
            // only accepted values. A missing parameter, or a value such as "PDF" or "docx", ends
            // the request at this point. No data is loaded and nothing is written to the response.
            if (context.Request.QueryString["formato"] != null)
                switch (context.Request.QueryString["formato"])
                {
                    case "pdf":
                        exportFormat = ExportFormatType.PortableDocFormat;
                        ContentType = "application/pdf";
                        break;
                    case "word":
                        exportFormat = ExportFormatType.WordForWindows;
                        ContentType = "application/doc";
                        break;
                    default:
                        return;
                }
            else
                return;
            // QueryString Variables

            int intPersonProcessID = 0, intEvalueID = 0, intLevelOrg = 0;
            string strReportType = "";
            // bAdmonCursos decides whether the course, program, recommendation and
            // technical-course datasets are built and bound in the Int report. bEstructurado is
            // overwritten from the Int cover record and is only consulted in the Int report
            // branch.
            bool bAdmonCursos = true;
            bool bEstructurado = false;

            // Both names are copied into the general-info rows of the requirement and
            // interpretation datasets. personaName is filled from the Int cover record, so those
            // rows see the name of the last Int record processed.
            string perfilName = string.Empty;
            string personaName = string.Empty;

            // The company id is resolved from the person process at the start of the cover
            // section. It is reused by the competence-by-level, interpretation and course queries
            // later on.
            int CompanyId = 0;


            // A comma- or pipe-separated list of section codes to hide. It is parsed after the
            // cover loop into the single Secciones row.
            string _section = string.Empty;

            //Initializacion de clase de acceso.
            CrystalReportsPresenter rptPresenter = new CrystalReportsPresenter();

            

            #region Query String Logic

            // Every later branch compares this code with ReportsType member names through
            // ToString(), so it must match a member name exactly, including case. A missing or
            // unknown code still reaches the presenter calls. It then falls through to the generic
            // cover, the default interpretation loop and the crInteligencia report.
            if (context.Request.QueryString["TR"] != null)
            {
                //General code de reporte
                strReportType = context.Request.QueryString["TR"].ToString();
                
            }

            // int.TryParse sets the id to 0 when the text is not a number; for example PP=abc
            // gives 0. That 0 is then used for every presenter and chart call below.
            if (context.Request.QueryString["PP"] != null)
            {
                //Id de PersonProcess
                int.TryParse(context.Request.QueryString["PP"].ToString(), out intPersonProcessID);
                
            }
            // Used only by the calls that take both ids: the cover and interpretation overloads
            // for types other than M and Int, the IPM fallback query, and GetChart.
            if (context.Request.QueryString["IDE"] != null)
            {
                //Id de Empresa o Persona
                int.TryParse(context.Request.QueryString["IDE"].ToString(), out intEvalueID);
           
            }

            if (context.Request.QueryString["section"] != null)
            {
                //Secciones
                _section = context.Request.QueryString["section"].ToString();
            }

            // Only the exact value "I" selects English. An empty, missing or any other value keeps
            // the Spanish choices everywhere this flag is tested: the culture, the date pattern,
            // and the language id 1 sent to GetPruebasPorAplicar.
            string _language = string.Empty;
            //Lenguaje
            if (context.Request.QueryString["lng"] != null)
            {

                _language = context.Request.QueryString["lng"].ToString();

            }



            #endregion

            #region Thread Asignacion de cultura
            // The culture name read back here, "en-US" or "es-MX", is what lang carries into the
            // presenter, chart and name lookups. The culture stays on the thread until it is reset
            // to es-MX just before export.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(_language.Equals("I") ? "en-US" : "es-MX", true);
            string lang = Thread.CurrentThread.CurrentUICulture.Name;

            DateTime date = DateTime.Now;
            // The cover date follows the same language flag. The fifth day of the third month
            // prints as 03/05/... for English and as 05/03/... otherwise. The text goes into the
            // IsEng column of both the generic and the Int cover rows.
            string _date = date.ToString(_language.Equals("I") ? "MM/dd/yyyy" : "dd/MM/yyyy", Thread.CurrentThread.CurrentUICulture);
           

            #endregion

            #region B - Rpt sections

            // One typed dataset is created per report section, before any data is read. The three
            // dsEvaluateInterpretations instances feed the requirements, company interpretations
            // and recommendations subreports. The three dsCourses instances feed personal courses,
            // programs and technical courses. A dataset that a report type does not use stays
            // empty and is simply not bound.
            dsPortada rptPortada = new dsPortada();
            dsGraficas dataGraficas = new dsGraficas();
            dsInterpretaciones rptInterpretacionesDescriptor = new dsInterpretaciones();
            dsEntrevista rptEntrevista = new dsEntrevista();
            dsEvaluateInterpretations _rptRequirements = new dsEvaluateInterpretations();
            dsEvaluateInterpretations _rptRequirementsCompany = new dsEvaluateInterpretations();
            dsEvaluateInterpretations _rptRequirementsRecomendation = new dsEvaluateInterpretations();
            dsCourses _rptCournsesPersonal = new dsCourses();
            dsCourses _rptCournsesProgram = new dsCourses();
            dsCourses _rptCoursesComplement = new dsCourses();

            #endregion

                #region Portada Logic

                // The company id is resolved first in the cover section because the competence,
                // interpretation and course queries later reuse it.
                CompanyId = rptPresenter.GetCompanyIdFromPersonProcess(intPersonProcessID);

                // Up to three language lines are prepared for the cover. count advances for every
                // row, including rows with an empty idioma, so a skipped row still uses up a slot.
                // For example, rows ("", A, B, C) leave slot 0 empty, fill slots 1 and 2 from A
                // and B, and drop C.
                DataTable idiomas = rptPresenter.GetIdiomasPersona(intPersonProcessID);
                string[] idiomasP = new string[3];
                int count = 0;
                foreach (DataRow row in idiomas.Rows)
                {
                    if (count < idiomasP.Length && !String.IsNullOrEmpty(row["idioma"].ToString()))
                    {
                        idiomasP[count] = row["idioma"].ToString();
                        // The suffix depends on two flags read by direct cast, so EsNativo and
                        // EsPorcentaje must be non-null booleans. Examples: native gives "A
                        // Nativo"; a percentage with valor 80 gives "A 80 %"; otherwise valor 450
                        // with Evaluacion E gives "A 450 pts. E". When both flags are set, native
                        // wins.
                        if ((bool)row["EsNativo"])
                            idiomasP[count] += " Nativo";
                        else if ((bool)row["EsPorcentaje"])
                            idiomasP[count] += " " + row["valor"].ToString() + " %";
                        else
                            idiomasP[count] += " " + row["valor"].ToString() + " pts. " + row["Evaluacion"].ToString();
                    }

                    count++;
                }

                // Classification catalog for the current culture. Both cover layouts use it to map
                // a stored classification name (nombre) to its display value (valor).
                Lista_Clasificacion[] catTipoIntegral= rptPresenter.GetClasification(lang);

              
                // Method to get any data
                List<PersonInfoReport> lstGeneralInfoPersonReport = new List<PersonInfoReport>();
                
                // M and Int covers are fetched by person process alone. Every other type uses the
                // overload that also takes the evaluated-entity id and an empty string argument.
                if (strReportType == (ReportsType.M).ToString() || strReportType == (ReportsType.Int).ToString())
                //Acciones para definir parametros para obtener la portada herencia de Integral
                    lstGeneralInfoPersonReport = rptPresenter.GetPortada(intPersonProcessID, strReportType, lang);
                else
                    lstGeneralInfoPersonReport = rptPresenter.GetPortada(intEvalueID, intPersonProcessID, strReportType, string.Empty, lang);
                
                // Each cover record becomes one row in exactly one of three tables, chosen by
                // report type: dtPortadaIPM for IPM, dtPortadaIntegral for Int, and dtPortada for
                // the rest. Only the Int branch writes personaName, bEstructurado and intLevelOrg,
                // which later stages read after the loop. With several Int records, the last one
                // wins.
                foreach (PersonInfoReport row in lstGeneralInfoPersonReport)
                {
                    // Reset for each record so that test names from one record are not carried
                    // into the next record's list.
                    string nombrepruebas = string.Empty;

                    if (strReportType == (ReportsType.IPM).ToString())
                    {
                        dsPortada.dtPortadaIPMRow rowPortadaIPM = rptPortada.dtPortadaIPM.NewdtPortadaIPMRow();
                        rowPortadaIPM.nombre_persona = row.nombre_persona.ToString();
                        rowPortadaIPM.sexo = row.sexo.ToString();
                        rowPortadaIPM.edad = row.edad.ToString();
                        rowPortadaIPM.institucion = row.institucion;
                        rowPortadaIPM.escolaridad = row.escolaridad;
                        rowPortadaIPM.carrera = row.carrera;
                        rowPortadaIPM.ultima_empresa = row.ultima_empresa;
                        rowPortadaIPM.ultimo_puesto = row.ultimo_puesto;

                        rowPortadaIPM.fecha_contestado = row.fecha_contestado;

                        rowPortadaIPM.nombre_estudio = row.nombre_estudio;
                        rowPortadaIPM.puesto = row.puesto;
                        rowPortadaIPM.empresa = row.empresa_aplica;
                        rowPortadaIPM.fotografia = row.fotografia == null ? null : row.fotografia;
                        // The company logo is resized through ResizeImage.ResizeCenter to 286 by
                        // 90. A null logo is passed in as null. The same call appears in all three
                        // cover layouts.
                        rowPortadaIPM.logo_empresa = ResizeImage.ResizeCenter((row.logo == null ? null : row.logo), 286, 90);

                        // Empty or unfilled language slots become "" so the report receives an
                        // empty string rather than null in idioma1 to idioma3.
                        rowPortadaIPM.idioma1 = String.IsNullOrEmpty(idiomasP[0]) ? "" : idiomasP[0];
                        rowPortadaIPM.idioma2 = String.IsNullOrEmpty(idiomasP[1]) ? "" : idiomasP[1];
                        rowPortadaIPM.idioma3 = String.IsNullOrEmpty(idiomasP[2]) ? "" : idiomasP[2];

                        // EB, ES and EC are parsed as short, so each must print as a whole number
                        // between -32768 and 32767. A value such as "3.5" or an empty string
                        // throws FormatException, which aborts the whole request.
                        rowPortadaIPM.eb = short.Parse(row.EB.ToString());
                        rowPortadaIPM.es = short.Parse(row.ES.ToString());
                        rowPortadaIPM.ec = short.Parse(row.EC.ToString());
                        rowPortadaIPM.invalidas = row.invalidas.ToString();

                        // Test codes are comma-separated, and each is turned into a localized name
                        // and joined with ", ". For example, codes "A,B" build "NameA, NameB, ",
                        // and the last two characters are then cut. An empty code list still
                        // yields one lookup for "", so the string always has the two characters to
                        // cut.
                        foreach (string txt in row.pruebas.ToString().Split(','))
                            nombrepruebas += UIUtils.GetTestNameByCode(txt, lang) + ", ";

                        if (nombrepruebas.Length > 0)
                            nombrepruebas = nombrepruebas.Substring(0, nombrepruebas.Length - 2);

                        rowPortadaIPM.pruebas = nombrepruebas;

                        // Same join-and-trim pattern for the healthy basic variables, using
                        // GetVariableNameByCode, which receives no language argument.
                        string basicas_saludables = row.BasicasSaludables.ToString();
                        string basicasSaludables = "";
                        foreach (string txt in basicas_saludables.Split(','))
                            basicasSaludables += UIUtils.GetVariableNameByCode(txt) + ", ";

                        if (basicasSaludables.Length > 0)
                            basicasSaludables = basicasSaludables.Substring(0, basicasSaludables.Length - 2);

                        rowPortadaIPM.basicas_saludables = basicasSaludables;

                        rowPortadaIPM.FK = row.F_K;
                        rowPortadaIPM.afectacion = row.Afectacion;
                        rowPortadaIPM.tiempo = row.Tiempo;
                        rowPortadaIPM.leyenda_tiempo = row.LeyendaTiempo.ToString();
                        rowPortadaIPM.interpretacion_tiempo = row.InterpretacionTiempo.ToString();

                        rptPortada.dtPortadaIPM.AdddtPortadaIPMRow(rowPortadaIPM);


                    }
                    else if(strReportType == (ReportsType.Int).ToString()){ 

                        // On the Int cover, notas starts empty and is built by the descriptor and
                        // solidity block below. IsEng carries the formatted date rather than a
                        // flag.
                        dsPortada.dtPortadaIntegralRow rowPortadaIntegral = rptPortada.dtPortadaIntegral.NewdtPortadaIntegralRow();
                        rowPortadaIntegral.notas = string.Empty;
                        rowPortadaIntegral.IsEng = _date;

                        personaName = row.nombre_persona;

                        rowPortadaIntegral.nombre_persona = personaName;
                        rowPortadaIntegral.sexo = row.sexo;
                        rowPortadaIntegral.edad = row.edad;
                        rowPortadaIntegral.institucion = row.institucion;
                        rowPortadaIntegral.escolaridad = row.escolaridad;
                        rowPortadaIntegral.carrera = row.carrera;
                        rowPortadaIntegral.ultima_empresa = row.ultima_empresa;
                        rowPortadaIntegral.ultimo_puesto = row.ultimo_puesto;
                        rowPortadaIntegral.fecha_aplicacion = row.fecha_aplicacion;
                        rowPortadaIntegral.puesto = row.puesto;
                        
                        rowPortadaIntegral.empresa = row.empresa_aplica;
                        rowPortadaIntegral.fotografia = row.fotografia == null ? null : row.fotografia;
                        rowPortadaIntegral.logo_empresa = ResizeImage.ResizeCenter((row.logo == null ? null : row.logo), 286, 90);

                        rowPortadaIntegral.idioma1 = String.IsNullOrEmpty(idiomasP[0]) ? "" : idiomasP[0];
                        rowPortadaIntegral.idioma2 = String.IsNullOrEmpty(idiomasP[1]) ? "" : idiomasP[1];
                        rowPortadaIntegral.idioma3 = String.IsNullOrEmpty(idiomasP[2]) ? "" : idiomasP[2];

                        //Performances y Clasification Logic
                        rowPortadaIntegral.rendimiento = String.IsNullOrEmpty(row.rendimiento.ToString()) ? DORBETRA.Elrerio.Language.LngElrerioHelper.ND : row.rendimiento.ToString();
                        // Empty performance values show the localized not-available text instead
                        // of a blank. The overall and the basic performance values are handled the
                        // same way.
                        rowPortadaIntegral.rendimientoBasico = string.IsNullOrEmpty(row.rendimiento_basico.ToString()) ? DORBETRA.Elrerio.Language.LngElrerioHelper.ND : row.rendimiento_basico.ToString();

                        // When present, show_rendimiento_basico must print as "True" or "False" in
                        // any letter case, or bool.Parse throws FormatException. An empty value
                        // means false.
                        rowPortadaIntegral.showRendimientoBasico = !string.IsNullOrEmpty(row.show_rendimiento_basico.ToString()) ? bool.Parse(row.show_rendimiento_basico.ToString()) : false;

                        // On this cover a null excedente shows the not-available text, whereas the
                        // generic cover below turns a missing excess into "0".
                        rowPortadaIntegral.excedente = row.excedente == null ? DORBETRA.Elrerio.Language.LngElrerioHelper.ND : row.excedente.ToString();
                        // A non-empty classification name is looked up in the catalog. No match
                        // gives null. More than one catalog entry with the same name makes
                        // SingleOrDefault throw InvalidOperationException.
                        rowPortadaIntegral.clasificacion = String.IsNullOrEmpty(row.clasificacion.ToString()) ? DORBETRA.Elrerio.Language.LngElrerioHelper.ND : catTipoIntegral.Where(p => p.nombre ==row.clasificacion.ToString()).Select(p => p.valor).SingleOrDefault();

                        // rgb is read as a six-hex-digit string with two digits per channel; for
                        // example "1A2B3C" gives R=26, G=43, B=60. A shorter string throws
                        // ArgumentOutOfRangeException, and a non-hex digit throws FormatException.
                        // When rgb is null, R, G and B are left unset.
                        if(row.rgb!=null){
                            rowPortadaIntegral.R = Convert.ToInt32(row.rgb.ToString().Substring(0, 2), 16);
                            rowPortadaIntegral.G = Convert.ToInt32(row.rgb.ToString().Substring(2, 2), 16);
                            rowPortadaIntegral.B = Convert.ToInt32(row.rgb.ToString().Substring(4, 2), 16);
                        }

                            // A non-empty color code is turned into display text by the
                            // presenter's ColorString. An empty code shows the not-available text.
                            rowPortadaIntegral.color = String.IsNullOrEmpty(row.color.ToString()) ? DORBETRA.Elrerio.Language.LngElrerioHelper.ND : rptPresenter.ColorString(row.color.ToString());
                        // -1 marks a missing average and shows the not-available text. The hired
                        // average is parsed as decimal and rounded to two places: 78.456 becomes
                        // 78.46, and a tie such as 78.445 rounds to the even 78.44. The vacancy
                        // average is shown exactly as stored.
                        rowPortadaIntegral.promedioContratado = (row.promedioContratado != null && row.promedioContratado.ToString() != "-1" ? decimal.Round(decimal.Parse(row.promedioContratado.ToString()),2).ToString() : DORBETRA.Elrerio.Language.LngElrerioHelper.ND);
                        rowPortadaIntegral.promedioVacante = (row.promedioVacante != null && row.promedioVacante.ToString() != "-1" ? row.promedioVacante.ToString() : DORBETRA.Elrerio.Language.LngElrerioHelper.ND);

                        foreach (string txt in row.pruebas.ToString().Split(','))
                            nombrepruebas += UIUtils.GetTestNameByCode(txt, lang) + ", ";

                        if (nombrepruebas.Length > 0)
                            nombrepruebas = nombrepruebas.Substring(0, nombrepruebas.Length - 2);

                        string leyendaCPI = String.Empty;
                        // The short CPI message is used as two parts split on '|'. The first part
                        // is appended to the list of pending tests, and the second part is
                        // appended after the suggestion sentence. A non-empty message without '|'
                        // makes the [1] read throw IndexOutOfRangeException in the branch that
                        // uses it.
                        leyendaCPI = rptPresenter.GetMessageCPICorto(intPersonProcessID);

                        rowPortadaIntegral.pruebas = nombrepruebas;

                       

                        #region Nota de Descriptor y Solidez
                        {

                            // Pending tests for this person process, requested with language id 2
                            // for English and 1 otherwise.
                            DataTable resultado = rptPresenter.GetPruebasPorAplicar(intPersonProcessID, _language == "I" ? 2 : 1);

                            // When the solidity record is not saved, notas begins with the
                            // no-valid-elements message. The steps below append to it, except one
                            // path that replaces it.
                            if (!rptPresenter.isSolidPersonProcessSaved(intPersonProcessID))
                                rowPortadaIntegral.notas = DORBETRA.Elrerio.Language.LngElrerioHelper.PsycometricDontHaveValidElements;

                            if (resultado.Rows.Count > 0)
                            {
                                string pruebas = string.Empty;

                                // Each pending test other than "COMP" is appended as "name ,";
                                // tests T1 and T2 give "T1 ,T2 ,". The CPI first part, if any,
                                // follows. One trailing character is then removed, so without CPI
                                // the result is "T1 ,T2 ".
                                foreach (DataRow dr in resultado.Rows)
                                {
                                    if (dr["descripcion"].ToString() != "COMP")
                                    {
                                        string txt_prueba_aplicar = dr["descripcion"].ToString();
                                        pruebas += txt_prueba_aplicar + " ,";
                                    }
                                }

                                if (leyendaCPI.Length > 0)
                                    pruebas += leyendaCPI.Split('|')[0];

                                if (pruebas.Length > 0)
                                {
                                    pruebas = pruebas.Substring(0, pruebas.Length - 1);
                                }
                                // The suggestion sentence and the list are added unless the
                                // trimmed list is exactly one space. They are appended after any
                                // solidity message, not in place of it. The CPI second part
                                // follows only when a CPI message exists.
                                if (pruebas != " ")
                                {
                                    rowPortadaIntegral.notas = rowPortadaIntegral.notas + DORBETRA.Elrerio.Language.LngElrerioHelper.SuggestApplyNotAnsw + " " + pruebas;

                                    if (leyendaCPI.Length > 0)
                                        rowPortadaIntegral.notas += leyendaCPI.Split('|')[1];
                                }
                            }
                            else
                            {
                                // With no pending tests, a non-empty CPI first part replaces notas
                                // entirely with the suggestion sentence, which drops any solidity
                                // message set above. An empty first part instead appends the
                                // incomplete-CPI message.
                                if(leyendaCPI.Length > 0){
                                    if (leyendaCPI.Split('|')[0].Length > 0)
                                        rowPortadaIntegral.notas = DORBETRA.Elrerio.Language.LngElrerioHelper.SuggestApplyNotAnsw + " " + leyendaCPI.Split('|')[0];
                                    else
                                        rowPortadaIntegral.notas += DORBETRA.Elrerio.Language.LngElrerioHelper.CPIncompleteErr;
                                    
                                }
                            }
                        }
                        #endregion

                        // The row also carries the report code and the event flag from the cover
                        // record, alongside the note text.
                        rowPortadaIntegral.tipoReporte = strReportType;


                        rowPortadaIntegral.bEvento = row.bit_evento;

                        //2-Estructurado
                        bEstructurado = row.showStructured;
                        // The structured flag is written both to the row and to the local
                        // variable. The Int report branch later reads the local.
                        rowPortadaIntegral.bEstructurado = bEstructurado;
                        rowPortadaIntegral.bAdmonTalento = bAdmonCursos;

                        // A missing organizational level becomes 0 before it is passed to
                        // GetEvaluateInterpretations.
                        intLevelOrg = row.id_nivel_organizacional.HasValue ? row.id_nivel_organizacional.Value : 0;



                        //<!-- TAG Language - Translate -->
                        #region Translate
                        rowPortadaIntegral.Of = DORBETRA.Elrerio.Language.LngElrerioHelper.Of;
                        // Caption columns are filled one by one from LngElrerioHelper. The Int
                        // cover therefore carries its labels as data next to the person's values.
                        rowPortadaIntegral.BasicPerformance = DORBETRA.Elrerio.Language.LngElrerioHelper.Basic;
                        rowPortadaIntegral.Blue = DORBETRA.Elrerio.Language.LngElrerioHelper.Blue;
                        rowPortadaIntegral.Clasification = DORBETRA.Elrerio.Language.LngElrerioHelper.Clasification;
                        rowPortadaIntegral.ColorTitle = DORBETRA.Elrerio.Language.LngElrerioHelper.Color;
                        rowPortadaIntegral.CompiDateApp = DORBETRA.Elrerio.Language.LngElrerioHelper.CompiDateApp;
                        rowPortadaIntegral.CompiTitle = DORBETRA.Elrerio.Language.LngElrerioHelper.CompiTitle;
                        rowPortadaIntegral.Courses = DORBETRA.Elrerio.Language.LngElrerioHelper.Courses;
                        rowPortadaIntegral.CourseSuggest = DORBETRA.Elrerio.Language.LngElrerioHelper.CourseSuggest;
                        rowPortadaIntegral.CoursesUp = DORBETRA.Elrerio.Language.LngElrerioHelper.CoursesUp;
                        rowPortadaIntegral.DevelopCompetencesTips = DORBETRA.Elrerio.Language.LngElrerioHelper.DevelopCompetencesTips;
                        rowPortadaIntegral.Excedent = DORBETRA.Elrerio.Language.LngElrerioHelper.Excedent;
                        rowPortadaIntegral.Female = DORBETRA.Elrerio.Language.LngElrerioHelper.Female;
                        rowPortadaIntegral.Green = DORBETRA.Elrerio.Language.LngElrerioHelper.Green;
                        rowPortadaIntegral.GroupResults = DORBETRA.Elrerio.Language.LngElrerioHelper.GroupResults;
                        rowPortadaIntegral.Of = DORBETRA.Elrerio.Language.LngElrerioHelper.Of;
                        rowPortadaIntegral.IndividualResults = DORBETRA.Elrerio.Language.LngElrerioHelper.IndividualResults;
                        rowPortadaIntegral.INF = DORBETRA.Elrerio.Language.LngElrerioHelper.INF;
                        rowPortadaIntegral.IntegralPerformance = DORBETRA.Elrerio.Language.LngElrerioHelper.IntegralPerformance;
                        rowPortadaIntegral.ITM = DORBETRA.Elrerio.Language.LngElrerioHelper.ITM;
                        rowPortadaIntegral.Male = DORBETRA.Elrerio.Language.LngElrerioHelper.Male;
                        rowPortadaIntegral.Name = DORBETRA.Elrerio.Language.LngElrerioHelper.Name;
                        rowPortadaIntegral.NoData = DORBETRA.Elrerio.Language.LngElrerioHelper.ND;
                        rowPortadaIntegral.Persons = DORBETRA.Elrerio.Language.LngElrerioHelper.Persons;
                        rowPortadaIntegral.PositionRequirements = DORBETRA.Elrerio.Language.LngElrerioHelper.PositionRequirements;
                        rowPortadaIntegral.Profile = DORBETRA.Elrerio.Language.LngElrerioHelper.Profile;
                        rowPortadaIntegral.ProfileRequirement = DORBETRA.Elrerio.Language.LngElrerioHelper.ProfileRequirement;
                        rowPortadaIntegral.ProfileRequires = DORBETRA.Elrerio.Language.LngElrerioHelper.PositionRequires;
                        rowPortadaIntegral.Programs = DORBETRA.Elrerio.Language.LngElrerioHelper.Programs;
                        rowPortadaIntegral.ProgramsSuggest = DORBETRA.Elrerio.Language.LngElrerioHelper.ProgramsSuggest;
                        rowPortadaIntegral.ProgramsUp = DORBETRA.Elrerio.Language.LngElrerioHelper.ProgramsUp;
                        rowPortadaIntegral.Red = DORBETRA.Elrerio.Language.LngElrerioHelper.Red;
                        rowPortadaIntegral.ResultsUpper = DORBETRA.Elrerio.Language.LngElrerioHelper.ResultsUpper;
                        rowPortadaIntegral.RowError = DORBETRA.Elrerio.Language.LngElrerioHelper.RowError;
                        rowPortadaIntegral.STM = DORBETRA.Elrerio.Language.LngElrerioHelper.STM;
                        rowPortadaIntegral.SUP = DORBETRA.Elrerio.Language.LngElrerioHelper.SUP;
                        rowPortadaIntegral.Tests = DORBETRA.Elrerio.Language.LngElrerioHelper.Tests;
                        rowPortadaIntegral.TM = DORBETRA.Elrerio.Language.LngElrerioHelper.TM;
                        rowPortadaIntegral.Total = DORBETRA.Elrerio.Language.LngElrerioHelper.Total;
                        rowPortadaIntegral.TotalShow = DORBETRA.Elrerio.Language.LngElrerioHelper.TotalShow;
                        rowPortadaIntegral.TrainingTools = DORBETRA.Elrerio.Language.LngElrerioHelper.TrainingTools;
                        rowPortadaIntegral.Yellow = DORBETRA.Elrerio.Language.LngElrerioHelper.Yellow;
                        #endregion

                        // The row is added only after the notes, flags and captions are complete,
                        // because the typed row is added to dtPortadaIntegral as it stands.
                        rptPortada.dtPortadaIntegral.AdddtPortadaIntegralRow(rowPortadaIntegral);

                    }
                    else
                    {
                        // Generic cover used for every type other than IPM and Int, for example
                        // Comp, Lifo, K, Wis, PPV, CP, Wun and M. Type-specific columns are filled
                        // further down.
                        dsPortada.dtPortadaRow rowPortada = rptPortada.dtPortada.NewdtPortadaRow();

              
                        //<!-- TAG Language - Translate -->
                        #region Translate
                        rowPortada.IsEng = _date;

                        rowPortada.Of = DORBETRA.Elrerio.Language.LngElrerioHelper.Of;

                        // Stores the raw language flag as received ("I" or anything else), in
                        // addition to the formatted date in IsEng.
                        rowPortada.language = _language;

                        rowPortada.Indicators = DORBETRA.Elrerio.Language.LngElrerioHelper.Indicators;
                        rowPortada.Efficiency = DORBETRA.Elrerio.Language.LngElrerioHelper.Efficiency;
                        rowPortada.Performance = DORBETRA.Elrerio.Language.LngElrerioHelper.Performance;
                        rowPortada.Exceed = DORBETRA.Elrerio.Language.LngElrerioHelper.Exceed;
                        rowPortada.Percent = DORBETRA.Elrerio.Language.LngElrerioHelper.Percent;
                        rowPortada.Centil = DORBETRA.Elrerio.Language.LngElrerioHelper.Centil;
                        rowPortada.Clasification = DORBETRA.Elrerio.Language.LngElrerioHelper.Clasif;
                        rowPortada.PsycometricTools = DORBETRA.Elrerio.Language.LngElrerioHelper.PsycometricTools;
                        rowPortada.AppDate = DORBETRA.Elrerio.Language.LngElrerioHelper.AppDate;
                        rowPortada.Tests = DORBETRA.Elrerio.Language.LngElrerioHelper.Tests;
                        rowPortada.IQ = DORBETRA.Elrerio.Language.LngElrerioHelper.IQ;
                        rowPortada.Of = DORBETRA.Elrerio.Language.LngElrerioHelper.Of;
                        rowPortada.Agressiveness = DORBETRA.Elrerio.Language.LngElrerioHelper.Agressiveness;
                        rowPortada.Receptivity = DORBETRA.Elrerio.Language.LngElrerioHelper.Receptivity;
                        rowPortada.Hits = DORBETRA.Elrerio.Language.LngElrerioHelper.Hits;
                        rowPortada.Errors = DORBETRA.Elrerio.Language.LngElrerioHelper.Errors;
                        rowPortada.Adjustment = DORBETRA.Elrerio.Language.LngElrerioHelper.Adjustement;
                        rowPortada.Performance = DORBETRA.Elrerio.Language.LngElrerioHelper.Performance;
                        rowPortada.Efficiency = DORBETRA.Elrerio.Language.LngElrerioHelper.Efficiency;
                        #endregion

                        rowPortada.nombre_persona = row.nombre_persona.ToString();
                        rowPortada.sexo = row.sexo;
                        rowPortada.edad = row.edad;
                        rowPortada.institucion = row.institucion;
                        rowPortada.escolaridad = row.escolaridad;
                        rowPortada.carrera = row.carrera;
                        rowPortada.ultima_empresa = row.ultima_empresa;
                        rowPortada.ultimo_puesto = row.ultimo_puesto;
                       
                        rowPortada.fecha_contestado = row.fecha_contestado;
                        
                        rowPortada.nombre_estudio = row.nombre_estudio;
                        rowPortada.puesto = row.puesto;
                        rowPortada.empresa = row.empresa_aplica;
                        rowPortada.fotografia = row.fotografia == null ? null : row.fotografia;
                        rowPortada.logo_empresa = ResizeImage.ResizeCenter((row.logo == null ? null : row.logo), 286, 90);

                        rowPortada.idioma1 = String.IsNullOrEmpty(idiomasP[0]) ? "" : idiomasP[0];
                        rowPortada.idioma2 = String.IsNullOrEmpty(idiomasP[1]) ? "" : idiomasP[1];
                        rowPortada.idioma3 = String.IsNullOrEmpty(idiomasP[2]) ? "" : idiomasP[2];

                        rowPortada.codigoReporte = strReportType;

                        // Here only null counts as missing for rendimiento; an empty string is
                        // shown as empty.
                        rowPortada.rendimiento = row.rendimiento == null ? DORBETRA.Elrerio.Language.LngElrerioHelper.ND : row.rendimiento.ToString();

                        // Excess becomes "0" when it is null, empty, or already equal to the
                        // localized not-available text. Any other value is shown as stored.
                        rowPortada.excedente = ((row.excedente == null) || (row.excedente.ToString() == DORBETRA.Elrerio.Language.LngElrerioHelper.ND) || (row.excedente == string.Empty)) ? "0" : row.excedente.ToString();

                        // Color and classification treat null, empty, the localized not-available
                        // text and the literal "N.D" as missing. Otherwise, color goes through
                        // ColorString and classification through the catalog lookup, which returns
                        // null when there is no match and throws when more than one entry matches.
                        rowPortada.color = (row.color == null || row.color == DORBETRA.Elrerio.Language.LngElrerioHelper.ND || row.color == "N.D" || row.color == string.Empty) ? DORBETRA.Elrerio.Language.LngElrerioHelper.ND : rptPresenter.ColorString(row.color.ToString());
                       
                        rowPortada.clasificacion = (row.clasificacion == null || row.clasificacion == DORBETRA.Elrerio.Language.LngElrerioHelper.ND || row.clasificacion == "N.D" || row.clasificacion == string.Empty) ? DORBETRA.Elrerio.Language.LngElrerioHelper.ND : catTipoIntegral.Where(p=>p.nombre==row.clasificacion.ToString()).Select(p => p.valor).SingleOrDefault();
                       
                        // Type-specific overrides run after the common mapping. CP keeps the raw
                        // stored classification instead of the catalog value, and Wun replaces the
                        // efficiency caption with the performance caption.
                        if (strReportType == (ReportsType.CP).ToString())                            
                            rowPortada.clasificacion = (row.clasificacion == null) ? DORBETRA.Elrerio.Language.LngElrerioHelper.ND : row.clasificacion;
                        else if (strReportType == (ReportsType.Wun).ToString())
                            rowPortada.Efficiency = DORBETRA.Elrerio.Language.LngElrerioHelper.Performance;

                        if(row.rgb!=null){
                            rowPortada.R = Convert.ToInt32(row.rgb.ToString().Substring(0, 2), 16);
                            rowPortada.G = Convert.ToInt32(row.rgb.ToString().Substring(2, 2), 16);
                            rowPortada.B = Convert.ToInt32(row.rgb.ToString().Substring(4, 2), 16);
                        }

                        // Aggressiveness and receptivity are set only for PPV, and hits,
                        // adjustment and errors only for Wun. For any other type these columns are
                        // never assigned on the row.
                        if (strReportType == (ReportsType.PPV).ToString())
                        {
                            rowPortada.agresividad = row.agresividad == null ? DORBETRA.Elrerio.Language.LngElrerioHelper.ND : row.agresividad.ToString();
                            rowPortada.receptividad = row.receptividad == null ? DORBETRA.Elrerio.Language.LngElrerioHelper.ND : row.receptividad.ToString();
                        }
                        if (strReportType == (ReportsType.Wun).ToString())
                        {
                            rowPortada.aciertos = row.aciertos == null ? DORBETRA.Elrerio.Language.LngElrerioHelper.ND : row.aciertos.ToString();
                            rowPortada.ajuste = row.ajuste == null ? DORBETRA.Elrerio.Language.LngElrerioHelper.ND : row.ajuste.ToString();
                            rowPortada.errores = row.errores == null ? DORBETRA.Elrerio.Language.LngElrerioHelper.ND : row.errores.ToString();
                        }
                        // Every generic type except M gets IQ, efficiency and the localized test
                        // list. eficiencia is converted with ToString() without a null check,
                        // unlike CI.
                        if (strReportType != (ReportsType.M).ToString())
                        {
                            rowPortada.CI = row.CI == null ? DORBETRA.Elrerio.Language.LngElrerioHelper.ND : row.CI.ToString();
                            rowPortada.eficiencia = row.eficiencia.ToString();

                            foreach (var txt in row.pruebas.ToString().Split(','))
                                nombrepruebas += UIUtils.GetTestNameByCode(txt, lang) + ", ";

                            if (nombrepruebas.Length > 0)
                                nombrepruebas = nombrepruebas.Substring(0, nombrepruebas.Length - 2);

                            rowPortada.pruebas = nombrepruebas;
                        }

                        rowPortada.Of = DORBETRA.Elrerio.Language.LngElrerioHelper.Of;
                        rowPortada.Interpretation = DORBETRA.Elrerio.Language.LngElrerioHelper.Interpretation;

                        rptPortada.dtPortada.AdddtPortadaRow(rowPortada);

                    }



                }

                #region Flags de reporte entregado vs  Flags reporte generado

                // Section codes may be separated by commas or pipes, and each code present hides
                // its section. For example, "POR,GRA|CUR" sets portada, grafica and cursos to
                // false and the rest to true. Matching is exact, so CUR does not hide CURT. An
                // empty value splits into one empty entry and leaves every section visible.
                string[] flagsVisibles = _section.Split(',', '|');

                // Exactly one Secciones row is added, after the cover loop and for every report
                // type. It is stored in the cover dataset, which is bound to the main report.
                dsPortada.SeccionesRow rowSecciones = rptPortada.Secciones.NewSeccionesRow();
                rowSecciones.portada = !flagsVisibles.Contains("POR");
                rowSecciones.grafica = !flagsVisibles.Contains("GRA");
                rowSecciones.interpretacionPerfil = !flagsVisibles.Contains("IDP");
                rowSecciones.interpretacionPersona = !flagsVisibles.Contains("IDLP");
                rowSecciones.acciones = !flagsVisibles.Contains("ACC");
                rowSecciones.cursos = !flagsVisibles.Contains("CUR");
                rowSecciones.cursosTecnicos = !flagsVisibles.Contains("CURT");

                rptPortada.Secciones.AddSeccionesRow(rowSecciones);

                #endregion

                #endregion

                #region Graphycs Logic

                GraphicDesign graphLogic = new GraphicDesign();
                // GetChart returns chart images as byte arrays. Indexes 0, 1 and 2 are read, so a
                // result with fewer than three entries throws IndexOutOfRangeException. One row
                // holds all three images, and IPM binds this dataset to three separate chart
                // subreports.
                byte[][] chartImages = graphLogic.GetChart(intPersonProcessID, intEvalueID, strReportType, KEYCODE, lang);

                dsGraficas.dtGraficasRow rowGraficas = dataGraficas.dtGraficas.NewdtGraficasRow();

                rowGraficas.grafica1 = chartImages[0];
                rowGraficas.grafica2 = chartImages[1];
                rowGraficas.grafica3 = chartImages[2];

                // Chart captions for every chart layout are written to the same row. Each
                // subreport bound to dataGraficas picks the columns it needs.
                rowGraficas.Domain = DORBETRA.Elrerio.Language.LngElrerioHelper.Domain;
                rowGraficas.Influence = DORBETRA.Elrerio.Language.LngElrerioHelper.Influence;
                rowGraficas.Stability = DORBETRA.Elrerio.Language.LngElrerioHelper.Stability;
                rowGraficas.Compliance = DORBETRA.Elrerio.Language.LngElrerioHelper.Compliance; 
                rowGraficas.Date = DORBETRA.Elrerio.Language.LngElrerioHelper.Date;
                rowGraficas.Weight = DORBETRA.Elrerio.Language.LngElrerioHelper.Weight;
                rowGraficas.Clasification = DORBETRA.Elrerio.Language.LngElrerioHelper.ClasificationCol;

                rowGraficas.Agressiveness = DORBETRA.Elrerio.Language.LngElrerioHelper.Agressiveness;
                rowGraficas.Receptivity = DORBETRA.Elrerio.Language.LngElrerioHelper.Receptivity;
                rowGraficas.Hits = DORBETRA.Elrerio.Language.LngElrerioHelper.Hits;
                rowGraficas.Errors = DORBETRA.Elrerio.Language.LngElrerioHelper.Errors;
                rowGraficas.Adjustement = DORBETRA.Elrerio.Language.LngElrerioHelper.Adjustement;
                rowGraficas.CleaverBehavior = DORBETRA.Elrerio.Language.LngElrerioHelper.CleaverBehavior;
                rowGraficas.Performance = DORBETRA.Elrerio.Language.LngElrerioHelper.Performance;
                rowGraficas.LifoBehavior = DORBETRA.Elrerio.Language.LngElrerioHelper.LifoBehavior;
                rowGraficas.WonIntelligence = DORBETRA.Elrerio.Language.LngElrerioHelper.WonIntelligence;
                rowGraficas.Efficiency = DORBETRA.Elrerio.Language.LngElrerioHelper.Efficiency;

                dataGraficas.dtGraficas.AdddtGraficasRow(rowGraficas);

                #endregion

                #region Interpretations Logic

                // Interpretation texts follow the same split as the cover: M and Int use the
                // person-process-only overload, and the rest also pass the evaluated-entity id.
                List<Interpretations> rptInt = new List<Interpretations>();

                if (strReportType == (ReportsType.M).ToString() || strReportType == (ReportsType.Int).ToString())
                    rptInt = rptPresenter.GetIntepretaciones(intPersonProcessID, strReportType, lang);
                else
                    rptInt = rptPresenter.GetIntepretaciones(intEvalueID, intPersonProcessID, strReportType, lang);


                // Separate dataset used only by the IPM healthy-variables subreport. It receives
                // rows only through the fallback below.
                dsInterpretaciones rowInterpretacion = new dsInterpretaciones();

                bool showExceptIPM = false;

                // When IPM returns no interpretations, the "IPM_Saludables" set is loaded instead,
                // and showExceptIPM routes its rows to rowInterpretacion. The dysfunctional
                // subreport then gets no rows and the healthy one is filled. When IPM returns
                // rows, they go to the descriptor dataset and rowInterpretacion stays empty.
                if (strReportType == (ReportsType.IPM).ToString() && rptInt.Count() == 0)
                {
                    rptInt = rptPresenter.GetIntepretaciones(intEvalueID, intPersonProcessID, "IPM_Saludables", lang);
                    showExceptIPM = true;
                }

                #region Carga de etiquetas en ds

                // Wis merges all category-1 texts into one lead sentence. For example, texts A and
                // B give ValuesPrevail + " A, B " + CouldAfirmThat + " ". That row is added first,
                // and rows of every other category follow in their original order. With no
                // category-1 rows, no lead sentence is added.
                if (strReportType == (ReportsType.Wis).ToString())
                {
                    string activos = "";

                    foreach (Interpretations row in rptInt)
                    {
                        if (row.categoria == 1)
                            activos = activos + row.texto.ToString() + ", ";
                    }

                    if (activos.Length > 0)
                    {
                        activos = activos.Substring(0, activos.Length - 2);

                        dsInterpretaciones.dtInterpretacionesRow rowint = rptInterpretacionesDescriptor.dtInterpretaciones.NewdtInterpretacionesRow();

                        rowint.categoria = 1;
                        rowint.texto = DORBETRA.Elrerio.Language.LngElrerioHelper.ValuesPrevail + " " + activos + " " + DORBETRA.Elrerio.Language.LngElrerioHelper.CouldAfirmThat + " ";

                        rowint.codigoReporte = strReportType;
                        // Every interpretation row repeats the full caption set. The upper-case
                        // variants are derived with ToUpper rather than read as separate strings.
                        rowint.IntellectualCapacity = DORBETRA.Elrerio.Language.LngElrerioHelper.IntellectualCapacity;
                        rowint.IntellectualCapacityUpper = DORBETRA.Elrerio.Language.LngElrerioHelper.IntellectualCapacity.ToUpper();
                        rowint.IntellectualHability = DORBETRA.Elrerio.Language.LngElrerioHelper.IntellectualHability;
                        rowint.IntellectualHabilityUpper = DORBETRA.Elrerio.Language.LngElrerioHelper.IntellectualHability.ToUpper();
                        rowint.GreaterAreas = DORBETRA.Elrerio.Language.LngElrerioHelper.GreaterAreas;
                        rowint.LessAreas = DORBETRA.Elrerio.Language.LngElrerioHelper.LessAreas;
                        rowint.SalesDisposition = DORBETRA.Elrerio.Language.LngElrerioHelper.SalesDisposition;
                        rowint.ProfileRequirements = DORBETRA.Elrerio.Language.LngElrerioHelper.ProfileRequirement;
                        rowint.OutstandingSkills = DORBETRA.Elrerio.Language.LngElrerioHelper.OutstandingSkills;
                        rowint.SuitableSkills = DORBETRA.Elrerio.Language.LngElrerioHelper.SuitableSkills;
                        rowint.DevelopSkills = DORBETRA.Elrerio.Language.LngElrerioHelper.DevelopSkills;
                        rowint.PrevailValues = DORBETRA.Elrerio.Language.LngElrerioHelper.PrevailValues;
                        rowint.AverageValues = DORBETRA.Elrerio.Language.LngElrerioHelper.AverageValues;
                        rowint.AverageAreas = DORBETRA.Elrerio.Language.LngElrerioHelper.AverageAreas;
                        rowint.Discrepancy = DORBETRA.Elrerio.Language.LngElrerioHelper.Discrepancy;
                        rowint.LessPredominantValues = DORBETRA.Elrerio.Language.LngElrerioHelper.LessPredominantValues;
                        rowint.ResultsUpper = DORBETRA.Elrerio.Language.LngElrerioHelper.ResultsUpper;
                        rowint.ProfileRequisits = DORBETRA.Elrerio.Language.LngElrerioHelper.ProfileRequisits;
                        rowint.UnderPressAreas = DORBETRA.Elrerio.Language.LngElrerioHelper.UnderPressAreas;
                        rowint.InternalMotivation = DORBETRA.Elrerio.Language.LngElrerioHelper.InternalMotivation;
                        rowint.Recommendations = DORBETRA.Elrerio.Language.LngElrerioHelper.Recommendations;
                        rowint.StrengthLessUsed = DORBETRA.Elrerio.Language.LngElrerioHelper.StrengthLessUsed;
                        rowint.OutstandingFeature = DORBETRA.Elrerio.Language.LngElrerioHelper.OutstandingFeature;

                        rptInterpretacionesDescriptor.dtInterpretaciones.AdddtInterpretacionesRow(rowint);
                    }
                    foreach (Interpretations row in rptInt)
                    {
                        if (row.categoria != 1)
                        {
                            dsInterpretaciones.dtInterpretacionesRow rowint = rptInterpretacionesDescriptor.dtInterpretaciones.NewdtInterpretacionesRow();
                            rowint.categoria = (int)row.categoria;
                            rowint.texto = row.texto.ToString();

                            rowint.codigoReporte = strReportType;

                            rowint.IntellectualCapacity = DORBETRA.Elrerio.Language.LngElrerioHelper.IntellectualCapacity;
                            rowint.IntellectualCapacityUpper = DORBETRA.Elrerio.Language.LngElrerioHelper.IntellectualCapacity.ToUpper();
                            rowint.IntellectualHability = DORBETRA.Elrerio.Language.LngElrerioHelper.IntellectualHability;
                            rowint.IntellectualHabilityUpper = DORBETRA.Elrerio.Language.LngElrerioHelper.IntellectualHability.ToUpper();
                            rowint.GreaterAreas = DORBETRA.Elrerio.Language.LngElrerioHelper.GreaterAreas;
                            rowint.LessAreas = DORBETRA.Elrerio.Language.LngElrerioHelper.LessAreas;
                            rowint.SalesDisposition = DORBETRA.Elrerio.Language.LngElrerioHelper.SalesDisposition;
                            rowint.ProfileRequirements = DORBETRA.Elrerio.Language.LngElrerioHelper.ProfileRequirement;
                            rowint.OutstandingSkills = DORBETRA.Elrerio.Language.LngElrerioHelper.OutstandingSkills;
                            rowint.SuitableSkills = DORBETRA.Elrerio.Language.LngElrerioHelper.SuitableSkills;
                            rowint.DevelopSkills = DORBETRA.Elrerio.Language.LngElrerioHelper.DevelopSkills;
                            rowint.PrevailValues = DORBETRA.Elrerio.Language.LngElrerioHelper.PrevailValues;
                            rowint.AverageValues = DORBETRA.Elrerio.Language.LngElrerioHelper.AverageValues;
                            rowint.AverageAreas = DORBETRA.Elrerio.Language.LngElrerioHelper.AverageAreas;
                            rowint.Discrepancy = DORBETRA.Elrerio.Language.LngElrerioHelper.Discrepancy;
                            rowint.LessPredominantValues = DORBETRA.Elrerio.Language.LngElrerioHelper.LessPredominantValues;
                            rowint.ResultsUpper = DORBETRA.Elrerio.Language.LngElrerioHelper.ResultsUpper;
                            rowint.ProfileRequisits = DORBETRA.Elrerio.Language.LngElrerioHelper.ProfileRequisits;
                            rowint.UnderPressAreas = DORBETRA.Elrerio.Language.LngElrerioHelper.UnderPressAreas;
                            rowint.InternalMotivation = DORBETRA.Elrerio.Language.LngElrerioHelper.InternalMotivation;
                            rowint.Recommendations = DORBETRA.Elrerio.Language.LngElrerioHelper.Recommendations;
                            rowint.StrengthLessUsed = DORBETRA.Elrerio.Language.LngElrerioHelper.StrengthLessUsed;
                            rowint.OutstandingFeature = DORBETRA.Elrerio.Language.LngElrerioHelper.OutstandingFeature;

                            rptInterpretacionesDescriptor.dtInterpretaciones.AdddtInterpretacionesRow(rowint);
                        }
                    }
                }
                else if (strReportType == (ReportsType.IPM).ToString())
                {
                    foreach (Interpretations row in rptInt)
                    {
                        // The flag was set only when the fallback query ran, so every row of that
                        // set goes to the healthy-variables dataset. Otherwise every row goes to
                        // the descriptor's IPM table.
                        if (showExceptIPM)
                        {
                            dsInterpretaciones.dtInterpretacionesIPMRow rowint = rowInterpretacion.dtInterpretacionesIPM.NewdtInterpretacionesIPMRow();
                            rowint.tipo_var = row.tipo_var.ToString();
                            rowint.texto = row.texto.ToString();

                            rowInterpretacion.dtInterpretacionesIPM.AdddtInterpretacionesIPMRow(rowint);
                        }
                        else
                        {
                            dsInterpretaciones.dtInterpretacionesIPMRow rowint = rptInterpretacionesDescriptor.dtInterpretacionesIPM.NewdtInterpretacionesIPMRow();
                            rowint.tipo_var = row.tipo_var.ToString();
                            rowint.texto = row.texto.ToString();

                            rptInterpretacionesDescriptor.dtInterpretacionesIPM.AdddtInterpretacionesIPMRow(rowint);
                        }
                    }
                }
                else if (strReportType == (ReportsType.Lifo).ToString())
                {
                    // Lifo takes the category from tipo, parsed with Convert.ToInt32, so tipo must
                    // print as an integer. Records with an empty tipo are skipped, and the new row
                    // created for them is never added to the table.
                    foreach (Interpretations row in rptInt)
                    {
                        dsInterpretaciones.dtInterpretacionesRow rowint = rptInterpretacionesDescriptor.dtInterpretaciones.NewdtInterpretacionesRow();
                        if (row.tipo.ToString() != string.Empty)
                        {
                            rowint.categoria = Convert.ToInt32(row.tipo.ToString());
                            rowint.texto = row.texto.ToString();

                            rowint.codigoReporte = strReportType;

                            rowint.IntellectualCapacity = DORBETRA.Elrerio.Language.LngElrerioHelper.IntellectualCapacity;
                            rowint.IntellectualCapacityUpper = DORBETRA.Elrerio.Language.LngElrerioHelper.IntellectualCapacity.ToUpper();
                            rowint.IntellectualHability = DORBETRA.Elrerio.Language.LngElrerioHelper.IntellectualHability;
                            rowint.IntellectualHabilityUpper = DORBETRA.Elrerio.Language.LngElrerioHelper.IntellectualHability.ToUpper();
                            rowint.GreaterAreas = DORBETRA.Elrerio.Language.LngElrerioHelper.GreaterAreas;
                            rowint.LessAreas = DORBETRA.Elrerio.Language.LngElrerioHelper.LessAreas;
                            rowint.SalesDisposition = DORBETRA.Elrerio.Language.LngElrerioHelper.SalesDisposition;
                            rowint.ProfileRequirements = DORBETRA.Elrerio.Language.LngElrerioHelper.ProfileRequirement;
                            rowint.OutstandingSkills = DORBETRA.Elrerio.Language.LngElrerioHelper.OutstandingSkills;
                            rowint.SuitableSkills = DORBETRA.Elrerio.Language.LngElrerioHelper.SuitableSkills;
                            rowint.DevelopSkills = DORBETRA.Elrerio.Language.LngElrerioHelper.DevelopSkills;
                            rowint.PrevailValues = DORBETRA.Elrerio.Language.LngElrerioHelper.PrevailValues;
                            rowint.AverageValues = DORBETRA.Elrerio.Language.LngElrerioHelper.AverageValues;
                            rowint.AverageAreas = DORBETRA.Elrerio.Language.LngElrerioHelper.AverageAreas;
                            rowint.Discrepancy = DORBETRA.Elrerio.Language.LngElrerioHelper.Discrepancy;
                            rowint.LessPredominantValues = DORBETRA.Elrerio.Language.LngElrerioHelper.LessPredominantValues;
                            rowint.ResultsUpper = DORBETRA.Elrerio.Language.LngElrerioHelper.ResultsUpper;
                            rowint.ProfileRequisits = DORBETRA.Elrerio.Language.LngElrerioHelper.ProfileRequisits;
                            rowint.UnderPressAreas = DORBETRA.Elrerio.Language.LngElrerioHelper.UnderPressAreas;
                            rowint.InternalMotivation = DORBETRA.Elrerio.Language.LngElrerioHelper.InternalMotivation;
                            rowint.Recommendations = DORBETRA.Elrerio.Language.LngElrerioHelper.Recommendations;
                            rowint.StrengthLessUsed = DORBETRA.Elrerio.Language.LngElrerioHelper.StrengthLessUsed;
                            rowint.OutstandingFeature = DORBETRA.Elrerio.Language.LngElrerioHelper.OutstandingFeature;

                            rptInterpretacionesDescriptor.dtInterpretaciones.AdddtInterpretacionesRow(rowint);
                        }
                    }
                }
                else if (strReportType == (ReportsType.K).ToString())
                {
                    // K uses the same captions with three remapped: AverageAreas shows general
                    // characteristics, DevelopSkills shows opportunity areas, and LessAreas shows
                    // the recommendations text.
                    foreach (Interpretations row in rptInt)
                    {
                        dsInterpretaciones.dtInterpretacionesRow rowint = rptInterpretacionesDescriptor.dtInterpretaciones.NewdtInterpretacionesRow();

                        if (rptInt != null)
                        {
                            rowint.categoria = (int)row.categoria;
                            rowint.texto = row.texto.ToString();

                            rowint.codigoReporte = strReportType;

                            rowint.IntellectualCapacity = DORBETRA.Elrerio.Language.LngElrerioHelper.IntellectualCapacity;
                            rowint.IntellectualCapacityUpper = DORBETRA.Elrerio.Language.LngElrerioHelper.IntellectualCapacity.ToUpper();
                            rowint.IntellectualHability = DORBETRA.Elrerio.Language.LngElrerioHelper.IntellectualHability;
                            rowint.IntellectualHabilityUpper = DORBETRA.Elrerio.Language.LngElrerioHelper.IntellectualHability.ToUpper();
                            rowint.GreaterAreas = DORBETRA.Elrerio.Language.LngElrerioHelper.GreaterAreas;
                            rowint.SalesDisposition = DORBETRA.Elrerio.Language.LngElrerioHelper.SalesDisposition;
                            rowint.ProfileRequirements = DORBETRA.Elrerio.Language.LngElrerioHelper.ProfileRequirement;
                            rowint.OutstandingSkills = DORBETRA.Elrerio.Language.LngElrerioHelper.OutstandingSkills;
                            rowint.SuitableSkills = DORBETRA.Elrerio.Language.LngElrerioHelper.SuitableSkills;
                            rowint.PrevailValues = DORBETRA.Elrerio.Language.LngElrerioHelper.PrevailValues;
                            rowint.AverageValues = DORBETRA.Elrerio.Language.LngElrerioHelper.AverageValues;
                            rowint.Discrepancy = DORBETRA.Elrerio.Language.LngElrerioHelper.Discrepancy;
                            rowint.LessPredominantValues = DORBETRA.Elrerio.Language.LngElrerioHelper.LessPredominantValues;
                            rowint.ResultsUpper = DORBETRA.Elrerio.Language.LngElrerioHelper.ResultsUpper;
                            rowint.ProfileRequisits = DORBETRA.Elrerio.Language.LngElrerioHelper.ProfileRequisits;
                            rowint.UnderPressAreas = DORBETRA.Elrerio.Language.LngElrerioHelper.UnderPressAreas;
                            rowint.InternalMotivation = DORBETRA.Elrerio.Language.LngElrerioHelper.InternalMotivation;
                            rowint.Recommendations = DORBETRA.Elrerio.Language.LngElrerioHelper.Recommendations;
                            rowint.StrengthLessUsed = DORBETRA.Elrerio.Language.LngElrerioHelper.StrengthLessUsed;
                            rowint.OutstandingFeature = DORBETRA.Elrerio.Language.LngElrerioHelper.OutstandingFeature;
                            rowint.AverageAreas = DORBETRA.Elrerio.Language.LngElrerioHelper.rptGeneralCharacteristics;
                            rowint.DevelopSkills = DORBETRA.Elrerio.Language.LngElrerioHelper.rptOportunityAreas;
                            rowint.LessAreas = DORBETRA.Elrerio.Language.LngElrerioHelper.Recommendations;

                            rptInterpretacionesDescriptor.dtInterpretaciones.AdddtInterpretacionesRow(rowint);
                        }
                    }
                }
                else if (rptInt != null)
                {
                    // Default loop for every other type, including Comp, PPV, CP, Wun, M, Int and
                    // unknown codes. Records whose category prints as an empty string are skipped,
                    // and the rest are copied with the full caption set.
                    foreach (Interpretations row in rptInt)
                    {
                        dsInterpretaciones.dtInterpretacionesRow rowint = rptInterpretacionesDescriptor.dtInterpretaciones.NewdtInterpretacionesRow();

                        if (row.categoria.ToString() != string.Empty)
                        {
                            rowint.categoria = (int)row.categoria;
                            rowint.texto = row.texto.ToString();

                            rowint.codigoReporte = strReportType;

                            rowint.IntellectualCapacity = DORBETRA.Elrerio.Language.LngElrerioHelper.IntellectualCapacity;
                            rowint.IntellectualCapacityUpper = DORBETRA.Elrerio.Language.LngElrerioHelper.IntellectualCapacity.ToUpper();
                            rowint.IntellectualHability = DORBETRA.Elrerio.Language.LngElrerioHelper.IntellectualHability;
                            rowint.IntellectualHabilityUpper = DORBETRA.Elrerio.Language.LngElrerioHelper.IntellectualHability.ToUpper();
                            rowint.GreaterAreas = DORBETRA.Elrerio.Language.LngElrerioHelper.GreaterAreas;
                            rowint.LessAreas = DORBETRA.Elrerio.Language.LngElrerioHelper.LessAreas;
                            rowint.SalesDisposition = DORBETRA.Elrerio.Language.LngElrerioHelper.SalesDisposition;
                            rowint.ProfileRequirements = DORBETRA.Elrerio.Language.LngElrerioHelper.ProfileRequirement;
                            rowint.OutstandingSkills = DORBETRA.Elrerio.Language.LngElrerioHelper.OutstandingSkills;
                            rowint.SuitableSkills = DORBETRA.Elrerio.Language.LngElrerioHelper.SuitableSkills;
                            rowint.DevelopSkills = DORBETRA.Elrerio.Language.LngElrerioHelper.DevelopSkills;
                            rowint.PrevailValues = DORBETRA.Elrerio.Language.LngElrerioHelper.PrevailValues;
                            rowint.AverageValues = DORBETRA.Elrerio.Language.LngElrerioHelper.AverageValues;
                            rowint.AverageAreas = DORBETRA.Elrerio.Language.LngElrerioHelper.AverageAreas;
                            rowint.Discrepancy = DORBETRA.Elrerio.Language.LngElrerioHelper.Discrepancy;
                            rowint.LessPredominantValues = DORBETRA.Elrerio.Language.LngElrerioHelper.LessPredominantValues;
                            rowint.ResultsUpper = DORBETRA.Elrerio.Language.LngElrerioHelper.ResultsUpper;
                            rowint.ProfileRequisits = DORBETRA.Elrerio.Language.LngElrerioHelper.ProfileRequisits;
                            rowint.UnderPressAreas = DORBETRA.Elrerio.Language.LngElrerioHelper.UnderPressAreas;
                            rowint.InternalMotivation = DORBETRA.Elrerio.Language.LngElrerioHelper.InternalMotivation;
                            rowint.Recommendations = DORBETRA.Elrerio.Language.LngElrerioHelper.Recommendations;
                            rowint.StrengthLessUsed = DORBETRA.Elrerio.Language.LngElrerioHelper.StrengthLessUsed;
                            rowint.OutstandingFeature = DORBETRA.Elrerio.Language.LngElrerioHelper.OutstandingFeature;

                            rptInterpretacionesDescriptor.dtInterpretaciones.AdddtInterpretacionesRow(rowint);
                        }
                    }
                }
                #endregion

                #endregion

                #region Logic for Interview Report

                // Interview data is loaded only for M: one dtResultados row per result row and one
                // dtObservaciones row per observation. categoria is cast straight to int, so a
                // DBNull or non-int column value throws InvalidCastException.
                if (strReportType == (ReportsType.M).ToString())
                {
                    DataTable tablaResultados = rptPresenter.GetResultadosEntrevista(intPersonProcessID, KEYCODE.ToString());
                    foreach (DataRow row in tablaResultados.Rows)
                    {
                        dsEntrevista.dtResultadosRow rowR = rptEntrevista.dtResultados.NewdtResultadosRow();
                        rowR.nombre_entrevistador = row["nombre_entrevistador"].ToString();
                        rowR.competencia = row["competencia"].ToString();
                        rowR.valor_perfil = row["valor_perfil"].ToString();
                        rowR.valor_persona = row["valor_persona"].ToString();
                        rowR.rendimiento = row["rendimiento"].ToString();
                        rowR.rendimineto_entrevistador = row["rendimiento_entrevistador"].ToString();
                        rptEntrevista.dtResultados.AdddtResultadosRow(rowR);
                    }
                    DataTable tablaObservaciones = rptPresenter.GetObservacionesEntrevista(intPersonProcessID);
                    foreach (DataRow row in tablaObservaciones.Rows)
                    {
                        dsEntrevista.dtObservacionesRow rowO = rptEntrevista.dtObservaciones.NewdtObservacionesRow();
                        rowO.categoria = (int)row["categoria"];
                        rowO.nombre_entrevistador = row["nombre_entrevistador"].ToString();
                        rowO.texto = row["texto"].ToString();
                        rptEntrevista.dtObservaciones.AdddtObservacionesRow(rowO);
                    }
                }



                #endregion

                #region for Evaluate Report
                // Position requirements are loaded only for Int. Convert.ToDecimal on rango throws
                // InvalidCastException if the column is DBNull.
                if (strReportType == (ReportsType.Int).ToString())
                {
                    DataTable tableJobPositionRequirement = rptPresenter.GetEvaluateRequeriments(intPersonProcessID, lang);

                    foreach (DataRow row in tableJobPositionRequirement.Rows)
                    {
                        dsEvaluateInterpretations.dtJobPositionRequerimentRow rowJobPositionRequirement = _rptRequirements.dtJobPositionRequeriment.NewdtJobPositionRequerimentRow();

                        rowJobPositionRequirement.requeriment = row["descriptor"].ToString();
                        rowJobPositionRequirement.competenceName = row["competencia"].ToString();
                        rowJobPositionRequirement.rango = Convert.ToDecimal(row["rango"]);

                        _rptRequirements.dtJobPositionRequeriment.AdddtJobPositionRequerimentRow(rowJobPositionRequirement);
                    }

                    // A single general-info row carries the person and profile names and the
                    // captions for the requirements subreport. esEmpresa is set to true.
                    dsEvaluateInterpretations.dtGeneralInfoRow rowGeneralInfo = _rptRequirements.dtGeneralInfo.NewdtGeneralInfoRow();
                                       
                    rowGeneralInfo.perfilName = perfilName;
                    rowGeneralInfo.personaName = personaName;
                    rowGeneralInfo.esEmpresa = true;
                    rowGeneralInfo.PositionRequirements = DORBETRA.Elrerio.Language.LngElrerioHelper.PositionRequirements;
                    rowGeneralInfo.ProfileRequirements =    DORBETRA.Elrerio.Language.LngElrerioHelper.ProfileRequirement;
                    rowGeneralInfo.PositionRequires = DORBETRA.Elrerio.Language.LngElrerioHelper.PositionRequires;
                    rowGeneralInfo.ProfilePositionOf = DORBETRA.Elrerio.Language.LngElrerioHelper.ProfilePositionOf;
                    rowGeneralInfo.MustHaveQualities = DORBETRA.Elrerio.Language.LngElrerioHelper.MustHaveQualities;
                    
                    _rptRequirements.dtGeneralInfo.AdddtGeneralInfoRow(rowGeneralInfo);
                }

                // Builds the company interpretations, recommendations, personal courses, programs
                // and technical courses datasets. The block does not test strReportType; its
                // datasets are bound only in the Int report branch.
                if (bAdmonCursos)
                {
                    #region interpretations

                    // This general-info row has only the names and esEmpresa set. Its values are
                    // later copied wholesale into the recommendations dataset.
                    dsEvaluateInterpretations.dtGeneralInfoRow _rowGeneralInfo = _rptRequirementsCompany.dtGeneralInfo.NewdtGeneralInfoRow();

                    _rowGeneralInfo.perfilName = perfilName;
                    _rowGeneralInfo.personaName = personaName;
                    _rowGeneralInfo.esEmpresa = true;
                    _rptRequirementsCompany.dtGeneralInfo.AdddtGeneralInfoRow(_rowGeneralInfo);

                    //Column and tab translates
                    DataTable tableObtenerCompetenciasLevelDes = rptPresenter.GetEvaluateCompetencesByLevelDes(intPersonProcessID, CompanyId, lang);

                    // Each competence-by-level row is added to the company interpretations dataset
                    // and then copied into the recommendations dataset through ItemArray. The copy
                    // works because both tables come from the same typed schema. The copy then has
                    // four caption columns reassigned. Field<int> throws InvalidCastException if
                    // an id column is DBNull.
                    foreach (DataRow row in tableObtenerCompetenciasLevelDes.Rows)
                    {
                        dsEvaluateInterpretations.dtCompetenceByLevelRow rowCompetenceByLevelRow = _rptRequirementsCompany.dtCompetenceByLevel.NewdtCompetenceByLevelRow();

                        rowCompetenceByLevelRow.competenceID = row.Field<int>("id_var_competencia");
                        rowCompetenceByLevelRow.competenceName = row.Field<string>("competencia");
                        rowCompetenceByLevelRow.levelDesID = row.Field<int>("id_nivel_desarrollo");
                        rowCompetenceByLevelRow.levelDesName = row.Field<string>("nivelDesarrollo");
                        rowCompetenceByLevelRow.definition = row.Field<string>("definicion");

                        rowCompetenceByLevelRow.OutstandingSkills = DORBETRA.Elrerio.Language.LngElrerioHelper.OutstandingSkills;
                        rowCompetenceByLevelRow.SkillsTo = DORBETRA.Elrerio.Language.LngElrerioHelper.SkillsTo;
                        rowCompetenceByLevelRow.Results = DORBETRA.Elrerio.Language.LngElrerioHelper.ResultsUpper;
                        rowCompetenceByLevelRow.CompetenceDevelopRecommendation = DORBETRA.Elrerio.Language.LngElrerioHelper.CompetenceDevelopRecommendation;
                        rowCompetenceByLevelRow.CompetenceTip = DORBETRA.Elrerio.Language.LngElrerioHelper.CompetenceTip;
                        rowCompetenceByLevelRow.To = DORBETRA.Elrerio.Language.LngElrerioHelper.To;
                        rowCompetenceByLevelRow.SkillCapitalize = DORBETRA.Elrerio.Language.LngElrerioHelper.SkillCapitalize;
                        rowCompetenceByLevelRow.SkillAverage = DORBETRA.Elrerio.Language.LngElrerioHelper.SkillAverage;
                        rowCompetenceByLevelRow.SkillIncrement = DORBETRA.Elrerio.Language.LngElrerioHelper.SkillIncrement;
                        rowCompetenceByLevelRow.To = DORBETRA.Elrerio.Language.LngElrerioHelper.To;
                        rowCompetenceByLevelRow.CompetencesTo = DORBETRA.Elrerio.Language.LngElrerioHelper.CompetencesTo;

                        _rptRequirementsCompany.dtCompetenceByLevel.AdddtCompetenceByLevelRow(rowCompetenceByLevelRow);

                        //Creo registro para los recomendables, se actualizo para que tambien tengan nuevas etiquetas
                        dsEvaluateInterpretations.dtCompetenceByLevelRow _rowCompetenceByLevelRow = _rptRequirementsRecomendation.dtCompetenceByLevel.NewdtCompetenceByLevelRow();

                        _rowCompetenceByLevelRow.ItemArray = rowCompetenceByLevelRow.ItemArray;

                        _rowCompetenceByLevelRow.Results = DORBETRA.Elrerio.Language.LngElrerioHelper.ResultsUpper;
                        _rowCompetenceByLevelRow.CompetenceTip = DORBETRA.Elrerio.Language.LngElrerioHelper.CompetenceTip;
                        _rowCompetenceByLevelRow.CompetenceDevelopRecommendation = DORBETRA.Elrerio.Language.LngElrerioHelper.CompetenceDevelopRecommendation;
                        _rowCompetenceByLevelRow.To = DORBETRA.Elrerio.Language.LngElrerioHelper.To;

                        _rptRequirementsRecomendation.dtCompetenceByLevel.AdddtCompetenceByLevelRow(_rowCompetenceByLevelRow);
                    }


                    // Interpretations carry the same competence id and development level id as the
                    // competence-by-level rows. The query is scoped by organizational level and
                    // company.
                    DataTable tableInterpretations = rptPresenter.GetEvaluateInterpretations(intPersonProcessID, intLevelOrg, true, CompanyId, lang);

                    foreach (DataRow row in tableInterpretations.Rows)
                    {
                        dsEvaluateInterpretations.dtInterpretationCompetenceRow rowInterpretationCompetence = _rptRequirementsCompany.dtInterpretationCompetence.NewdtInterpretationCompetenceRow();

                        rowInterpretationCompetence.competenceID = row.Field<int>("id_var_competencia");
                        rowInterpretationCompetence.levelDesID = row.Field<int>("id_nivel_desarrollo");
                        rowInterpretationCompetence.Interpretation = row.Field<string>("interpretacion");

                        _rptRequirementsCompany.dtInterpretationCompetence.AdddtInterpretationCompetenceRow(rowInterpretationCompetence);

                    }
                    #endregion

                    ////< Recomentations
                    dsEvaluateInterpretations.dtGeneralInfoRow _rowGeneralInfoRecomendation = _rptRequirementsRecomendation.dtGeneralInfo.NewdtGeneralInfoRow();
                    // The recommendations general-info row is an exact copy of the company one, so
                    // both subreports show the same names.
                    _rowGeneralInfoRecomendation.ItemArray = _rowGeneralInfo.ItemArray;
                    _rptRequirementsRecomendation.dtGeneralInfo.AdddtGeneralInfoRow(_rowGeneralInfoRecomendation);

                    // Recommendations are keyed like the interpretations, by competence id and
                    // development level id.
                    DataTable tableRecomendation = rptPresenter.GetEvaluateRecomendations(intPersonProcessID, true, lang);

                    foreach (DataRow row in tableRecomendation.Rows)
                    {
                        dsEvaluateInterpretations.dtRecomendationCompetenceRow rowRecomendationCompetence = _rptRequirementsRecomendation.dtRecomendationCompetence.NewdtRecomendationCompetenceRow();

                        rowRecomendationCompetence.competenceID = row.Field<int>("id_var_competencia");
                        rowRecomendationCompetence.levelDesID = row.Field<int>("id_nivel_desarrollo");
                        rowRecomendationCompetence.recomendation = row.Field<string>("recomendacion");

                        _rptRequirementsRecomendation.dtRecomendationCompetence.AdddtRecomendationCompetenceRow(rowRecomendationCompetence);
                    }   //> Recomentations

                    //<TAG Courses
                    int[] intPPs = new int[] { intPersonProcessID };
                    // Courses are requested for an array that holds only this person process,
                    // together with the company id and language.
                    DataTable table_cursos_personales = rptPresenter.GetEvaluateCourses(intPPs, CompanyId, lang);

                    #region Logic for Hide Courses and Show Message


                    string competenciasFaltantes = string.Empty;
                    bool tieneCursos = true;

                    bool existeProg = false;

                    // Each competence row either has a course (conCurso true) and becomes a course
                    // row, or its name is added to the missing list. For example, competences A
                    // and B without courses build "A,B,", which is trimmed to "A,B" below.
                    // tieneCursos becomes false if any row lacks a course.
                    foreach (DataRow rowE in table_cursos_personales.Rows)
                    {

                        if (rowE.Field<bool>("conCurso"))
                        {
                            dsCourses.dtCoursesRow rowR = _rptCournsesPersonal.dtCourses.NewdtCoursesRow();
                            rowR.nivelDesarrolloNombre = rowE.Field<string>("nombre_nivel_desarrollo");
                            rowR.competenciaNombre = rowE.Field<string>("competencia");
                            rowR.cursoNombre = rowE.Field<string>("nombre_curso");
                            rowR.proveedor = rowE.Field<string>("proveedor");
                            rowR.sede = rowE.Field<string>("Sede");
                            rowR.liga = rowE.Field<string>("link");
                            rowR.valor = rowE.Field<decimal>("valor");
                            rowR.language = _language;


                            _rptCournsesPersonal.dtCourses.AdddtCoursesRow(rowR);
                            existeProg = true;
                        }
                        else
                        {
                            competenciasFaltantes += rowE.Field<string>("competencia") + ",";
                            tieneCursos = false;
                        }

                    }
                    // If no row had a course, one blank placeholder row is added so dtCourses
                    // never reaches the report empty. valor is not set on it.
                    if (!existeProg)
                    {
                        dsCourses.dtCoursesRow rowR = _rptCournsesPersonal.dtCourses.NewdtCoursesRow();
                        rowR.nivelDesarrolloNombre = string.Empty;
                        rowR.competenciaNombre = string.Empty;
                        rowR.cursoNombre = string.Empty;
                        rowR.proveedor = string.Empty;
                        rowR.sede = string.Empty;
                        rowR.liga = string.Empty;
                        rowR.language = _language;


                        _rptCournsesPersonal.dtCourses.AdddtCoursesRow(rowR);
                    }


                    // One summary row tells the report whether every competence had a course and
                    // lists those that did not.
                    dsCourses.dtConCursosRow rowCursos = _rptCournsesPersonal.dtConCursos.NewdtConCursosRow();
                    rowCursos.tieneCursos = tieneCursos;
                    rowCursos.competencia = (competenciasFaltantes.Length > 0) ? competenciasFaltantes.Substring(0, competenciasFaltantes.Length - 1) : competenciasFaltantes;

                    _rptCournsesPersonal.dtConCursos.AdddtConCursosRow(rowCursos);

                    // Validation row for the personal-courses subreport: a course list, company
                    // scope, single person, plus the explanatory texts.
                    dsCourses.dtValidateRow rowVal = _rptCournsesPersonal.dtValidate.NewdtValidateRow();
                    rowVal.esCurso = true;
                    rowVal.esEmpresa = true;
                    rowVal.esMultiple = false;
                    rowVal.cantidadPersonas = 1;
                    rowVal.TextSugerenciaCurso = DORBETRA.Elrerio.Language.LngElrerioHelper.TextShareCourses;
                    rowVal.TextParaProgramas = DORBETRA.Elrerio.Language.LngElrerioHelper.TextPrograms1;
                    rowVal.TextParaProgramas2 = DORBETRA.Elrerio.Language.LngElrerioHelper.TextPrograms2;
                    rowVal.TextNota = DORBETRA.Elrerio.Language.LngElrerioHelper.NoteNotCourses;
                    rowVal.TextNombreCurso = DORBETRA.Elrerio.Language.LngElrerioHelper.Courses;

                    _rptCournsesPersonal.dtValidate.AdddtValidateRow(rowVal);

                    #endregion

                    //<TAG Programs
                    //Programas: Se llenan con la misma logica cursos, pero accediendo a los registros en cero
                    dsCourses.dtValidateRow rowVal2 = _rptCournsesProgram.dtValidate.NewdtValidateRow();
                    // The program dataset receives only a validation row, marked esCurso false for
                    // a single person, and no course rows.
                    rowVal2.esCurso = false;
                    rowVal2.esEmpresa = true;
                    rowVal2.esMultiple = false;
                    rowVal2.cantidadPersonas = 1;


                    rowVal2.TextParaCursos = DORBETRA.Elrerio.Language.LngElrerioHelper.TextShareCourses;
                    rowVal2.TextParaProgramas = DORBETRA.Elrerio.Language.LngElrerioHelper.TextPrograms1;
                    rowVal2.TextParaProgramas2 = DORBETRA.Elrerio.Language.LngElrerioHelper.TextPrograms2;
                    rowVal.TextNota = DORBETRA.Elrerio.Language.LngElrerioHelper.NoteNotCourses;
                    rowVal.TextNombreCurso = DORBETRA.Elrerio.Language.LngElrerioHelper.Courses;

                    _rptCournsesProgram.dtValidate.AdddtValidateRow(rowVal2);

                    //< Courses comptobar relacion con técnicos
                    DataTable table_cursos_personalesT = rptPresenter.GetEvaluateTechnicalCourses(intPersonProcessID);

                    // Technical courses come from a separate query by person process. Each row is
                    // marked technical and company scope and carries the raw language flag.
                    foreach (DataRow rowC in table_cursos_personalesT.Rows)
                    {
                        dsCourses.dtCoursesComplementRow rowCT = _rptCoursesComplement.dtCoursesComplement.NewdtCoursesComplementRow();

                        rowCT.curso = rowC.Field<string>("nombre_curso");
                        rowCT.esTecnico = true;
                        rowCT.esEmpresa = true;
                        rowCT.proveedor = rowC.Field<string>("proveedor");
                        rowCT.sede = rowC.Field<string>("Sede");
                        rowCT.liga = rowC.Field<string>("link");
                        rowCT.language = _language;

                        _rptCoursesComplement.dtCoursesComplement.AdddtCoursesComplementRow(rowCT);

                    }//< Courses comptobar relacion con técnicos
                }
                #endregion

                //< TAG Asiganorde reporte
                ReportDocument report = new ReportDocument();
                // The report file and subreport bindings are chosen by type code. Each branch
                // loads a .rpt file from bin\Reports under the application root and binds the
                // cover dataset to the main report and to its cover subreport. It then binds the
                // other datasets by subreport name, and those names must exist in the loaded file.
                // Any code not matched below uses crInteligencia.rpt.
                if (strReportType == (ReportsType.Comp).ToString())
                {

                        report.Load(context.Server.MapPath(@"~\bin\Reports\crComportamiento.rpt"));
                        report.SetDataSource(rptPortada);
                        report.Subreports["crPortada"].SetDataSource(rptPortada);
                        report.Subreports["crGraficaCleaver"].SetDataSource(dataGraficas);
                        report.Subreports["crInterpretacionesCleaver"].SetDataSource(rptInterpretacionesDescriptor);
                    
                }
                else if (strReportType == (ReportsType.Lifo).ToString())
                {
                  
                        report.Load(context.Server.MapPath(@"~\bin\Reports\crComportamientoLifo.rpt"));
                        report.SetDataSource(rptPortada);
                        report.Subreports["crPortada"].SetDataSource(rptPortada);
                        report.Subreports["crGraficaLifo"].SetDataSource(dataGraficas);
                        report.Subreports["crInterpretacionesLifo"].SetDataSource(rptInterpretacionesDescriptor);
                   
                }
                else if (strReportType == (ReportsType.PPV).ToString())
                {
                    
                        report.Load(context.Server.MapPath(@"~\bin\Reports\crPersonalidadPPV.rpt"));
                        report.SetDataSource(rptPortada);
                        report.Subreports["crPortada"].SetDataSource(rptPortada);
                        report.Subreports["crGrafica"].SetDataSource(dataGraficas);
                        report.Subreports["crInterpretaciones"].SetDataSource(rptInterpretacionesDescriptor);
                   
                }
                else if (strReportType == (ReportsType.K).ToString())
                {
                    
                        report.Load(context.Server.MapPath(@"~\bin\Reports\crComportamientoK.rpt"));
                        report.SetDataSource(rptPortada);
                        report.Subreports["crPortada"].SetDataSource(rptPortada);
                        report.Subreports["crGrafica"].SetDataSource(dataGraficas);
                        report.Subreports["crInterpretaciones"].SetDataSource(rptInterpretacionesDescriptor);
                   
                }

                else if (strReportType == (ReportsType.IPM).ToString())
                {
                    
                        // IPM binds dataGraficas to three chart subreports and splits
                        // interpretations: the descriptor rows go to the dysfunctional subreport,
                        // and the fallback set goes to the healthy one.
                        report.Load(context.Server.MapPath(@"~\bin\Reports\crIPM.rpt"));
                        report.SetDataSource(rptPortada);
                        report.Subreports["crPortadaIPM"].SetDataSource(rptPortada);
                        report.Subreports["crGraficaIPM"].SetDataSource(dataGraficas);
                        report.Subreports["crGraficaIPM2"].SetDataSource(dataGraficas);
                        report.Subreports["crGraficaIPM3"].SetDataSource(dataGraficas);
                        report.Subreports["crInterpretacionesIPM_Disfuncionales"].SetDataSource(rptInterpretacionesDescriptor);
                        report.Subreports["crInterpretacionesIPM_Saludables"].SetDataSource(rowInterpretacion);
                    
                }
                else if (strReportType == (ReportsType.M).ToString())
                {
                    
                        // M is the only report that binds the interview dataset, to both the
                        // results subreport and the observations subreport.
                        report.Load(context.Server.MapPath(@"~\bin\Reports\crEntrevista.rpt"));
                        report.SetDataSource(rptPortada);
                        report.Subreports["crPortada"].SetDataSource(rptPortada);
                        report.Subreports["crGrafica"].SetDataSource(dataGraficas);
                        report.Subreports["crEntrevistaResultados"].SetDataSource(rptEntrevista);
                        report.Subreports["crInterpretaciones"].SetDataSource(rptInterpretacionesDescriptor);
                        report.Subreports["crEntrevistaObservaciones"].SetDataSource(rptEntrevista);
                  
                }
                else if (strReportType == (ReportsType.Int).ToString())
                {
                   
                        // Int adds the requirements and company-interpretation subreports. With
                        // bAdmonCursos it also binds the recommendation, course, program and
                        // technical-course subreports and sets text parameters.
                        report.Load(context.Server.MapPath(@"~\bin\Reports\crCompetenciasIndividual.rpt"));
                        report.SetDataSource(rptPortada);
                        report.Subreports["crPortada"].SetDataSource(rptPortada);
                        report.Subreports["crGrafica"].SetDataSource(dataGraficas);
                        report.Subreports["crRequeriments"].SetDataSource(_rptRequirements);
                        report.Subreports["crCompanyInterpretations"].SetDataSource(_rptRequirementsCompany);
                        if (bAdmonCursos)
                        {
                            report.Subreports["crCompanyRecomendations"].SetDataSource(_rptRequirementsRecomendation);
                            report.Subreports["crEvaluateCourses"].SetDataSource(_rptCournsesPersonal);
                            report.Subreports["crEvaluatePrograms"].SetDataSource(_rptCournsesProgram);
                            report.Subreports["crCoursesTechnical"].SetDataSource(_rptCoursesComplement);

                            // Parameter values are set on the main report by name, so each name
                            // must be defined in crCompetenciasIndividual.rpt.
                            report.SetParameterValue("ppTitlePersonal", DORBETRA.Elrerio.Language.LngElrerioHelper.CourseTitlePersonal);
                            report.SetParameterValue("ppTitlePersonal", DORBETRA.Elrerio.Language.LngElrerioHelper.CourseTitlePersonal);
                            report.SetParameterValue("ppTitlePersonal", DORBETRA.Elrerio.Language.LngElrerioHelper.CourseTitlePersonal);

                            report.SetParameterValue("ppTitleTecnical", DORBETRA.Elrerio.Language.LngElrerioHelper.CourseTitleTecnical);
                            report.SetParameterValue("ppTitleTecnical", DORBETRA.Elrerio.Language.LngElrerioHelper.CourseTitleTecnical);
                            report.SetParameterValue("ppTitleTecnical", DORBETRA.Elrerio.Language.LngElrerioHelper.CourseTitleTecnical);

                            report.SetParameterValue("TextDesc1", DORBETRA.Elrerio.Language.LngElrerioHelper.TextDesc1);
                            report.SetParameterValue("TextDesc1", DORBETRA.Elrerio.Language.LngElrerioHelper.TextDesc1);
                            report.SetParameterValue("TextDesc1", DORBETRA.Elrerio.Language.LngElrerioHelper.TextDesc1);

                            report.SetParameterValue("TextDesc2", DORBETRA.Elrerio.Language.LngElrerioHelper.TextDesc2);
                            report.SetParameterValue("TextDesc2", DORBETRA.Elrerio.Language.LngElrerioHelper.TextDesc2);
                            report.SetParameterValue("TextDesc2", DORBETRA.Elrerio.Language.LngElrerioHelper.TextDesc2);

                            report.SetParameterValue("TextDesc3", DORBETRA.Elrerio.Language.LngElrerioHelper.TextDesc3);
                            report.SetParameterValue("TextDesc3", DORBETRA.Elrerio.Language.LngElrerioHelper.TextDesc3);
                            report.SetParameterValue("TextDesc3", DORBETRA.Elrerio.Language.LngElrerioHelper.TextDesc3);

                            report.SetParameterValue("ppAditionalNote", DORBETRA.Elrerio.Language.LngElrerioHelper.NoteNoCourses);
                            report.SetParameterValue("ppAditionalNote", DORBETRA.Elrerio.Language.LngElrerioHelper.NoteNoCourses);
                            report.SetParameterValue("ppAditionalNote", DORBETRA.Elrerio.Language.LngElrerioHelper.NoteNoCourses);

                        }
                        else
                        {
                            // In the structured case the descriptor table is cleared and rebuilt
                            // from rptInt with no captions, keeping only categories other than 0,
                            // before it is bound to crInterpretaciones.
                            if (bEstructurado)//2-Estructurado
                            {
                                report.Subreports["crRequeriments"].SetDataSource(_rptRequirements);

                                //debido al cambio de ingles a español de compentencias FIT (AL MOMENTO)
                                rptInterpretacionesDescriptor.dtInterpretaciones.Rows.Clear();
                                foreach (Interpretations row in rptInt)
                                {
                                    if (row.categoria.ToString() != string.Empty)
                                    {
                                        if (row.categoria != 0)
                                        {
                                            dsInterpretaciones.dtInterpretacionesRow rowint = rptInterpretacionesDescriptor.dtInterpretaciones.NewdtInterpretacionesRow();
                                            rowint.categoria = (int)row.categoria;
                                            rowint.texto = row.texto.ToString();
                                            rowint.codigoReporte = strReportType;

                                            rptInterpretacionesDescriptor.dtInterpretaciones.AdddtInterpretacionesRow(rowint);
                                        }
                                    }
                                }
                            }

                            report.Subreports["crInterpretaciones"].SetDataSource(rptInterpretacionesDescriptor);
                        }
                   
                }
                else if (strReportType == (ReportsType.CP).ToString())
                {
                  
                        report.Load(context.Server.MapPath(@"~\bin\Reports\crPersonalidadCP.rpt"));
                        report.SetDataSource(rptPortada);
                        report.Subreports["crPortada"].SetDataSource(rptPortada);
                        report.Subreports["crGrafica"].SetDataSource(dataGraficas);
                        report.Subreports["crInterpretaciones"].SetDataSource(rptInterpretacionesDescriptor);
                    
                }
                else if (strReportType == (ReportsType.Wun).ToString())
                {
                   
                        report.Load(context.Server.MapPath(@"~\bin\Reports\crInteligenciaWon.rpt"));
                        report.SetDataSource(rptPortada);
                        report.Subreports["crPortada"].SetDataSource(rptPortada);
                        report.Subreports["crGrafica"].SetDataSource(dataGraficas);
                        report.Subreports["crInterpretaciones"].SetDataSource(rptInterpretacionesDescriptor);
                  
                }
                else
                {
                        report.Load(context.Server.MapPath(@"~\bin\Reports\crInteligencia.rpt"));
                        report.SetDataSource(rptPortada);
                        report.Subreports["crPortada"].SetDataSource(rptPortada);
                        report.Subreports["crGrafica"].SetDataSource(dataGraficas);
                        report.Subreports["crInterpretaciones"].SetDataSource(rptInterpretacionesDescriptor);
                  
                }

                // Restores es-MX on the request thread before export, so an English culture set
                // for one request does not stay on the thread. The export itself runs under es-MX.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-MX", true);

                #region Export
                // finally calls CompleteRequest even if the export or the write throws. The
                // exception still propagates after that call.
                try
                {

                    // The whole export is copied into one byte array sized to the stream length,
                    // with a single Read from position 0, and then written with BinaryWrite.
                    using (Stream stream = report.ExportToStream(exportFormat))
                    {
                        report.Dispose();
                        byte[] dataStream = new byte[stream.Length];
                        stream.Position = 0;
                        stream.Read(dataStream, 0, Convert.ToInt32(stream.Length));

                        HttpBrowserCapabilities browser = HttpContext.Current.Request.Browser;

                        // Any earlier output and headers are cleared before the file headers are
                        // added, so the body holds only the report bytes.
                        context.Response.Clear();
                        context.Response.ClearHeaders();
                        // A PDF is shown inline unless the browser reports the one name tested
                        // here, which gets an attachment instead. Word output is always sent as an
                        // attachment named Reporte.doc with type application/doc.
                        if (ContentType == "application/pdf")
                        {
                            if (browser.Browser != "Chrome")
                                context.Response.AddHeader("Content-Disposition", "inline;filename=Reporte.pdf");
                            else
                                context.Response.AddHeader("Content-Disposition", "attachment;filename=Reporte.pdf");
                        }
                        else
                            context.Response.AddHeader("Content-Disposition", "attachment;filename=Reporte.doc");

                        context.Response.ContentType = ContentType;

                        context.Response.BinaryWrite(dataStream);
                        context.Response.Flush();
                        // Ends the ASP.NET pipeline after the flush, so later pipeline stages for
                        // this request are skipped.
                        HttpContext.Current.ApplicationInstance.CompleteRequest();
                        report.Dispose();
                    }
                }
                finally
                {
                    HttpContext.Current.ApplicationInstance.CompleteRequest();
                }



                #endregion

        }

        /// <summary>
        /// Returning false makes ASP.NET create a new handler instance for each request instead of
        /// reusing this one.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
        #endregion
    }
}
