/*
 * Helper methods that turn stored test results into values, labels and texts for reports. They
 * cover K-factor corrections per variable code, test-type labels, a numbered range table, Kostick
 * interpretation texts with joining words, Cleaver percentile counts and result lookups, and fixed
 * Spanish texts for answer time. The competency and interview methods only pick a worker method by
 * report type code. Every method that reads the database opens its own Entities context in a using
 * block and disposes it before returning. The only state carried between calls is the family and
 * level that the Kostick methods pass by reference.
 */
using System;
using System.Collections.Generic;
using System.Data;  
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;
using DORBETRA.Elrerio.Helper;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Classes.Entitys.Reports;
using DORBETRA.Elrerio.Language;

namespace DORBETRA.Elrerio.Helper.Models.Reports
{
    public partial class ModelReports : BaseModel
    {
        #region Private Methods
        /// <summary>
        /// For V64, V59 and V62 the K factor is valorK times 0.5, 0.4 or 0.2, rounded half away
        /// from zero; V66 and V67 use valorK unchanged. When isNatural is true the result is valor
        /// minus that factor, otherwise the factor itself. Example: V64 with valor 20 and valorK 7
        /// gives 7 × 0.5 = 3.5, which rounds to 4, so the natural value is 16. Any other code
        /// returns valor when isNatural is true and 0 when it is false. The listed codes need
        /// valorK to have a value, and natural mode needs valor, because .Value throws on null.
        /// </summary>
        private decimal getNaturalOrFactorK(string codigo, int? valor, int? valorK, bool isNatural)
        {
            // Stays 0 for an unlisted code when isNatural is false, since the default branch only
            // returns early in natural mode.
            decimal valorNaturalOFactork = 0;
            switch (codigo)
            {
                case "V64":
                    if (isNatural)
                    {
                        decimal? valorSpan = (decimal?)valor;
                        // The int? times a double gives a double?, which is cast to decimal before
                        // rounding, so a 3.5 rounds to 4 and not to the even 4 or 2 of banker's
                        // rounding.
                        decimal factorK = Math.Round((decimal)(valorK * 0.5).Value, MidpointRounding.AwayFromZero);
                        valorNaturalOFactork = (valorSpan - factorK).Value;
                    }
                    else
                    {
                        valorNaturalOFactork = Math.Round((decimal)(valorK * 0.5).Value, MidpointRounding.AwayFromZero);
                    }
                    break;
                case "V59":
                    if (isNatural)
                    {
                        decimal? valorLie = (decimal?)valor;
                        decimal factorK = Math.Round((decimal)(valorK * 0.4).Value, MidpointRounding.AwayFromZero);
                        valorNaturalOFactork = (valorLie - factorK).Value;
                    }
                    else
                    {
                        valorNaturalOFactork = Math.Round((decimal)(valorK * 0.4).Value, MidpointRounding.AwayFromZero);
                    }
                    break;
                case "V66":

                    if (isNatural)
                    {
                        decimal? valorLie = (decimal?)valor;
                        decimal factorK = Math.Round((decimal)valorK.Value, MidpointRounding.AwayFromZero);
                        valorNaturalOFactork = (valorLie - factorK).Value;
                    }
                    else
                    {
                        valorNaturalOFactork = Math.Round((decimal)valorK.Value, MidpointRounding.AwayFromZero);
                    }
                    break;
                case "V67":

                    if (isNatural)
                    {
                        decimal? valorLie = (decimal?)valor;
                        decimal factorK = Math.Round((decimal)valorK.Value, MidpointRounding.AwayFromZero);
                        valorNaturalOFactork = (valorLie - factorK).Value;
                    }
                    else
                    {
                        valorNaturalOFactork = Math.Round((decimal)valorK.Value, MidpointRounding.AwayFromZero);
                    }
                    break;
                case "V62":
                    if (isNatural)
                    {
                        decimal? valorHE12 = (decimal?)valor;
                        decimal factorK = Math.Round((decimal)(valorK * 0.2).Value, MidpointRounding.AwayFromZero);
                        valorNaturalOFactork = (valorHE12 - factorK).Value;
                    }
                    else
                    {
                        valorNaturalOFactork = Math.Round((decimal)(valorK * 0.2).Value, MidpointRounding.AwayFromZero);
                    }
                    break;
                default:
                    if (isNatural)
                    {
                        // Unlisted codes get no correction: the raw value is returned as it is.
                        return ((decimal)valor.Value);
                    }
                    break;
            }
            return valorNaturalOFactork;
        }


