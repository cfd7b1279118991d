using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Configuration;
using DORBETRA.Elrerio.Model;
using DORBETRA.Elrerio.Utility;

namespace DORBETRA.Olympus.Model.BusinessLogic
{
    /// <summary>
    /// Each method stages named arguments with ResetParameters and AddParameter, then runs one
    /// stored procedure. GetData returns the procedure's rows and ExecuteAction returns nothing.
    /// The AddParameter names are procedure parameter names and must match them exactly, including
    /// casing and language.
    /// </summary>
    public class InteractiveBusinessComponent : BaseBusinessComponent
    {

        #region Metodos para calcular los resultados de los examenes
        /// <summary>
        /// Metodo que se encarga de calcular los resultados del examen
        /// P1. Neurotransmisor Serotonina/Estabilidad personal-Impulsividad
        /// </summary>
        /// <param name="examID">Id del examen</param>
        /// <param name="processID">Id del proceso</param>
        /// <returns>Valores que se registraron en Resultado_Examen</returns>
        public System.Data.DataTable CalculateP1Results(long examID, int processID)
        {
            ResetParameters();

            AddParameter("EXAM_ID", examID);
            AddParameter("PERSON_PROCESS_ID", processID);
            return GetData("Resultado_Examen_Persona_SaveP1_SP");
        }

        /// <summary>
        /// Metodo que se encarga de calcular los resultados del examen
        /// P2. Neurotransmisor Dopamina/Motivación
        /// </summary>
        /// <param name="examID">Id del examen</param>
        /// <param name="processID">Id del proceso</param>
        /// <param name="TopeRendimiento">Calculo del maximo rendimiento</param>
        public void CalculateP2Results(long examID, int processID, int TopeRendimiento)
        {
            string strBirthdate = getBirthdate(processID);
            strBirthdate = Decrypt(strBirthdate);

            ResetParameters();
            AddParameter("EXAM_ID", examID);
            AddParameter("PERSON_PROCESS_ID", processID);

            ExecuteAction("Resultado_Examen_Persona_SaveP2_SP");
        }

        /// <summary>
        /// Metodo que se encarga de calcular los resultados del examen
        /// P3. Neurotransmisor Norepi/Innovación
        /// </summary>
        /// <param name="examID">Id del examen</param>
        /// <param name="processID">Id del proceso</param>
        /// <returns>Valores que se registraron en Resultado_Examen</returns>
        public System.Data.DataTable CalculateP3Results(long examID, int processID)
        {
            string strBirthdate = getBirthdate(processID);
            strBirthdate = Decrypt(strBirthdate);

            ResetParameters();
            AddParameter("EXAM_ID", examID);
            AddParameter("PERSON_PROCESS_ID", processID);

            return GetData("Resultado_Examen_Persona_SaveP3_SP");
        }

        /// <summary>
        /// Metodo que se encarga de calcular los resultados del examen
        /// P4. Neurotransmisor Acetilcolina/Memoria
        /// </summary>
        /// <param name="examID">Id del examen</param>
        /// <param name="processID">Id del proceso</param>
        public void CalculateP4Results(long examID, int processID)
        {
            string strBirthdate = getBirthdate(processID);
            strBirthdate = Decrypt(strBirthdate);

            ResetParameters();
            AddParameter("EXAM_ID", examID);
            AddParameter("PERSON_PROCESS_ID", processID);
            ExecuteAction("Resultado_Examen_Persona_SaveP4_SP");
        }

        /// <summary>
        /// Metodo que se encarga de calcular los resultados del examen
        /// P5. Neurotransmisor GABA/Inhibición de pulsiones
        /// </summary>
        /// <param name="examID">Id del examen</param>
        /// <param name="processID">Id del proceso</param>
        public void CalculateP5Results(long examID, int processID)
        {
            // getBirthdate throws a NullReferenceException when processID has no matching Persona
            // row, so the failure happens before any parameter is staged.
            string strBirthdate = getBirthdate(processID);
            strBirthdate = Decrypt(strBirthdate);

            ResetParameters();
            AddParameter("EXAM_ID", examID);
            AddParameter("PERSON_PROCESS_ID", processID);
            // The birth date is sent as the string Decrypt returned. Nothing here parses it or
            // checks its format.
            AddParameter("BIRTHDATE", strBirthdate);
            ExecuteAction("Resultado_Examen_Persona_SaveP5_SP");
        }

