/*
 * Serves data for printed reports, including charts, interpretations, cover pages and Excel
 * exports, keyed mostly by person-process and exam ids plus a culture code. Nearly every method
 * passes its arguments straight to one ModelReports instance created in the constructor. A few
 * methods create a new ReportsBusinessComponent or InteractiveBusinessComponent per call, and
 * getIdioma queries the Entities context directly. Report type codes such as "P3" or "INT" choose
 * the model call in the interpretation and cover methods. Several methods reorder their arguments
 * before forwarding, so the model signatures, not these parameter names, decide what reaches the
 * data layer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Helper.Classes;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Classes.Entitys.Reports;
using DORBETRA.Elrerio.Language;

namespace DORBETRA.Elrerio.Helper.Models.Reports
{
    /// <summary>
    /// Supplies data for printed report charts, interpretations and cover pages, mostly by
    /// forwarding to the report model.
    /// </summary>
    public class CrystalReportsPresenter
    {

        #region Attributes

        private ModelTracking objModelTracking;
        /// <summary>
        /// Shared by the forwarding methods of this presenter and created once in the constructor.
        /// </summary>
        private ModelReports objModel;
        /// <summary>
        /// Initialised at declaration, while the statistics method below creates its own instance
        /// instead of using this one.
        /// </summary>
        private ReportsBusinessComponent objReportBusiness = new ReportsBusinessComponent();

        #endregion Attributes 

        #region Methods 

        public CrystalReportsPresenter()
        {
            objModel = new ModelReports();
            objModelTracking = new ModelTracking();
        }

        /// <summary>
        /// Passes the process id and the language text id through in the same order.
        /// </summary>
        public DataTable GetInterviewCompetencesGraphData(int PersonProcessID, int idTextoIdioma)
        {
            return objModel.GetCompetenceInterviewGraph(PersonProcessID, idTextoIdioma);
        }

        /// <summary>
        /// Keyed only by the process id; no culture is involved.
        /// </summary>
        public DataTable GetIdiomasPersona(int personaProcesoID)
        {
            return this.objModel.GetLanguagesPerson(personaProcesoID);
        }

        public DataTable GetPruebasIntegralConPorcentaje(int personaProcesoID)
        {
            return this.objModel.GetPruebasIntegralConPorcentaje(personaProcesoID);
        }

        /// <summary>
        /// Callers that omit sumaPeso send 0 to the model.
        /// </summary>
        public List<IndicatorsGraphInt> GetIndicadoresGraficaIntegral(int personaProcesoID, int examenPersonaID, string tipoReporte, string culture, decimal sumaPeso = 0)
        {
            return this.objModel.GetIndicadoresGraficaIntegral(personaProcesoID, examenPersonaID, tipoReporte, culture, sumaPeso);
        }

        /// <summary>
        /// Chooses the interpretation source by report type code. An unknown code returns null,
        /// while "P10" returns an empty list, so callers must handle both.
        /// </summary>
        public List<Interpretations> GetIntepretaciones(int examenPersonaID, int personaProcesoID, string tipoReporte, string culture)
        {
            List<Interpretations> retValue = null;

            // Codes are matched exactly and case-sensitively, so "p3" or " P3" falls to the
            // default branch and returns null.
            switch (tipoReporte)
            {
                case "P3":
                    retValue = this.objModel.GetInterpretacionesAbstracta(personaProcesoID, examenPersonaID, culture);
                    break;
                case "P6":
                    retValue = this.objModel.GetInterpretacionesTerman(personaProcesoID, examenPersonaID, culture);
                    break;
                case "P5":
                    retValue = this.objModel.GetInterpretacionesBeta(personaProcesoID, examenPersonaID, culture);
                    break;
                case "P1":
                    retValue = this.objModel.GetInterpretacionesClever(personaProcesoID, examenPersonaID, culture);
                    break;
                case "P2":
                    retValue = this.objModel.GetInterpretacionesGordon(personaProcesoID, examenPersonaID, culture);
                    break;
                case "P4":
                    retValue = this.objModel.GetInterpretacionesValoresDORBETRA(personaProcesoID, examenPersonaID, culture);
                    break;
                case "P7":
                    // The IPM sources take the exam id first and the process id second, the
                    // reverse of most other cases in this switch.
                    retValue = this.objModel.GetInterpretacionesIPMDisfuncionales(examenPersonaID, personaProcesoID);
                    break;
                case "P8":
                    retValue = this.objModel.GetInterpretacionesValoresAllPort(personaProcesoID, examenPersonaID, culture);
                    break;
                case "P9":
                    retValue = this.objModel.GetInterpretacionesRaven(personaProcesoID, examenPersonaID, culture);
                    break;
                case "P10":
                    retValue = new List<Interpretations>();
                    break;
                case "P11":
                    retValue = this.objModel.GetInterpretacionesBarsit(personaProcesoID, examenPersonaID, culture);
                    break;
                case "P12":
                    retValue = this.objModel.GetInterpretacionesLFO(personaProcesoID, examenPersonaID, culture);
                    break;
                case "P13":
                    retValue = this.objModel.GetInterpretacionesPPV(personaProcesoID, examenPersonaID, culture);
                    break;
                case "IPM_Saludables":
                    retValue = this.objModel.GetInterpretacionesIPMSaludables(examenPersonaID, personaProcesoID);
                    break;
                case "P14":
                    // Also takes the exam id first, but unlike the other IPM-style calls it
                    // receives the culture.
                    retValue = this.objModel.GetInterpretacionesCP(examenPersonaID, personaProcesoID, culture);
                    break;
                case "P15":
                    retValue = this.objModel.GetInterpretacionesWON(personaProcesoID, examenPersonaID, culture);
                    break;
                case "P16":
                    retValue = this.objModel.GetInterpretacionesKOS(personaProcesoID, examenPersonaID, culture);
                    break;
                default:
                    break;
            }

            return retValue;
        }

        /// <summary>
        /// Competence interpretations need no exam id; the report type string is passed to the
        /// model unchanged rather than choosing a branch here.
        /// </summary>
        public List<Interpretations> GetIntepretaciones(int personaProcesoID, string strTipoReporte, string culture)
        {
            return this.objModel.GetCompetencesInterpretations(personaProcesoID, strTipoReporte, culture);
        }

        /// <summary>
        /// "INT" builds the integral cover and "P7" the IPM cover; every other code goes to the
        /// generic cover, which receives the report type itself.
        /// </summary>
        public List<PersonInfoReport> GetPortada(int personTestID, int personProcessID, string reportType, string strKeyCode, string culture)
        {
            // Every branch overwrites this list, so the result is whatever the chosen model call
            // returns.
            List<PersonInfoReport> retValue = new List<PersonInfoReport>();

            switch (reportType)
            {
                case "INT":
                    retValue = this.objModel.GetInfoFrontIntegral(personProcessID, culture);
                    break;
                case "P7":
                    // Passes the process id before the test id, the reverse of this method's
                    // parameter order, and no culture.
                    retValue = this.objModel.GetInfoFrontIPM(personProcessID, personTestID);
                    break;
                default:
                    // Generic covers also take the process id first, then the test id, report type
                    // and culture; a code such as "P5" lands here.
                    retValue = this.objModel.GetInfoFrontGenerica(personProcessID, personTestID, reportType, culture);
                    break;
            }

            return retValue;
        }

        /// <summary>
        /// Competence covers are chosen by the model from strTipoReporte, with no test id.
        /// </summary>
        public List<PersonInfoReport> GetPortada(int personProcessID, string strTipoReporte, string culture)
        {
            return this.objModel.GetCompetencesFront(personProcessID, strTipoReporte, culture);
        }

        public long RavenGetTime(int examID)
        {
            // Reads the registered time for section 61 of the given exam.
            return this.objModel.GetSectionRegisteredTime(61, examID);
        }

        public DataTable GetLinearGraphData(int LanguageID, int examID, int personProcessID, string culture)
        {
            // The model expects the process id before the exam id, the reverse of this method's
            // parameter order.
            return this.objModel.GetGraficaGordon(LanguageID, personProcessID, examID, culture);
        }

        /// <summary>
        /// Language and exam ids are forwarded in the same order, with no culture.
        /// </summary>
        public DataTable GetPPVDataRanges(int LanguageID, int ExamID)
        {
            return this.objModel.GetPPVtDataRanges(LanguageID, ExamID);
        }

        /// <summary>
        /// LanguageID is accepted but not passed on; only the exam and culture reach the model.
        /// </summary>
        public DataTable GetChartVariables(int LanguageID, int ExamID, string culture)
        {
            return this.objModel.GetChartDataVariables(ExamID, culture);
        }

        /// <summary>
        /// Unlike GetChartVariables, all three arguments reach the model here, in the same order.
        /// </summary>
        public DataTable GetChartRanges(int LanguageID, int ExamID, string culture)
        {
            return this.objModel.GetChartDataRanges(LanguageID, ExamID, culture);
        }

        /// <summary>
        /// All eighteen arguments, nulls included, go through in the same order; the yield range
        /// here is float, while GetFiltrosExcel takes int range bounds.
        /// </summary>
        public DataTable GetCompetencesStatisticalGraphData(int? VACANCY_ID, int? VACANCY_STATUS_ID,
            int? PROCESS_PERSON_STATUS_ID, int? ADMINISTRATIVE_ELEMENT_ID, int? ORGANIZATIONAL_LEVEL_ID,
            DateTime? BEGIN_EVALUATION_DATE, DateTime? END_EVALUATION_DATE, float? BEGIN_YIELD_RANGE, float? END_YIELD_RANGE,
            int? COMPANY_ID, int? PERSON_ID, string StrKey, int? JobPositionID, string PersonName, int? EVENT_ID, int? carrerID, int? universityID,
            int idIdioma)
        {
            ReportsBusinessComponent objRBC = new ReportsBusinessComponent();
            return objRBC.GetStatisticalGraphData(VACANCY_ID, VACANCY_STATUS_ID,
                PROCESS_PERSON_STATUS_ID, ADMINISTRATIVE_ELEMENT_ID, ORGANIZATIONAL_LEVEL_ID,
                BEGIN_EVALUATION_DATE, END_EVALUATION_DATE, BEGIN_YIELD_RANGE, END_YIELD_RANGE,
                COMPANY_ID, PERSON_ID, StrKey, JobPositionID, PersonName, EVENT_ID, carrerID, universityID, idIdioma);
        }

        /// <summary>
        /// Resolves the culture through the model, whereas getIdioma below queries Idioma_Catalogo
        /// directly.
        /// </summary>
        public int getLangId(string culture)
        {
            return this.objModel.getIdioma(culture);
        }

        /// <summary>
        /// The results and profile variants take the same process id and culture and differ only in
        /// the model call.
        /// </summary>
        public DataTable GetEvaluateCompetencesResults(int personProcessID, string culture)
        {
            return this.objModel.GetEvaluateCompetencesResults(personProcessID, culture);
        }

        public DataTable GetEvaluateCompetencesPerfil(int personProcessID, string culture)
        {
            return this.objModel.GetEvaluateCompetencesPerfil(personProcessID, culture);
        }

        /// <summary>
        /// tipo_calculo is passed through untouched; the profile variant below takes no such
        /// argument.
        /// </summary>
        public string[] GetLifoGraphData(int personProcessID, int examID, int tipo_calculo, string culture)
        {
            return this.objModel.GetGraficaLFO(personProcessID, examID, tipo_calculo, culture);
        }

        public string[] GetLifoGraphDataPerfil(int personProcessID, int examID, string culture)
        {
            return this.objModel.GetGraficaLFOPerfil(personProcessID, examID, culture);
        }

        /// <summary>
        /// Returns three tables covering separate item ranges. The first ends at 13 for IPM and at
        /// 18 otherwise, and the second always starts at 14, so in the non-IPM case items 14 to 18
        /// fall in both tables.
        /// </summary>
        public DataTable[] GetIPMGraphData(int examID, int personProcessID, Boolean IsIPM)
        {
            // Always returns exactly three tables, filled by three separate model calls in order.
            var objDataTables = new DataTable[3];
            // These empty tables are replaced by the next three assignments.
            objDataTables[0] = new DataTable();
            objDataTables[1] = new DataTable();
            objDataTables[2] = new DataTable();
            objDataTables[0] = this.objModel.GetGraficaIPM(examID, personProcessID, 0, IsIPM ? 13 : 18);
            // The second and third ranges, 14 to 31 and 32 to 46, are the same for both IsIPM
            // values; only the first call depends on the flag.
            objDataTables[1] = this.objModel.GetGraficaIPM(examID, personProcessID, 14, 31);
            objDataTables[2] = this.objModel.GetGraficaIPM(examID, personProcessID, 32, 46);

            return objDataTables;
        }

        /// <summary>
        /// Sends the process id before the test id, the reverse of this method's parameter order.
        /// </summary>
        public DataTable GetCLEGraphData(int personTestID, int personProcessID, string culture)
        {
            return this.objModel.GetGraficaCLE(personProcessID, personTestID, culture);
        }

        /// <summary>
        /// LanguageID is ignored here as well.
        /// </summary>
        public DataTable GetLinearGraphDataVPSW(int LanguageID, int examID, int personProcessID)
        {
            // The process id goes before the exam id, reversing this method's order.
            return this.objModel.GetGraficaValores(personProcessID, examID);
        }

        public DataTable GetCompetencesGraphData(int LanguageID, int personProcessID, string culture)
        {
            return this.objModel.GetIndividualCompetenciasGraph(personProcessID, culture);
        }

        /// <summary>
        /// Returns the model's List of int for the process as it is.
        /// </summary>
        public List<int> GetBasicComp(int personProcessID)
        {
            return this.objModel.GetBasicComp(personProcessID);
        }

        /// <summary>
        /// LanguageID is ignored; the variables depend only on exam and culture.
        /// </summary>
        public DataTable GetChartAllportVariables(int LanguageID, int ExamID, string culture)
        {
            return this.objModel.GetChartAllportVariables(ExamID, culture);
        }

        /// <summary>
        /// These ranges depend only on the culture, so they are the same for every person and exam.
        /// </summary>
        public DataTable GetCompetenceChartRanges(string culture)
        {
            return this.objModel.GetChartCompetencesRanges(culture);
        }

        /// <summary>
        /// A new InteractiveBusinessComponent is created per call; language, process id and key are
        /// forwarded in that order.
        /// </summary>
        public DataTable GetCompetencesChartVariables(int LanguageID, int personProcessID, string strKey)
        {
            return new InteractiveBusinessComponent().GetCompetencesChartDataVariables(LanguageID, personProcessID, strKey);
        }

        /// <summary>
        /// strKey is not used; the results depend only on the process id.
        /// </summary>
        public DataTable GetResultadosEntrevista(int personaProcesoID, string strKey)
        {
            return this.objModel.GetResultadosEntrevista(personaProcesoID);
        }

        /// <summary>
        /// Takes a long process id, unlike most methods here, which take int.
        /// </summary>
        public string GetMessageCPICorto(long personProcessID)
        {
            return this.objModel.GetMEssageCPI(personProcessID);
        }

        public DataTable GetObservacionesEntrevista(int personaProcesoID)
        {
            return this.objModel.GetObservacionesEntrevista(personaProcesoID);
        }

        /// <summary>
        /// Forwards the long process id and the language id in the same order.
        /// </summary>
        public DataTable GetPruebasPorAplicar(long personProcessID, int laguageId)
        {
            return this.objModel.GetCompetencesTestsForEvaluate(personProcessID, laguageId);
        }
        /// <summary>
        /// Forwards the long process id unchanged and returns the model's boolean as is.
        /// </summary>
        public bool isSolidPersonProcessSaved(long PersonProcessId)
        {
            return this.objModel.IsSolidCompetencesIndicators(PersonProcessId);
        }

        public DataTable GetEvaluateTechnicalCourses(int personProcessID)
        {
            return this.objModel.GetEvaluateTechnicalCourses(personProcessID);
        }

        public DataTable GetEvaluateRequeriments(int personProcessID, string culture)
        {
            return this.objModel.GetEvaluateRequeriments(personProcessID, culture);
        }

        /// <summary>
        /// isCompany is forwarded unchanged; the model decides what it selects.
        /// </summary>
        public DataTable GetEvaluateRecomendations(int personProcessID, bool isCompany, string culture)
        {
            return this.objModel.GetEvaluateRecomendations(personProcessID, isCompany, culture);
        }

        /// <summary>
        /// All five arguments go to the model in the same order.
        /// </summary>
        public DataTable GetEvaluateInterpretations(int personProcessID, int levelOrgId, bool isByCompany, int companyID, string culture)
        {
            return this.objModel.GetEvaluateInterpretations(personProcessID, levelOrgId, isByCompany, companyID, culture);
        }

        /// <summary>
        /// Courses and programs share one model call; the boolean false selects courses and true
        /// selects programs, as in GetEvaluatePrograms below.
        /// </summary>
        public DataTable GetEvaluateCourses(int[] personProcessID, int companyID, string culture)
        {
            return this.objModel.GetEvaluateCourses(personProcessID, false, companyID, culture);
        }

        public DataTable GetEvaluateCompetencesByLevelDes(int personProcessID, int companyID, string culture)
        {
            return this.objModel.GetEvaluateCompetencesByLevelDes(personProcessID, companyID, culture);
        }

        public DataTable GetEvaluateInfoFront(int personProcessID, string culture)
        {
            return this.objModel.GetEvaluateInfoFront(personProcessID, culture);
        }

        public DataTable GetEvaluatePrograms(int[] personProcessID, int companyID, string culture)
        {
            return this.objModel.GetEvaluateCourses(personProcessID, true, companyID, culture);
        }

        /// <summary>
        /// Keyed by a user id rather than a process id.
        /// </summary>
        public DataTable GetPerfilesComparativo(int userID)
        {
            return this.objModel.GetPerfilesComparativo(userID);
        }

        /// <summary>
        /// All fifteen filters go through in the same order, nulls included; here the range bounds
        /// and the ages are int.
        /// </summary>
        public DataTable GetFiltrosExcel(int? vacancyID, int? vacancyStatusID, int? personProcessStatusID, int? elementId, int? levelId,
                                DateTime? beginDate, DateTime? endDate, int? beginRange, int? endRange, int? eventID, int? jobPositionID, int? ageIni, int? ageEnd, int? carrerID, int? universityID)
        {
            return this.objModel.GetFiltrosExcel(vacancyID, vacancyStatusID, personProcessStatusID, elementId, levelId, beginDate, endDate, beginRange, endRange, eventID, jobPositionID, ageIni, ageEnd, carrerID, universityID);
        }

        public DataTable GetPuestoNivelFromPerfil(int profileID)
        {
            return this.objModel.GetPuestoNivelFromPerfil(profileID);
        }
        /// <summary>
        /// profileID may be null and is passed through as it is.
        /// </summary>
        public DataTable GetExcelProfile(int userID, int companyID, int? profileID, string culture)
        {
            return this.objModel.GetExcelProfile(userID, companyID, profileID, culture);
        }
        /// <summary>
        /// Creates a new InteractiveBusinessComponent for this call instead of using objModel.
        /// </summary>
        public DataTable GetCompareExcelResults(int userID, int perfilID, int companyID)
        {
            return new InteractiveBusinessComponent().GetCompareExcelResults(userID, perfilID, companyID);
        }

        public DORBETRA.Elrerio.Helper.Classes.Entitys.Lista_Clasificacion[] GetClasification(string culture)
        {
            return this.objModel.GetClasificationReport(culture);
        }

        /// <summary>
        /// Maps the Spanish colour names stored in the data to localized text; any other value,
        /// including null, gives an empty string.
        /// </summary>
        public string ColorString(string color)
        {
            string result = string.Empty;

            // Matching is exact and case-sensitive, so "verde" or "Verde " also gives an empty
            // string.
            switch (color)
            {
                case "Verde":
                    result = LngElrerioHelper.Green;
                    break;
                case "Azul":
                    result = LngElrerioHelper.Blue;
                    break;
                case "Amarillo":
                    result = LngElrerioHelper.Yellow;
                    break;
                case "Naranja":
                    result = LngElrerioHelper.Orange;
                    break;
                case "Rojo":
                    result = LngElrerioHelper.Red;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Unlike the other interpretation methods, this one goes to a new
        /// InteractiveBusinessComponent and passes a language id instead of a culture string.
        /// </summary>
        public List<Interpretations> GetInterpretacionesClever(int personProcessID, int personTestID, string culture)
        {
            // The culture is first turned into a language id through getIdioma.
            return new InteractiveBusinessComponent().GetIntepretacionesClever(personProcessID, personTestID, this.getIdioma(culture));
        }

        /// <summary>
        /// Keyed by company id; the boolean comes back from the model unchanged.
        /// </summary>
        public Boolean ActiveBasicCompetence(int IdEmpresa)
        {
            return this.objModel.BasicCompetenceActive(IdEmpresa);
        }
        public int GetCompanyIdFromPersonProcess(int personProcessID)
        {
            return this.objModel.GetCompanyIdFromPersonProcess(personProcessID);
        }

        /// <summary>
        /// Looks up the language id by exact culture code. An unknown code yields 0, and more than
        /// one match throws from SingleOrDefault.
        /// </summary>
        public int getIdioma(String culture)
        {
            int idiomaId = 0;
            // A new context is created for this lookup and disposed when the using block ends,
            // separate from objModel.
            using (Entities cx = new Entities())
            {
                // The Equals comparison is translated into a SQL query, so case-sensitivity
                // follows the database column's collation rather than C# string rules.
                idiomaId = cx.Idioma_Catalogo
                        .Where(ic => ic.codigo.Equals(culture))
                        .Select(ic => ic.id_idioma).SingleOrDefault();
            }

            return idiomaId;
        }
        #endregion Methods
    }
}