        /// <summary>
        /// Maps a test type code to a Spanish label: "o" gives Contenido, "s", "s1", "s2" and "s3"
        /// give Suplementaria, and "v" gives Validacion. Any other value, including null, which a
        /// string switch sends to default, gives Basica.
        /// </summary>
        private string getClasificacion(string tipo)
        {
            switch (tipo)
            {
                case "o":
                    return "Contenido";
                case "s1":
                    return "Suplementaria"; 
                case "s2":
                    return "Suplementaria";
                case "s3":
                    return "Suplementaria";
                case "s":
                    return "Suplementaria";
                case "v":
                    return "Validacion";
                default:
                    return "Basica"; 
            }
        }
        /// <summary>
        /// Builds a one-row table with one column per distinct percentile range of the person's
        /// test. The columns are named R1..Rn and hold 1..n; for example, three distinct ranges
        /// give R1, R2 and R3 holding 1, 2 and 3. With no ranges the table has no columns and one
        /// empty row.
        /// </summary>
        public DataTable GetPPVtDataRanges(int languageID, int personTestID)
        {
            using (Entities context = new Entities())
            {
                int testId = cInt(GetTestIdFromPersonTestId(personTestID));
                // Distinct is applied to the range values, so the number of columns is the number
                // of different ranges and not the number of rows.
                int count = context.Rangos_percentil.Where(r => r.id_prueba == testId).Select(r => r.rango).Distinct().ToList().Count();
                DataTable dt = new DataTable("Rangos");
                for (int i = 0; i < count; i++)
                {
                    // Columns are created without a type, so they are string columns and the
                    // numbers written below are stored as text.
                    DataColumn dcR = new DataColumn("R" + (i + 1).ToString());
                    dt.Columns.Add(dcR);
                }
                DataRow row = dt.NewRow();
                dt.Rows.Add(row);
                for (int i = 0; i < count; i++)
                {
                    dt.Rows[0][i] = i + 1;
                }
                // Marks the added row as unchanged, so the table reports no pending changes to
                // whatever consumes it.
                dt.AcceptChanges();
                return dt;
            }
        }
          
        #region Competencies
 
 
        /// <summary>
        /// Gets the interpreations for the person's competencies report in specific language
        /// </summary>
        /// <param name="personProcessID">id of the person and the process</param>  
        /// <param name="culture">the culture in which the text will be returned (en-US or es-MX)</param>
        /// <returns>the list of the narrative interpretations</returns>
        public List<Interpretations> GetCompetencesInterpretations(int personProcessID, string reportType, string culture)
        {
            List<Interpretations> interpretaciones = new List<Interpretations>();
            // Only "ENTC" (interview) and "COMPI" (individual competencies) are handled; any other
            // report type returns the empty list created above.
            switch (reportType)
            {
                case "ENTC":
                    interpretaciones = GetInterviewCompetencesInterpretations(personProcessID);
                    break;
                case "COMPI":
                    interpretaciones = GetIndividualCompetencesInterpretations(personProcessID, culture);
                    break;
            }
            return interpretaciones;
        }

      
         
        #endregion
 
        /// <summary>
        /// Joins the person process to its vacancy. Indexing [0] throws when no vacancy matches, so
        /// callers must pass an existing person process id.
        /// </summary>
        private Vacante GetVacancyByPersonProcess(int personProcessID)
        {
            using (Entities context = new Entities())
            {
                return (from pp in context.Persona_Proceso
                        join v in context.Vacante on pp.id_vacante equals v.id_vacante
                        where pp.id_persona_proceso == personProcessID
                        select v).ToList()[0];

            }
        }
        /// <summary>
        /// A vacancy that is open or closed is dated now. In any other status the date is the
        /// latest fin_historico among the history rows where that vacancy was open or closed.
        /// </summary>
        private DateTime? GetReportDate(Vacante vacancy)
        {
            if (vacancy.id_estatus == (int)VacancyStatus.Open || vacancy.id_estatus == (int)VacancyStatus.Closed)
            {
                return System.DateTime.Now;
            }
            else
            {
                using (Entities context = new Entities())
                {
                    return context.Historia_Vacante.Where(r => r.id_vacante == vacancy.id_vacante &&
                       (r.id_estatus == (int)VacancyStatus.Open || r.id_estatus == (int)VacancyStatus.Closed))
                       .Max(f => f.fin_historico);
                }
            }
        }
        #endregion ReportKostick