        /// <summary>
        /// Metodo que se encarga de calcular los resultados del examen
        /// P6. Neurotransmisor Glutamato/Estabilidad personal-Impulsividad
        /// </summary>
        /// <param name="examID">Id del examen</param>
        /// <param name="processID">Id del proceso</param>
        /// <returns>Valores que se registraron en Resultado_Examen</returns>
        public System.Data.DataTable CalculateP6Results(long examID, int processID)
        {
            string strBirthdate = getBirthdate(processID);
            strBirthdate = Decrypt(strBirthdate);

            ResetParameters();
            AddParameter("EXAM_ID", examID);
            AddParameter("PERSON_PROCESS_ID", processID);

            return GetData("Resultado_Examen_Persona_SaveP6_SP");
        }

        /// <summary>
        /// Metodo que se encarga de calcular los resultados del examen
        /// P7. Metabolito Ácido Homovanílico (HAV)/ Persistencia-perseverancia
        /// </summary>
        /// <param name="examID">Id del examen</param>
        /// <param name="processID">Id del proceso</param>
        public void CalculateP7Results(long examID, int processID)
        {
            ResetParameters();
            AddParameter("EXAM_ID", examID);
            AddParameter("PERSON_PROCESS_ID", processID);
            ExecuteAction("Resultado_Examen_Persona_SaveP7_SP");
        }

        /// <summary>
        /// Metodo que se encarga de calcular los resultados del examen
        /// P8. Metabolito Ácido Vanilmandélico (VMA)/Innovación- Capacidad para Iniciar-Crear Riesgo
        /// </summary>
        /// <param name="examID">Id del examen</param>
        /// <param name="processID">Id del proceso</param>
        public void CalculateP8Results(long examID, int processID)
        {
            ResetParameters();
            AddParameter("EXAM_ID", examID);
            AddParameter("PERSON_PROCESS_ID", processID);
            ExecuteAction("Resultado_Examen_Persona_SaveP8_SP");
        }

        /// <summary>
        /// Metodo que se encarga de calcular los resultados del examen
        /// P9. Metabolito Ácido Hidroxindolacético (HIAA)/Estabilidad personal- Estado de Estrés
        /// </summary>
        /// <param name="examID">Id del examen</param>
        /// <param name="processID">Id del proceso</param>
        public void CalculateP9Results(long examID, int processID)
        {
            string strBirthdate = getBirthdate(processID);
            strBirthdate = Decrypt(strBirthdate);

            ResetParameters();
            AddParameter("EXAM_ID", examID);
            AddParameter("PERSON_PROCESS_ID", processID);
            AddParameter("BIRTHDATE", strBirthdate);
           DataTable dt= GetData("Resultado_Examen_Persona_SaveP9_SP");
        }

        /// <summary>
        /// Metodo que se encarga de calcular los resultados del examen
        /// P10. Metabolito (C-Peptido)/Memoria- Memoria Corto Plazo
        /// </summary>
        /// <param name="examID">Id del examen</param>
        /// <param name="processID">Id del proceso</param>
        public void CalculateP10Results(long examID, int processID)
        {
            ResetParameters();
            AddParameter("EXAM_ID", examID);
            AddParameter("PERSON_PROCESS_ID", processID);
            ExecuteAction("Resultado_Examen_Persona_SaveP10_SP");
        }

