/*
 * Acts as a thin presenter between report screens and the reporting data layer. Each public method
 * forwards its arguments to ModelReports, ModelTracking, ModelSpecialReports or one of the
 * Reports, Interactive and Tracking business components, and returns their DataTable, array or
 * scalar unchanged. The two model objects and one ReportsBusinessComponent are built once per
 * presenter and shared by the calls; other components are created fresh inside the methods that
 * need them. Most of the logic of its own sits in GetPortada, GetIntepretaciones,
 * GetEstaditicoPromedios, GetIPMGraphData and ColorString, which choose a model call from a report
 * code, adjust a filter, split a chart into ranges or map a color name. No call order is required
 * once the constructor has run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Elrerio.Model;

namespace DORBETRA.Olympus.Presenters.Reports
{
    /// <summary>
    /// Holds no per-request state beyond its three component fields, so one instance can serve any
    /// sequence of report reads.
    /// </summary>
    public class CrystalReportsPresenter
    {
        /// <summary>
        /// Tracking model, created in the constructor. It serves document downloads (file bytes and
        /// name) and candidate deletion.
        /// </summary>
        private ModelTracking objModelTracking;
        /// <summary>
        /// Report model, created in the constructor. Nearly every read method forwards to it, so it
        /// must be set before any of them runs.
        /// </summary>
        private ModelReports objModel;
        /// <summary>
        /// Shared business component built by the field initializer. Only the filtered GetPortada
        /// overload uses it; the statistics methods construct their own instance per call.
        /// </summary>
        private ReportsBusinessComponent objReportBusiness = new ReportsBusinessComponent();

        /// <summary>
        /// Creates both models eagerly, so a presenter is ready for any method right after
        /// construction.
        /// </summary>
        public CrystalReportsPresenter()
        {
            objModel = new ModelReports();
            objModelTracking = new ModelTracking();
        }

        /// <summary>
        /// Picks the cover-page query from the report code. "INT" goes to the integral front with
        /// process ID and culture, and "P7" goes to the IPM front with process and test IDs. Every
        /// other code, including null, falls to the generic front, which also receives the code
        /// itself and the culture. Matching uses the ordinal, case-sensitive comparison of a C#
        /// string switch, so "int" would take the generic branch.
        /// </summary>
        public DataTable GetPortada(int personTestID, int personProcessID, string reportType, string strKeyCode, string culture)
        {
            switch (reportType)
            {
                case "INT":
                    return objModel.GetInfoFrontIntegral(personProcessID, culture);
                case "P7":
                    // Arguments go in process-then-test order here, as in the generic call. The P7
                    // front receives no culture.
                    return objModel.GetInfoFrontIPM(personProcessID, personTestID);
                default:
                    return objModel.GetInfoFrontGenerica(personProcessID, personTestID, reportType, culture);
            }
        }

        /// <summary>
        /// Returns the raw bytes of a stored document by ID. Pair it with GetDocumentName to get a
        /// file name for the same ID.
        /// </summary>
        public byte[] GetDocumentFile(int documentID)
        {
            return objModelTracking.GetDocumentFile(documentID);
        }
        public string GetDocumentName(int documentID)
        {
            return objModelTracking.GetDocumentName(documentID);
        }

        /// <summary>
        /// Cover-page overload for competence reports. It takes no test ID and hands the report
        /// type string directly to GetCompetencesFront instead of switching on it.
        /// </summary>
        public DataTable GetPortada(int personProcessID, string strTipoReporte, string culture)
        {
            return objModel.GetCompetencesFront(personProcessID, strTipoReporte, culture);
        }
        /// <summary>
        /// Turns a culture string into the numeric language ID the statistics queries expect.
        /// GetEstaditicoFiltros, GetEstaditicoPromedios and GetEstaditicoFrecuencias call it on
        /// their culture argument just before forwarding.
        /// </summary>
        public int getLangId(string culture)
        {
            return objModel.getIdioma(culture);
        }
        /// <summary>
        /// Returns the model's boolean answer for the given company ID.
        /// </summary>
        public Boolean ActiveBasicCompetence(int IdEmpresa)
        {
            return objModel.BasicCompetenceActive(IdEmpresa);
        }

        /// <summary>
        /// Filter-based cover page. Every filter is nullable and passed in the same order to the
        /// shared objReportBusiness, so adding or reordering a filter means changing both
        /// signatures together.
        /// </summary>
        public DataTable GetPortada(int? vacancyID, int? vacancyStatusID, int? personProcessStatusID, int? elementID, int? levelID, DateTime? beginEvaluationDate, DateTime? endEvaluationDate, float? beginRange, float? endRange, int? companyID, int? EventID, int? PersonID, int? JobPositionID, string PersonName, int? carrerID, int? universityID, string Alias)
        {
            return this.objReportBusiness.GetPortada(vacancyID, vacancyStatusID, personProcessStatusID, elementID, levelID, beginEvaluationDate, endEvaluationDate, beginRange, endRange, companyID, EventID, PersonID, JobPositionID, PersonName, carrerID, universityID, Alias);
        }

        /// <summary>
        /// This overload differs from the (int, string, string) version only by its second
        /// parameter type. It reads the professional interview front for a process and person.
        /// </summary>
        public DataTable GetPortada(int personProcessID, int personID)
        {
            return objModel.GetProfesionalInterviewFront(personProcessID, personID);
        }

        public DataTable GetIdiomasPersona(int personaProcesoID)
        {
            return objModel.GetLanguagesPerson(personaProcesoID);
        }

        /// <summary>
        /// Maps a test code to the model's interpretation query: P1 to P16 plus the literal
        /// "IPM_Saludables". Most branches pass process ID, then test ID, then culture. P7,
        /// IPM_Saludables and P14 pass the test ID first, and P7 and IPM_Saludables take no
        /// culture. P10 yields an empty table named "PersonalidadCP" without touching the model.
        /// Any unlisted code, such as "INT" or null, returns null, so callers need a null check.
        /// </summary>
        public DataTable GetIntepretaciones(int examenPersonaID, int personaProcesoID, string tipoReporte, string culture)
        {
            switch (tipoReporte)
            {
                case "P3": return objModel.GetInterpretacionesAbstracta(personaProcesoID, examenPersonaID, culture);
                case "P6": return objModel.GetInterpretacionesTerman(personaProcesoID, examenPersonaID, culture);
                case "P5": return objModel.GetInterpretacionesBeta(personaProcesoID, examenPersonaID, culture);
                case "P1": return objModel.GetInterpretacionesClever(personaProcesoID, examenPersonaID, culture);
                case "P2": return objModel.GetInterpretacionesGordon(personaProcesoID, examenPersonaID, culture);
                case "P4": return objModel.GetInterpretacionesValoresDORBETRA(personaProcesoID, examenPersonaID, culture);
                case "P7": return objModel.GetInterpretacionesIPMDisfuncionales(examenPersonaID, personaProcesoID);
                case "P8": return objModel.GetInterpretacionesValoresAllPort(personaProcesoID, examenPersonaID, culture);
                case "P9": return objModel.GetInterpretacionesRaven(personaProcesoID, examenPersonaID, culture);
                case "P10": return new DataTable("PersonalidadCP");
                case "P11": return objModel.GetInterpretacionesBarsit(personaProcesoID, examenPersonaID, culture);
                case "P12": return objModel.GetInterpretacionesLFO(personaProcesoID, examenPersonaID, culture);
                case "P13": return objModel.GetInterpretacionesPPV(personaProcesoID, examenPersonaID, culture);
                case "IPM_Saludables": return objModel.GetInterpretacionesIPMSaludables(examenPersonaID, personaProcesoID);
                case "P14": return objModel.GetInterpretacionesCP(examenPersonaID, personaProcesoID, culture);
                case "P15": return objModel.GetInterpretacionesWON(personaProcesoID, examenPersonaID, culture);
                case "P16": return objModel.GetInterpretacionesKOS(personaProcesoID, examenPersonaID, culture);
                default: return null;
            }
          
        }
        /// <summary>
        /// Competence-report interpretations. The method name is the same, but there is no test ID,
        /// and the report type is forwarded rather than switched on.
        /// </summary>
        public DataTable GetIntepretaciones(int personaProcesoID, string strTipoReporte, string culture)
        {
            return objModel.GetCompetencesInterpretations(personaProcesoID, strTipoReporte, culture);

        }

        public DataTable GetPruebasIntegral(int personaProcesoID)
        {
                return objModel.GetPruebasIntegral(personaProcesoID);

        }

        public DataTable GetPruebasIntegralConPorcentaje(int personaProcesoID)
        {
            return objModel.GetPruebasIntegralConPorcentaje(personaProcesoID);

        }

        /// <summary>
        /// Nos devuelve la información para la gráfica del integral

        /// </summary>
        /// <param name="personaProcesoID"></param>
        /// <param name="examenPersonaID"></param>
        /// <param name="tipoReporte"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public DataTable GetIndicadoresGraficaIntegral(int personaProcesoID, int examenPersonaID, string tipoReporte, string culture,decimal sumaPeso=0)
        {

            // sumaPeso defaults to 0 when the caller omits it. It is forwarded unchanged along
            // with the report type and culture.
            return objModel.GetIndicadoresGraficaIntegral(personaProcesoID, examenPersonaID, tipoReporte, culture, sumaPeso);
        }

        public DataTable GetResultadosEntrevista(int personaProcesoID, string strKey)
        {
            return objModel.GetResultadosEntrevista(personaProcesoID);
        }
        public DataTable GetObservacionesEntrevista(int personaProcesoID)
        {
            return objModel.GetObservacionesEntrevista(personaProcesoID);
        }

        public DataTable GetPreguntasCentrales(int competenciaID, int empresaID, bool isLargeQuestion, string strKey)
        {

            // The competence ID, company ID and isLargeQuestion flag are forwarded together to a
            // single model query.
            return objModel.GetPreguntasCentrales(competenciaID, empresaID, isLargeQuestion);

        }
        public DataTable GetApuntes(int personProcessID)
        {
            return objModel.GetApuntes(personProcessID);
        }
        public string GetCandidato(int personProcessID)
        {
            // Returns the candidate as a single string for the process, unlike the table-returning
            // methods around it.
            return objModel.GetCandidato(personProcessID);
        }

        public DataTable GetPreguntasComplementarias(int competenciaID, int empresaID)
        {
            return objModel.GetPreguntasComplementarias(competenciaID, empresaID);
        }

        public DataTable GetGradosEvidencia(int empresaID)
        {
            return objModel.GetGradosEvidencia(empresaID);
        }

        public DataTable GetEstaditicoFiltros(int? vacancyID, int? vacancyStatusID, int? personProcessStatusID, int? elementID,
         int? levelID, string beginEvaluationDate, string endEvaluationDate, float? beginRange, float? endRange, int? companyID, int? EventID, int? JobPositionID, string PersonName, int? carrerID, int? universityID, string culture)
        {
            // Builds a new ReportsBusinessComponent for this call. Evaluation dates arrive as
            // strings here, while the averages and frequencies methods take DateTime?. The culture
            // is converted to a language ID through getLangId as the last argument.
            ReportsBusinessComponent OReportsBusinessComponent = new ReportsBusinessComponent();
            return OReportsBusinessComponent.GetEstaditicoFiltros(vacancyID, vacancyStatusID, personProcessStatusID, elementID, levelID,
            beginEvaluationDate, endEvaluationDate, beginRange, endRange, companyID, EventID, JobPositionID, PersonName, carrerID, universityID, getLangId(culture));

        }
      

        public DataTable GetEstaditicoPromedios(int? vacancyID, int? vacancyStatusID, int? personProcessStatusID, int? elementID, int? levelID, DateTime? beginEvaluationDate, DateTime? endEvaluationDate, float? beginRange, float? endRange, int? companyID, int? personID, string strKey, int? EventID, int? JobPositionID, string PersonName, int? carrerID, int? universityID,  string culture)
        {
            // When IsAdmin reports true for this person and company, personID becomes null before
            // being forwarded; otherwise the original value passes through. companyID must have a
            // value, since .Value on an empty Nullable<int> throws InvalidOperationException.
            // Example: personID 42 with IsAdmin false forwards 42; with IsAdmin true it forwards
            // null.
            personID = !objModel.IsAdmin(personID, companyID.Value) ? personID : null;

            ReportsBusinessComponent OReportsBusinessComponent = new ReportsBusinessComponent();
            return OReportsBusinessComponent.GetEstaditicoPromedios(vacancyID, vacancyStatusID, personProcessStatusID, elementID, levelID,
            beginEvaluationDate, endEvaluationDate, beginRange, endRange, companyID, personID, strKey, EventID, JobPositionID, PersonName, carrerID, universityID, getLangId(culture));
        }
        public DataTable GetEstaditicoFrecuencias(int? vacancyID, int? vacancyStatusID, int? personProcessStatusID, int? elementID,
            int? levelID, DateTime? beginEvaluationDate, DateTime? endEvaluationDate, float? beginRange, float? endRange,
            int? companyID, int? personID, string strKey, int? eventid, int? JobPositionID, string PersonName, int? carrerID, int? universityID, string culture)
        {
            // Unlike GetEstaditicoPromedios, this method forwards personID exactly as received,
            // with no admin check. It also converts culture through getLangId.
            ReportsBusinessComponent OReportsBusinessComponent = new ReportsBusinessComponent();
            return OReportsBusinessComponent.GetEstaditicoFrecuencias(vacancyID, vacancyStatusID, personProcessStatusID, elementID, levelID, beginEvaluationDate, endEvaluationDate, beginRange, endRange, companyID, personID, strKey, eventid, JobPositionID, PersonName, carrerID, universityID, getLangId(culture));
        }

        public DataTable GetLinearGraphData(int LanguageID, int examID, int personProcessID, string culture)
        {
            // The model receives language, then process, then exam, although this method takes
            // exam before process.
            return objModel.GetGraficaGordon(LanguageID, personProcessID, examID, culture);
        }

        public List<int> GetBasicComp(int personProcessID)
        {
            return objModel.GetBasicComp(personProcessID);
        }

        public DataTable GetCompetencesGraphData(int LanguageID, int personProcessID, string culture)
        {
            // Reads the individual competence graph for the process in the given culture.
            return objModel.GetIndividualCompetenciasGraph(personProcessID, culture);
        }

        /// <summary>
        /// Metodo para Obtener el tiempo registrado por la práctica de Raven
        /// </summary>
        /// <param name="examID">Evaluacion de Raven</param>
        /// <returns>Tiempo en Milisegundos</returns>
        public long RavenGetTime(int examID)
        {
            // Passes the fixed section value 61 with the exam ID, so callers supply only the exam.
            // The long result is given in the summary as milliseconds.
            return objModel.GetSectionRegisteredTime(61, examID);
        }

        /// <summary>
        /// Metodo para Obtener el tiempo registrado por la práctica de Won
        /// </summary>
        /// <param name="examID">Evaluacion de Won</param>
        /// <returns>Tiempo en Milisegundos</returns>
        public long WonGetTime(int examID)
        {
            // Unlike RavenGetTime, no section value is passed; the model call takes only the exam
            // ID.
            return objModel.GetsectionRegisteredTimeWon( examID);
        }

        public DataTable GetLinearGraphDataVPSW(int LanguageID, int examID, int personProcessID)
        {
            // Only the process and exam IDs reach the values chart query, in that order.
            return objModel.GetGraficaValores(personProcessID, examID);
        }

       

        /// <summary>
        /// Builds the chart data as three tables from three model calls over consecutive numeric
        /// ranges. The first range runs from 0 to 13 when IsIPM is true, or 0 to 18 when false; the
        /// second is 14 to 31 and the third is 32 to 46. Array positions 0 to 2 follow the order of
        /// the three ranges.
        /// </summary>
        public DataTable[] GetIPMGraphData(int examID, int personProcessID,bool IsIPM)
        {
            DataTable[] tables = { new DataTable(), new DataTable(), new DataTable() };
            // Example: IsIPM true sends bounds (0, 13); false sends (0, 18). The other two calls
            // do not depend on the flag.
            tables[0] = objModel.GetGraficaIPM(examID, personProcessID, 0, IsIPM?13:18);
            tables[1] = objModel.GetGraficaIPM(examID, personProcessID, 14, 31);
            tables[2] = objModel.GetGraficaIPM(examID, personProcessID, 32, 46);
            return tables;
        }
        public DataTable GetCLEGraphData(int personTestID, int personProcessID, string culture)
        {
            // Process ID goes before test ID in the model call, the reverse of this method's
            // parameters.
            return objModel.GetGraficaCLE( personProcessID, personTestID,culture);
        }
        public string[] GetLifoGraphData(int personProcessID,int examID,int tipo_calculo, string culture)
        {
            // tipo_calculo is forwarded to the model, which returns chart values as a string array
            // rather than a DataTable.
            return objModel.GetGraficaLFO( personProcessID, examID,tipo_calculo,  culture);
        }
        public string[] GetLifoGraphDataPerfil(int personProcessID, int examID, string culture)
        {
            // Profile variant of the chart call above, with no calculation-type argument.
            return objModel.GetGraficaLFOPerfil(personProcessID, examID, culture);
        }

        public DataTable GetInterviewCompetencesGraphData(int PersonProcessID)
        {
            return objModel.GetCompetenceInterviewGraph(PersonProcessID);
        }

        public DataTable GetCompetencesStatisticalGraphData(int? VACANCY_ID, int? VACANCY_STATUS_ID, int? PROCESS_PERSON_STATUS_ID, int? ADMINISTRATIVE_ELEMENT_ID, int? ORGANIZATIONAL_LEVEL_ID, DateTime? BEGIN_EVALUATION_DATE, DateTime? END_EVALUATION_DATE, float? BEGIN_YIELD_RANGE, float? END_YIELD_RANGE, int? COMPANY_ID, int? PERSON_ID, string StrKey, int? JobPositionID, string PersonName, int? EVENT_ID,int? carrerID, int? universityID,int idIdioma)
        {
            ReportsBusinessComponent OReportComponent = new ReportsBusinessComponent();
            // Language arrives here as a numeric idIdioma instead of a culture string, so a caller
            // holding a culture can convert it with getLangId first. StrKey, JobPositionID,
            // PersonName and EVENT_ID are passed in this method's own parameter order.
            return OReportComponent.GetStatisticalGraphData(VACANCY_ID, VACANCY_STATUS_ID, PROCESS_PERSON_STATUS_ID, ADMINISTRATIVE_ELEMENT_ID, ORGANIZATIONAL_LEVEL_ID, BEGIN_EVALUATION_DATE, END_EVALUATION_DATE, BEGIN_YIELD_RANGE, END_YIELD_RANGE, COMPANY_ID, PERSON_ID,
             StrKey, JobPositionID, PersonName, EVENT_ID, carrerID, universityID, idIdioma);
        }

        public DataTable GetChartVariables(int LanguageID,int ExamID, string culture)
        {
            return objModel.GetChartDataVariables(ExamID, culture);
        }

        public DataTable GetCompetencesChartVariables(int LanguageID, int personProcessID, string strKey)
        {
            // Uses a new InteractiveBusinessComponent, not the report model, and passes
            // LanguageID, process ID and strKey through.
            InteractiveBusinessComponent businessComponent = new InteractiveBusinessComponent();
            return businessComponent.GetCompetencesChartDataVariables(LanguageID, personProcessID, strKey);
        }

        public DataTable GetChartAllportVariables(int LanguageID, int ExamID, string culture)
        {
            return objModel.GetChartAllportVariables(ExamID,  culture);
        }

        public DataTable GetChartRanges(int LanguageID, int ExamID, string culture)
        {
            // Passes LanguageID, exam ID and culture to the range query.
            return objModel.GetChartDataRanges(LanguageID, ExamID, culture);
        }
        public DataTable GetPPVDataRanges(int LanguageID, int ExamID)
        {
            // The PPV range query takes a language ID and exam ID but no culture.
            return objModel.GetPPVtDataRanges(LanguageID, ExamID);
        }
   
        public DataTable GetCompetenceChartRanges(string culture)
        {
            return objModel.GetChartCompetencesRanges( culture);
        }

        public DataTable GetExcelResults(int userId, int companyID)
        {
            // Excel export rows for a user within a company.
            return objModel.GetExcelResults(userId, companyID);
        }

        public DataTable GetExcelResultsEntrevista(string personProcess, int companyID)
        {
            // The interview export receives its process identifiers as one string, not a list or
            // number.
            return objModel.GetExcelResultsEntrevista(personProcess, companyID);
        }

        /// <summary>
        /// Reporte Excel para los Perfiles del Usuario
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="companyID"></param>
        /// <param name="profileID"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public DataTable GetExcelProfile(int userID, int companyID, int? profileID, string culture)
        {
            // profileID may be null and is passed on as is, together with the culture.
            return objModel.GetExcelProfile(userID, companyID, profileID, culture);
        }

        public DataTable GetExcelProfileEntrevista(List<int> PersonProcessID)
        {
            // Takes a List<int> of process IDs and forwards the list reference to the model.
            return objModel.GetExcelProfileEntrevista(PersonProcessID);
        }

        public DataTable GetPerfilesComparativo(int userID)
        {
            return objModel.GetPerfilesComparativo(userID);
        }

        public DataTable GetCompareExcelResults(int userID, int perfilID, int companyID)
        {
            // Builds a new InteractiveBusinessComponent to produce the comparison export for a
            // user, profile and company.
            InteractiveBusinessComponent OInteractiveBusinessComponent = new InteractiveBusinessComponent();
            return OInteractiveBusinessComponent.GetCompareExcelResults(userID, perfilID, companyID);
        }
        public DataTable GetPuestoNivelFromPerfil(int profileID)
        {
            return objModel.GetPuestoNivelFromPerfil(profileID);

        }
        public DataTable GetFiltrosExcel(int? vacancyID, int? vacancyStatusID, int? personProcessStatusID, int? elementId,
        int? levelId, DateTime? beginDate, DateTime? endDate, int? beginRange, int? endRange, int? eventID, int? jobPositionID, int? ageIni, int? ageEnd,
        int? carrerID, int? universityID)
        {
            // The yield range and age bounds are int? here, while the statistics methods use
            // float? ranges. All filters pass straight through in declaration order.
            return objModel.GetFiltrosExcel(vacancyID, vacancyStatusID, personProcessStatusID, elementId, levelId, beginDate, endDate, beginRange, endRange, eventID, jobPositionID, ageIni, ageEnd,carrerID,universityID);
        }

        public void DeleteCandidates(int userID)
        {
          // Void method: it asks the tracking model to delete candidate data for the user ID, so
          // the caller has no result to check.
          objModelTracking.DeleteCandidatesData(userID);
        }

        public DataTable GetEntrevistaProfesionalExperiencia(Int32 personProcesID, Int32 personID)
        {
            // This method and the four after it share one shape: process ID and person ID are
            // forwarded to one model query each.
            return objModel.GetEntrevistaProfesionalExperiencia(personProcesID, personID);
        }

        public DataTable GetEntrevistaProfesionalLogros(Int32 personProcesID, Int32 personID)
        {
            return objModel.GetEntrevistaProfesionalLogros(personProcesID, personID);
        }

        public DataTable GetEntrevistaProfesionalFormacion(Int32 personProcesID, Int32 personID)
        {
            return objModel.GetEntrevistaProfesionalFormacion(personProcesID, personID);
        }

        public DataTable GetEntrevistaProfesionalConocimientos(Int32 personProcesID, Int32 personID)
        {
            return objModel.GetEntrevistaProfesionalConocimientos(personProcesID, personID);
        }

        public DataTable GetEntrevistaProfesionalResto(Int32 personProcesID, Int32 personID)
        {
            return objModel.GetEntrevistaProfesionalResto(personProcesID, personID);
        }

        public DataTable GetPruebasPorAplicar(int personProcessID, int languageId)
        {
            // Forwards to GetCompetencesTestsForEvaluate with the process ID and numeric language
            // ID.
            return objModel.GetCompetencesTestsForEvaluate(personProcessID, languageId);
        }

        public String GetMessageCPICorto(int personProcessID)
        {
            // Returns a single string for the process rather than a table.
            return objModel.GetMEssageCPI(personProcessID);
        }

        public DataTable GetPeopleSearch(int companyID, int? levelID, int? jobPositionID, string personName, double? beginRange, double? endRange, DateTime? beginRegisterDate, DateTime? endRegisterDate, int? eventID, int? beginAge, int? endAge, int loggedPersonID)
        {
            // loggedPersonID is forwarded last, after the search filters. Range bounds are double?
            // here.
            return objModel.GetPeopleReport(companyID, levelID, jobPositionID, personName, beginRange, endRange, beginRegisterDate, endRegisterDate, eventID, beginAge, endAge, loggedPersonID);
        }

        public DataTable GetShareDocumentsList(int userId)
        {
            return objModel.GetSharedDocumentsList(userId);
        }

        public DataTable GetReportEspecialData(int CompanyID, string PersonProcessIDs)
        {
            // Special reports come from a separate ModelSpecialReports created per call. Process
            // IDs travel as a single string.
            ModelSpecialReports objSpecialreportModel = new ModelSpecialReports();
            return objSpecialreportModel.GetReportEspecialData(CompanyID, PersonProcessIDs);
        }
        public DataTable GetMyVacancies(int personID, string vacancyAlias, string jobPositionName, int? statusID, int? organizationalLevelID, bool useFastTracking, DateTime? activationBeginDate, DateTime? activationEndDate, int? administrativeElementID, String personName, int currentPage, int maxRows, string selectedCompanies)
        {
            // A new TrackingBusinessComponent is created per call. currentPage, maxRows and the
            // selectedCompanies string are forwarded unchanged.
            return new TrackingBusinessComponent().GetMyVacancies(personID, vacancyAlias, jobPositionName, statusID, organizationalLevelID, useFastTracking, activationBeginDate, activationEndDate, administrativeElementID, personName, currentPage, maxRows,selectedCompanies);
        }

        /// <summary>
        /// Obtiene el resultado de la evaluación de competencias por prueba
        /// </summary>
        /// <param name="personProcessID">PersonProcessID</param>
        /// <returns>Relacion de los resultados por competencia</returns>
        public DataTable GetEvaluateCompetencesResults(int personProcessID, string culture)
        {
            return objModel.GetEvaluateCompetencesResults(personProcessID, culture);
        }

        /// <summary>
        /// Obtiene el resultado de las competencias por nivel por prueba
        /// </summary>
        /// <param name="personProcessID">PersonProcessID</param>
        /// <returns>Relacion de los resultados por competencia y nivel</returns>
        public DataTable GetEvaluateCompetencesPerfil(int personProcessID, string culture)
        {
            return objModel.GetEvaluateCompetencesPerfil(personProcessID, culture);
        }
        /// <summary>
        /// Informcaion de la vacante a evaluar
        /// </summary>
        /// <param name="personProcessID">PersonProcessID</param>
        /// <returns>Informcaion de la vacante a evaluar</returns>
        public DataTable GetEvaluateInfoFront(int personProcessID, string culture)
        {
            return objModel.GetEvaluateInfoFront(personProcessID, culture);
        }

        /// <summary>
        /// Registros de las competencias basicas
        /// </summary>
        /// <param name="personProcessID">PersonProcessID</param>
        /// <returns>Registros de las competencias basicas</returns>
        public DataTable GetEvaluateRequeriments(int personProcessID, string culture)
        {
            return objModel.GetEvaluateRequeriments(personProcessID, culture);
        }
        /// <summary>
        /// Resultado de las pruebas por nivel organizacional y departamento
        /// </summary>
        /// <param name="personProcessID">Apartir del candidato obtengo su nivel organizacional y el departamento</param>
        /// <returns>resultado de las pruebas por nivel organizacional y departamento</returns>
        public DataTable GetEvaluateCompetencesByLevelDes(int personProcessID, int companyID, string culture)
        {
            return objModel.GetEvaluateCompetencesByLevelDes(personProcessID, companyID, culture);
        }
        /// <summary>
        /// Obtiene resultado de las interpretaciones de la evaluación de las pruebas por evaluar
        /// </summary>
        /// <param name="personProcessID">PersonProcessID</param>
        /// <param name="levelOrgId"></param>
        /// <param name="isByCompany"></param>
        /// <returns>resultado de las interpretaciones de la evaluación de las pruebas por evaluar</returns>
        public DataTable GetEvaluateInterpretations(int personProcessID, int levelOrgId, bool isByCompany,int companyID, string culture)
        {
            // levelOrgId, isByCompany and companyID all reach the model along with the process ID
            // and culture.
            return objModel.GetEvaluateInterpretations(personProcessID, levelOrgId,isByCompany,companyID, culture);
        }
        /// <summary>
        /// Obtiene resultado de las recomendaciones de la evaluación de las pruebas por evaluar
        /// </summary>
        /// <param name="personProcessID">PersonProcessID</param>
        /// <returns>resultado de las recomendaciones de la evaluación de las pruebas por evaluar</returns>
        public DataTable GetEvaluateRecomendations(int personProcessID, bool isCompany, string culture)
        {
            return objModel.GetEvaluateRecomendations(personProcessID, isCompany, culture);
        }
        /// <summary>
        /// Configuraciones Simuladores {Cursos y Actividades)
        /// </summary>
        /// <param name="personProcessID">PersonProcessID</param>
        /// <returns>Configuraciones Simuladores {Cursos y Actividades)</returns>
        public DataTable GetEvaluateCourses(int[] personProcessID, int companyID)
        {
            // Courses and programs share one model query. This method passes false as its flag and
            // GetEvaluatePrograms passes true, with the same array of process IDs and company.
            return objModel.GetEvaluateCourses(personProcessID, false, companyID);
        }
        /// <summary>
        /// Configuraciones Simuladores {Programas de Desarrollo)
        /// </summary>
        /// <param name="personProcessID">PersonProcessID</param>
        /// <returns>Configuraciones Simuladores {Programas de Desarrollo)</returns>
        public DataTable GetEvaluatePrograms(int[] personProcessID, int companyID)
        {
            // Same query as GetEvaluateCourses, with the flag set to true.
            return objModel.GetEvaluateCourses(personProcessID, true, companyID);
        }

        public DataTable GetEvaluateTechnicalCourses(int personProcessID)
        {
            return objModel.GetEvaluateTechnicalCourses(personProcessID);
        }

        public DataTable GetEvaluateDevelopmentPersonalCourses(int personProcessID)
        {
            return objModel.GetEvaluateDevelopmentPersonalCourses(personProcessID);
        }

        public int GetCompanyIdFromPersonProcess(int personProcessID)
        {
            // Looks up the company ID for a process ID. GetEstaditicoPromedios needs a company ID
            // with a value, so this is one way to obtain it from a process.
            return objModel.GetCompanyIdFromPersonProcess(personProcessID);
        }

        public ModelIntermediateClasses.Lista_Clasificacion[] GetClasification(string culture)
        {
            // Returns an array of the model's Lista_Clasificacion entries for the culture.
            return objModel.GetClasificationReport(culture);
        }

        /// <summary>
        /// Maps the five color names Verde, Azul, Amarillo, Naranja and Rojo to the Green, Blue,
        /// Yellow, Orange and Red strings of MultiLanguageControls.CrystalReports. Matching is
        /// case-sensitive, so "verde" or any other value, including null, leaves the result empty.
        /// </summary>
        public string ColorString(string color)
        {
            // string.Empty is the value returned when no case matches.
            string result = string.Empty;

            switch (color)
            {
                case "Verde":
                    result = MultiLanguageControls.CrystalReports.Green;
                    break;
                case "Azul":
                    result = MultiLanguageControls.CrystalReports.Blue;
                    break;
                case "Amarillo":
                    result = MultiLanguageControls.CrystalReports.Yellow;
                    break;
                case "Naranja":
                    result = MultiLanguageControls.CrystalReports.Orange;
                    break;
                case "Rojo":
                    result = MultiLanguageControls.CrystalReports.Red;
                    break;
            }

            return result;
        }
    }



}