        #region ReportPpv
        /// <summary>
        /// Busca las interpretaciones para el Examen PPV
        /// </summary>
        /// <param name="processID">Id del proceso de evaluación en el que se realizó el examen</param>
        /// <param name="examID">Id del examen para el cúal se buscan las interpretaciones</param>
        /// <returns>Lista Llena con las interpretaciones del Examen</returns>
        public List<Interpretations> GetInterpretacionesPPV(int processID, long examID, string culture)
        {

            // Delegates the whole lookup to the business component, turning the culture into a
            // language id with getIdioma.
            InteractiveBusinessComponent businessComponent = new InteractiveBusinessComponent();
            return businessComponent.GetInterpretacionesPPV(processID, examID, getIdioma(culture));
        }
        #endregion Report PPV
        #region Report Kostick
        /// <summary>
        /// Busca las interpretaciones para el Examen Kostick
        /// </summary>
        /// <param name="processID">Id del proceso de evaluación en el que se realizó el examen</param>
        /// <param name="examID">Id del examen para el cúal se buscan las interpretaciones</param>
        /// <returns>Lista Llena con las interpretaciones del Examen</returns>
        public List<Interpretations> GetInterpretacionesKOS(int processID, long examID, string culture)
        {
            using (Entities context = new Entities())
            {
                var testId = cInt(GetTestIdFromPersonTestId((int)examID));
                // Finds the language row whose code equals the culture. An unknown culture gives
                // null, and reading id_idioma on the next line then throws.
                var idIdioma = context.Idioma_Catalogo.Where(ti => ti.codigo.Equals(culture)).FirstOrDefault();
                List<Interpretaciones_Kostick_Sel_Result> interpretationsList = context.Interpretaciones_Kostick_Sel(examID, processID, idIdioma.id_idioma).ToList();
                   
                List<Interpretations> interpretaciones = new List<Interpretations>();
                // Splits the stored procedure rows into the C.G, A.O and R sections. Rows with any
                // other tipoint are dropped, and the output lists C.G rows first, then A.O, then
                // R.
                List<Interpretaciones_Kostick_Sel_Result> interpretacionesCG =
                    interpretationsList.Where(p => p.tipoint == "C.G").ToList();
                List<Interpretaciones_Kostick_Sel_Result> interpretacionesAO =
                    interpretationsList.Where(p => p.tipoint == "A.O").ToList();
                List<Interpretaciones_Kostick_Sel_Result> interpretacionesR =
                    interpretationsList.Where(p => p.tipoint == "R").ToList();

                int current_family = 0;
                string before_level_family = string.Empty;
                
                CategorizeInterpretations(interpretaciones, interpretacionesCG, ref current_family, ref before_level_family);               
                // The family tracker is reset before A.O, so its first row is never joined to the
                // last C.G row. It is not reset before R, but R rows never get a joining word
                // because only C.G and A.O qualify.
                current_family = 0;
                before_level_family = string.Empty;
                CategorizeInterpretations(interpretaciones, interpretacionesAO, ref current_family, ref before_level_family);
                CategorizeInterpretations(interpretaciones, interpretacionesR, ref current_family, ref before_level_family);
                return interpretaciones;
             
            }

        }
        /// <summary>
        /// Appends each row of one section to interpretaciones with a numeric category taken from
        /// its tipoint. A C.G or A.O row gets a random joining word, with its first letter
        /// lowercased, when it has the same family as the previous row and either the previous row
        /// was Alto and this one is Bajo, or the section holds an Alto row of its family while this
        /// row is Bajo. Example: family 5 Alto followed by family 5 Bajo gives joining word + "el
        /// ..." instead of "El ...". The ref parameters carry the previous row's family and level
        /// into the next call.
        /// </summary>
        private void CategorizeInterpretations(List<Interpretations> interpretaciones, List<Interpretaciones_Kostick_Sel_Result> interpretationsBySection, ref int currentFamily, ref string beforeLevelFamily)
        {
            bool isLow = false;
            bool itsInterpretationTypeCG_or_AO = false;
            bool existAltoAndBajo=false;

            foreach (Interpretaciones_Kostick_Sel_Result interp in interpretationsBySection)
            {
                // Compares against the level of the row just written, which the caller carries in
                // beforeLevelFamily.
                isLow = (beforeLevelFamily == "Alto" && interp.AltosyBajos == "Bajo");
                itsInterpretationTypeCG_or_AO = interp.tipoint == "C.G" || interp.tipoint == "A.O";

               // Scans the whole section, not only earlier rows, so a Bajo row is joined whenever
               // an Alto row of its family exists anywhere in the section, as long as the previous
               // row shares its family.
               existAltoAndBajo = interpretationsBySection.Any(p => p.id_familia == interp.id_familia && p.AltosyBajos == "Alto" && interp.AltosyBajos == "Bajo"
                                    && itsInterpretationTypeCG_or_AO);
                
                interpretaciones.Add(new Interpretations
                {
                    categoria = ((interp.tipoint == "C.G") ? ((int)PyxoomHelperEnum.Kostick.tipoint.C_G) :
                                    ((interp.tipoint == "A.O") ? ((int)PyxoomHelperEnum.Kostick.tipoint.A_O) :
                                    ((interp.tipoint == "R") ? ((int)PyxoomHelperEnum.Kostick.tipoint.R) :
                                        (int)PyxoomHelperEnum.Kostick.tipoint.None))),
                    texto = ((interp.id_familia == currentFamily) && itsInterpretationTypeCG_or_AO &&
                     (( isLow)|| existAltoAndBajo)
                     ) ? RandomWordConnection() + FirstCharToLower(interp.texto) : interp.texto
                });
                    // Updated after adding the row, so the next row is compared with this one.
                    currentFamily = interp.id_familia; beforeLevelFamily = interp.AltosyBajos;
                }
            } 
        /// <summary>
        /// Next(1, 4) excludes its upper bound, so it returns 1, 2 or 3 and each of the three
        /// localized join words is equally likely; the default branch is not reached.
        /// </summary>
        private string RandomWordConnection()
        {
            string Jointexto = LngPyxoomHelper.JoinWord;
            int palabra = StaticRandom.Instance.Next(1, 4);
            switch (palabra)
            {
                case 1: Jointexto = LngPyxoomHelper.JoinWord; break;
                case 2: Jointexto = LngPyxoomHelper.JoinWord2; break;
                case 3: Jointexto = LngPyxoomHelper.JoinWord3; break;
                default: Jointexto = LngPyxoomHelper.JoinWord; break;
            }

            return Jointexto;
        }
        private string FirstCharToLower(string input)
        {
            // Uses the current culture's lower-casing for the first character and keeps the rest
            // unchanged; null or empty input is returned as it is.
            if (!string.IsNullOrEmpty(input)) input = input.First().ToString().ToLower() + input.Substring(1);
            return input;
        }
        /// <summary>
        /// Counts joined result rows for the person process, the test and the Cleaver calculation
        /// type. With mayores true it counts percentiles strictly above percentilValue, otherwise
        /// those at or below it. For example, a percentile of 50 with percentilValue 50 is counted
        /// only when mayores is false. Duplicate rows are counted, not merged.
        /// </summary>
        private int GetMayoresMenoresCleaver(int personProcessID, int personTestID, int typeCalculateCle, bool mayores, int percentilValue)
        {
            using (Entities context = new Entities())
            {
                return context.Resultado_Examen_Persona_Proceso
                    .Join(context.Cleaver_Resultados_Examen, repp => repp.id_resultado_examen_persona, cre => cre.id_resultado_examen_persona,
                    (repp, cre) => new { repp, cre })
                    .Where(w => w.repp.id_persona_proceso == personProcessID && w.repp.id_examen_persona == personTestID
                        && w.repp.id_tipo_calculo_cleaver == typeCalculateCle && ((mayores && w.cre.percentil_valor > percentilValue) || (mayores == false && w.cre.percentil_valor <= percentilValue)))
                    .Select(s => s.cre.id_persona_proceso).ToList().Count();
            }
        }
        #endregion ReportKostick
        #region Interview
        /// <summary>
        /// Gets the interpreations for the person's competencies report in a paginated way
        /// </summary>
        /// <param name="personProcessID">id of the person and the process</param>  
        /// <param name="culture">the culture in which the text will be returned (en-US or es-MX)</param>
        /// <returns>the list of the narrative interpretations</returns>
        public List<PersonInfoReport> GetCompetencesFront(int personProcessID, string reportType, string culture)
        {
            List<PersonInfoReport> board = new List<PersonInfoReport>();
            switch (reportType)
            {
                case "ENTC":
                    board = GetInterviewReportFront(personProcessID);
                    break;
                case "COMPI":
                    board = GetCompetencesReportFront(personProcessID, culture);
                    break;
            }
            return board;
        }