        /// <summary>
        /// Metodo que se encarga de calcular los resultados del examen
        /// P14.  Metabolito: Dihidroxi-Fenilglicol (DHPG-Y^)/ Estado de Estrés
        /// </summary>
        /// <param name="examID">Id del examen</param>
        /// <param name="processID">Id del proceso</param>
        public void CalculateP14Results(long examID, int processID)
        {
            string strBirthdate = getBirthdate(processID);
            strBirthdate = Decrypt(strBirthdate);

            ResetParameters();
            AddParameter("EXAM_ID", examID);
            AddParameter("PERSON_PROCESS_ID", processID);
            ExecuteAction("Resultado_Examen_Persona_SaveP14_SP");
        }

        public void CalculateP11Results(long examID, int processID)
        {
            string strBirthdate = getBirthdate(processID);
            strBirthdate = Decrypt(strBirthdate);

            ResetParameters();
            AddParameter("EXAM_ID", examID);
            AddParameter("PERSON_PROCESS_ID", processID);
            ExecuteAction("Resultado_Examen_Persona_SaveP11_SP");
        }

        public void CalculateP12Results(long examID, int processID)
        {
            ResetParameters();
            AddParameter("EXAM_ID", examID);
            AddParameter("PERSON_PROCESS_ID", processID);
            ExecuteAction("Resultado_Examen_Persona_SaveP12_SP");
        }

        public void CalculateP13Results(long examID, int processID)
        {
            ResetParameters();
            AddParameter("EXAM_ID", examID);
            AddParameter("PERSON_PROCESS_ID", processID);
            ExecuteAction("Resultado_Examen_Persona_SaveP13_SP");
        }
        #endregion

        public DataTable CalculateP15Results(long examID, int processID)
        {
            string strBirthdate = getBirthdate(processID);
            strBirthdate = Decrypt(strBirthdate);

            ResetParameters();
            AddParameter("EXAM_ID", examID);
            AddParameter("PERSON_PROCESS_ID", processID);
            AddParameter("BIRTHDATE", strBirthdate);

            return GetData("Resultado_Examen_Persona_SaveP15_SP");
        }

        /// <summary>
        /// processID comes before examID here, the reverse of the scoring methods, so positional
        /// callers must keep this order.
        /// </summary>
        public System.Data.DataTable GetInterpretacionesLifo(int processID, long examID, int idIdioma) {
            ResetParameters();
            AddParameter("EXAM_ID", examID);
            // This procedure takes PERSON_PROCESS, not the PERSON_PROCESS_ID used elsewhere. The
            // name has to match what the procedure declares.
            AddParameter("PERSON_PROCESS", processID);
            AddParameter("ID_IDIOMA", idIdioma);
            return GetData("Reporte_Interpretacions_Lifo_Get_SP");
        }

        public System.Data.DataTable GetInterpretacionesPPV(int processID, long examID, int idIdioma) {

            // The key is read and decrypted on every call. A missing SQLKeyCode setting makes
            // AppSettings return null, and that null is what AES.Decrypt receives.
            string key = AES.Decrypt(ConfigurationManager.AppSettings["SQLKeyCode"]);

            ResetParameters();
            AddParameter("EXAM_ID", examID);
            AddParameter("PERSON_PROCESS_ID", processID);
            AddParameter("ID_IDIOMA", idIdioma);
            AddParameter("pEncryptionKeyCode", key);
            
            return GetData("Reporte_Interpretaciones_PPV_Get_SP");
        }

        /// <summary>
        /// Metodo que se encarga de calcular los resultados integrales
        /// </summary>
        /// <param name="processID">Id del proceso</param>
        /// <returns>Valores que se registraron en Resultado_Examen</returns>
        public DataTable CalculateIntegralResults(int processID)
        {
            ResetParameters();
            AddParameter("ID_PERSONA_PROCESO", processID);
            return GetData("Rendimiento_Integral_Calculate_SP");
        }

        #region Comparative Report

        public void CalculateTemporalP6Results(long examID, int processID, int jobBaremoTMN, int userID, int profileID)
        {
            ResetParameters();
            AddParameter("EXAM_ID", examID);
            AddParameter("PERSON_PROCESS_ID", processID);
            // The TMN, GDN and BTA variants all pass their baremo id under the shared name
            // BAREMO_EQ_ID. Only the procedure name tells them apart.
            AddParameter("BAREMO_EQ_ID", jobBaremoTMN);
            AddParameter("USER_ID", userID);
            AddParameter("PROFILE_ID", profileID);
            ExecuteAction("Resultado_Examen_Persona_SaveTMN_Comparativo_SP");
        }

        public void CalculateTemporalP2Results(long examID, int processID, int jobBaremoGDN, int userID, int profileID)
        {
            ResetParameters();
            AddParameter("EXAM_ID", examID);
            AddParameter("PERSON_PROCESS_ID", processID);
            AddParameter("BAREMO_EQ_ID", jobBaremoGDN);
            AddParameter("USER_ID", userID);
            AddParameter("PROFILE_ID", profileID);
            ExecuteAction("Resultado_Examen_Persona_SaveGDN_Comparativo_SP");
        }

        /// <summary>
        /// Rasgos temporales 
        /// </summary>
        public void CalculateTemporalP5Results(long examID, int processID, int jobBaremoBTA, int userID, int profileID)
        {         
            string strBirthdate = getBirthdate(processID);
            strBirthdate = Decrypt(strBirthdate);

            ResetParameters();
            AddParameter("EXAM_ID", examID);
            AddParameter("PERSON_PROCESS_ID", processID);
            AddParameter("BAREMO_EQ_ID", jobBaremoBTA);
            AddParameter("USER_ID", userID);
            AddParameter("PROFILE_ID", profileID);
            // As in the non-comparative BTA scoring, the decrypted birth date is passed as text.
            // It is read before parameters are staged, so a missing person fails early.
            AddParameter("BIRTHDATE", strBirthdate);
            ExecuteAction("Resultado_Examen_Persona_SaveBTA_Comparativo_SP");
        }
        #endregion

        /// <summary>
        /// Metodo que se encarga despues de una actualizacion de resultados de una prueba
        /// se apliquen ajustes automaticos que resulten de la ultima modificacion
        /// </summary>
        /// <param name="processID">Id del proceso</param>
        /// <param name="testCode">Codigo de la prueba, "TMN" o "BTA"</param>
        public void RecalculateResults(int processID, string testCode)
        {
            string strBirthdate = getBirthdate(processID);
            strBirthdate = Decrypt(strBirthdate);

            ResetParameters();
            AddParameter("PERSON_PROCESS_ID", processID);
            // testCode is passed unchecked. The summary names TMN and BTA as the expected codes.
            AddParameter("CODE", testCode);
            AddParameter("BIRTHDATE", strBirthdate);
            ExecuteAction("Persona_Proceso_RecalculateResults_SP");
        }

        #region Indicadores para Cleaver

        public DataTable CalculateCleaverIndicators(long ExamID, int PersonProcessID, int LanguageID, int CompanyID)
        {
            ResetParameters();
            AddParameter("EXAM_ID", ExamID);
            AddParameter("PERSON_PROCESS_ID", PersonProcessID);
            AddParameter("COMPANY_ID", CompanyID);
            AddParameter("LANGUAGE_ID", LanguageID);
            return GetData("Resultado_Examen_Persona_CleaverCalcularIndicadores_SP");
        }

        #endregion

        /// <summary>
        /// Metodo que se encarga de calcular los indicadores de Cleaver,O.Smelter y Tmn
        /// </summary>
        /// <param name="examID">Id del examen</param>
        /// <param name="processID">Id del proceso</param>
        /// <returns>Valores que se registraron en Resultado_Examen</returns>
        public DataTable CalculateExamResults(int examID, int processID)
        {
            // examID is an int here while the scoring methods take a long, so ids above
            // int.MaxValue cannot reach this procedure.
            ResetParameters();
            AddParameter("PERSON_PROCESS_ID", processID);
            AddParameter("EXAM_ID", examID);
            return GetData("Resultado_Examen_Persona_CalculateIndicators_SP");   
        }