        #endregion Interview
        #region ReportCleaver
        public int  GetIdVarPsicometrica(int? id_prueba, string codigo)
        {
            using (Entities context = new Entities())
            {
                // Returns the id of the first row the query yields for this code and test, or 0
                // when there is none, so callers can treat 0 as not found.
                var VPList = context.Var_Psicometricas.Where(VP => VP.codigo == codigo && VP.id_prueba == id_prueba).Select(VP => VP.id_var_psicometrica).ToList();
                if (VPList.ToList().Count > 0)
                    return VPList[0];
                else
                    return 0;
            }
        }
        public int GetRangoPersona(long examID, int personprocessID, int idvarpsi)

        {
            using (Entities context = new Entities())
            {
                // Gives 0 both when no result row exists and when the stored person range is null,
                // so these two cases look the same to the caller.
                var ResultList = context.Resultado_Examen_Persona_Proceso.Where(REPP => REPP.id_var_psicometrica == idvarpsi && REPP.id_examen_persona == examID && REPP.id_persona_proceso == personprocessID).Select(REPP => REPP.rango_persona).ToList();
                if (ResultList.Count == 0 || ResultList[0] == null)
                    return 0;
                else
                    return (int)ResultList[0];
            }
        }
        public int GetValorIndicador(long examID, string codigo)
        {
            using (Entities context = new Entities())
            {
                // Filters only by exam and variable code, not by person process. When several rows
                // match, the first one returned is used; with none it returns 0.
                var ResultList = context.Resultado_Examen_Persona_Proceso.Join(context.Var_Psicometricas, RES => RES.id_var_psicometrica, VP => VP.id_var_psicometrica, (RES, VP) => new { RES, VP }).Where(x => x.VP.codigo == codigo && x.RES.id_examen_persona == examID).Select(x => x.RES.valor).ToList();
                if (ResultList.Count>0)
           
                    return (int)ResultList[0];
                else
                    return 0;
            }
        }