        public void UpdateExamWhenSecFinish(int PersonProcessID)
        {
            ResetParameters();
            AddParameter("PERSON_PROCESS_ID", PersonProcessID);
            ExecuteAction("Examen_Persona_Update_Completed_Seccions_SP");   
        }

        #region Intepretacion Clever
        public DataTable GetIntepretacionesClever(int personProcessID, int personTestID, int idIdioma) {
            ResetParameters();
            AddParameter("ID_IDIOMA", idIdioma);
            AddParameter("PERSON_PROCESS_ID", personProcessID);
            // personTestID is an int but is sent under EXAM_ID, which other methods fill from a
            // long.
            AddParameter("EXAM_ID", personTestID);
            return GetData("Reporte_Interpretaciones_Cleaver_Get_SP");
        }
        #endregion

        #region Cyvorio LIFO Questions

        /// <summary>
        /// Obtiene las preguntas y respuestas correspondientes a un perfil.
        /// 
        /// En caso de no pasarse el parametro profile_id, se tomará en cuenta
        /// que el perfil sea Primario (profile_id==1).
        /// </summary>
        /// <param name="profileId">Id del perfil del cual se obtendrán las preguntas</param>
        public DataTable GetProfileLifoQuestionnaire(int? profileId) {
            ResetParameters();
            // A null profileId is passed through as is. No default profile is substituted in this
            // method.
            AddParameter("PROFILE_ID", profileId, true);
            return GetData("Cuestionario_Prueba_GetQuestionsAndAnswers_SP");
        }

        /// <summary>
        /// Este método obtiene las preguntas del LIFO que no han sido resueltas
        /// por el usuario identificado con el examId proporcionado.
        /// </summary>
        /// <param name="examId">Id del examen que proporciona el usuario</param>
        public DataTable GetLifoMissingQuestions(long examId, int languageId) {
            ResetParameters();
            AddParameter("EXAM_ID", examId);
            AddParameter("LANGUAGE_ID", languageId);
            return GetData("Preguntas_Prueba_GetMissingLifoQuestions_SP");
        }

        /// <summary>
        /// Este método obtiene las preguntas de PPV que no han sido resueltas
        /// por el usuario identificado con el examId proporcionado.
        /// </summary>
        /// <param name="examId">Id del examen que proporciona el usuario</param>
        public DataTable GetPPVMissingQuestions(long examId, int languageId, bool restantes) {
            ResetParameters();
            AddParameter("EXAM_ID", examId);
            AddParameter("LANGUAGE_ID", languageId);
            AddParameter("RESTANTES", restantes);
            return GetData("Preguntas_Prueba_GetMissingPPVQuestions_SP");
        }

        public DataTable GetQuestionsListPPV(long examId, int sectionID, int languageId)
        {
            ResetParameters();
            AddParameter("EXAM_ID", examId);
            AddParameter("LANGUAGE_ID", languageId);
            AddParameter("SECTION_ID", sectionID);
            return GetData("GetQuestionsListByPPV");
        }

        #endregion

        #region Competencies

        public DataTable GetCompetencesChartDataVariables(int LanguageID, int PersonProcessID, string strKey)
        {
            // This is assigned before any Decrypt call in this method, so it has to stay ahead of
            // the loop below.
            KEY = strKey;

            ResetParameters();
            AddParameter("ID_IDIOMA", LanguageID);
            AddParameter("ID_PERSONA_PROCESO", PersonProcessID);

            DataTable dataTable = GetData("GraficaPersonaCompetencias_GetVarCompetencias_SP");
            List<string> _list = new List<string>();

            //decrypt all columns!
            DataTable columnasDescifradas = dataTable.Clone();
            // Only row 0 is read, and any later rows are not carried into the result. With no
            // rows, the schema-only clone is returned.
            if (dataTable.Rows.Count > 0)
            {
                // Starts at 1 because column 0 is copied unchanged below and is never decrypted.
                for (int i = 1; i < dataTable.Columns.Count; i++)
                {
                    // DBNull.ToString() is also empty, so null cells are skipped along with empty
                    // strings and never reach Decrypt.
                    if (dataTable.Rows[0][i].ToString() != String.Empty)
                    {
                        _list.Add(Decrypt(dataTable.Rows[0][i].ToString()));
                    }
                }

                // This uses the default culture-sensitive string comparison. After sorting, values
                // no longer sit under the column they came from. For example, a row [7, encB, "",
                // encA] decrypts to B and A, is sorted to A, B, and becomes [7, A, B, DBNull].
                _list.Sort();

                // The index runs one ahead of i so decrypted values fill columns 1..n while column
                // 0 keeps the original value.
                int index = 1;

                // Rows.Add() with no values creates the single row. Columns past the last
                // decrypted value keep their default, since skipped cells leave gaps that are
                // closed up.
                columnasDescifradas.Rows.Add();
                columnasDescifradas.Rows[0][0] = dataTable.Rows[0][0];
                for (int i = 0; i < _list.Count; i++)
                {
                    columnasDescifradas.Rows[0][index] = _list[i];
                    index++;
                }
            }

            return columnasDescifradas;
        }

        public DataTable CalculateCompetencesResult(int processId, int configCompId, int companyId, int nivelId)
        {
            ResetParameters();
            AddParameter("ProcesoId", processId);
            AddParameter("ConfigCompId", configCompId);
            AddParameter("EmpresaId", companyId);
            AddParameter("NivelId", nivelId);
            // The culture is fixed to es-MX for every caller. CalculateTreeResult, which takes the
            // same inputs, sends no culture at all.
            AddParameter("CULTURE", "es-MX");
            return GetData("Resultado_Competencia_Persona_Save_SP");
        }

        public DataTable CalculateTreeResult(int processId, int configCompId, int companyId, int nivelId)
        {
            ResetParameters();
            AddParameter("ProcesoId", processId);
            AddParameter("ConfigCompId", configCompId);
            AddParameter("EmpresaId", companyId);
            AddParameter("NivelId", nivelId);
            return GetData("Resultado_Arbol_Competencias_SP");
        }

        public void CalculateCompetencesTemporalResult(int processId, int usuarioId, int perfilId, int configCompId, int companyId, int levelId)
        {
            ResetParameters();
            AddParameter("ProcesoId", processId);
            AddParameter("UsuarioId", usuarioId);
            AddParameter("PerfilId", perfilId); 
            AddParameter("ConfigCompId", configCompId);
            AddParameter("EmpresaId", companyId);
            AddParameter("NivelId", levelId);
            ExecuteAction("Temporal_Resultado_Competencia_Persona_Save_SP");
        }

        public void ComparativeReportGetData(int usuarioId, bool isComparative, string process, string jobposition, int companyId)
        {            
            ResetParameters();

            // The AppSettings and AES.Decrypt behavior is the same as in GetInterpretacionesPPV.
            // Here the key is read after ResetParameters, and that order does not affect the
            // staged parameters.
            string key = AES.Decrypt(ConfigurationManager.AppSettings["SQLKeyCode"]);

            AddParameter("UsuarioId", usuarioId);
            AddParameter("EsComparativo", isComparative);
            // The process and job position lists each travel as a single string. Nothing here
            // splits or validates them, so their format is whatever the procedure accepts.
            AddParameter("ListaProcesos", process);
            AddParameter("ListaPuestos", jobposition);
            AddParameter("EmpresaId", companyId);
            AddParameter("pEncryptionKeyCode", key);
            ExecuteAction("Temporal_Resultados_GetData_SP");
        }

        public void TemporalResultadoCompetencia(int usuarioId, string process, string jobposition, int companyId)
        {
            ResetParameters();
            AddParameter("UsuarioId", usuarioId);
            AddParameter("ListaProcesos", process);
            AddParameter("ListaPuestos", jobposition);
            AddParameter("EmpresaId", companyId);
            // This calls the same procedure as CalculateCompetencesTemporalResult but with a
            // different parameter set (lists and company instead of process, profile,
            // configuration and level). Any change to the procedure must keep both call shapes
            // working.
            ExecuteAction("Temporal_Resultado_Competencia_Persona_Save_SP");
        }