        /// <summary>
        /// Chooses a fixed Spanish interpretation by answer time in the same units as the caller's
        /// value. 0 gives an empty string, below 3600 gives the impulsive text, below 5400 the
        /// fast-reader text, below 7200 the average text, and 7200 or more the insecure text. For
        /// example, 4000 falls in the second band. Negative values fall into the first band.
        /// </summary>
        public string InterpretTemp(int time)
        {
            if (time == 0)
                return "";
            if (time < 3600)
                return "Es probable que la persona sea muy impulsiva al responder, o que no se haya leído cada reactivo por separado, contestando de manera azarosa.";
            else
                if (time < 5400)
                return "Puede ser que se posea una habilidad de comprensión lectora excepcional y de respuesta rápida. Es posible que la persona sea muy práctica e impaciente. Se cansa con facilidad y se desespera ante actividades largas o minuciosas.";
            else
                    if (time < 7200)
                return "Tiempo promedio de respuesta. El instrumento pudo haberse contestado con seriedad leyendo concientemente cada reactivo. La persona puede asumir compromisos con formalidad, siendo paciente y tolerante.";
            else
                return "Es probable que la persona sea muy insegura, indecisa, meticulosa, obsesiva. Que presente algún trastorno psicomotor. Es posible que muestre una actitud confusa o de resistencia  a los procedimientos de la prueba. Que no domine el idioma o exista un problema significativo de comprensión de lectura.";
        }
        #endregion
        #region ReportEB
        /// <summary>
        /// Returns langText only for events that have a non-empty localized text, and posText in
        /// every other case.
        /// </summary>
        public string Position(string langText,string posText, bool isEvent)
        {
            if (isEvent && !String.IsNullOrEmpty(langText))
                return langText;
            else
                return posText;
            
        }
        #endregion ReportEB
    }
}