        public void TemporalIndicadoresCompetencia(int usuarioId, string process, string jobposition, int companyId)
        {
            ResetParameters();
            AddParameter("UsuarioId", usuarioId);
            AddParameter("ListaProcesos", process);
            AddParameter("ListaPuestos", jobposition);
            AddParameter("EmpresaId", companyId);
            ExecuteAction("Temporal_Indicadores_Competencia_Persona_Save_SP");
        }

        public void CalculateCompetencesResultsRecomendations(int processID, int companyId)
        {
            ResetParameters();
            AddParameter("PERSON_PROCESS_ID", processID);
            AddParameter("COMPANY_ID", companyId);
            ExecuteAction("Resultado_Competencias_Recomendaciones");
        }

        public void CalculateCompetencesResultsCourses(int processID, int companyId, Boolean IsProgram, int topCourses)
        {
            ResetParameters();
            AddParameter("PERSON_PROCESS_ID", processID);
            AddParameter("COMPANY_ID", companyId);
            AddParameter("ISPROGRAM", IsProgram);
            AddParameter("TOP_COURSES", topCourses);
            ExecuteAction("Resultado_Competencias_Cursos");
        }    

        public void CalculateCompetencesResultsTechnicalCourses(int processID, int companyId, int topCourses)
        {
            ResetParameters();
            AddParameter("PERSON_PROCESS_ID", processID);
            AddParameter("COMPANY_ID", companyId);
            AddParameter("TOP_COURSES", topCourses);
            ExecuteAction("Resultado_Competencias_Cursos_Tecnicos");
        }

        public DataTable GetExcelResults(int userId, int companyID)
        {
            ResetParameters();
            AddParameter("USER_ID", userId);
            AddParameter("COMPANY_ID", companyID);
            return GetData("Personas_Informe_Competencias_Historia_Color_ByUserID_SP");
        }

        public DataTable GetExcelResultsEntrevista(string personProcess, int companyID)
        {
            ResetParameters();
            AddParameter("COMPANY_ID", companyID);
            // personProcess is a string here, unlike the int process ids elsewhere. It is passed
            // without conversion.
            AddParameter("ID_PERSONA_PROCESO", personProcess);
            return GetData("Personas_Informe_CompetenciasEntrevista_SP");
        }

        public DataTable GetCompareExcelResults(int userID, int perfilID, int companyID)
        {
            ResetParameters();
            AddParameter("USER_ID", userID);
            AddParameter("PROFILE_ID", perfilID);
            AddParameter("COMPANY_ID", companyID);
            return GetData("Personas_InformeGrupalCompetencias_SP");
        }

        #endregion

        public DataTable GetPersonProcess_SP(string processIdList, Boolean isCompetences)
        {
            ResetParameters();
            // The whole id list is sent as one string. No splitting or validation happens in this
            // method.
            AddParameter("sPP", processIdList);
            AddParameter("isComp", isCompetences);
            return GetData("GetPersonProcessWithCompReport");
        }

        public string getBirthdate(int processID)
        {
            // A new data context is created on every call, so repeated birth-date reads each go
            // back to the database.
            ElrerioDataContext db = new ElrerioDataContext();            
            // This is an inner join, so a process whose id_persona has no Persona row also yields
            // no result.
            var r = (from pp in db.Persona_Proceso
                     join p in db.Persona on pp.id_persona equals p.id_persona
                     where pp.id_persona_proceso == processID
                     select new { fecha_nacimiento = p.fecha_nacimiento }).FirstOrDefault();
            // If no row matched, r is null and this line throws NullReferenceException. The stored
            // value is returned untouched, and callers run it through Decrypt.
            return r.fecha_nacimiento;
        }
    }
}
