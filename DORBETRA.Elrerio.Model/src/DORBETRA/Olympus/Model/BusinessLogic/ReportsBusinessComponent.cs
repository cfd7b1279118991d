/*
 * Fetches report data for people in evaluation processes by running named stored procedures and
 * returning their result tables, sometimes after rewriting some columns. Every public method
 * follows the same order: optionally set KEY from the caller's key, call ResetParameters, add
 * named parameters, run a procedure through the base GetData or ExecuteScalar, then walk the rows
 * and pass selected text columns through Decrypt. The instance keeps KEY and the parameter list
 * between calls, so one instance should not be shared by overlapping calls. Some methods call
 * Decrypt without setting KEY first, so they use whatever KEY the instance last received.
 */
namespace DORBETRA.Olympus.Model.BusinessLogic
{
    using System.Data;
    using System;
    using DORBETRA.Olympus.Model.Utils;


    public partial class ReportsBusinessComponent : BaseBusinessComponent
    {
        /// <summary>
        /// Loads one person's exam results for a test code. TestCode must not be null, because
        /// Equals is called on it. This three-argument overload wraps the base single-string
        /// GetData, which runs the procedure with the parameters added here.
        /// </summary>
        public DataTable GetData(string TestCode, int PersonProcessID, string strKey)
        {
            // KEY is set before the row loop below, which is where Decrypt runs.
            this.KEY = strKey;
            this.ResetParameters();
            this.AddParameter("TEST_CODE", TestCode);
            this.AddParameter("PERSON_PROCESS_ID", PersonProcessID);
            DataTable result = this.GetData("Reporte_ExamenPersona_Normalizacion_SP");

            // Rows are rewritten only for codes other than P1, P7 and P9. For example, "P3" runs
            // Decrypt on every row's nombre, while "P7" returns the table unchanged. The
            // comparison is exact and case-sensitive, so "p7" is still rewritten.
            if( !TestCode.Equals( "P1" ) && !TestCode.Equals( "P7" ) && !TestCode.Equals( "P9" ) )
            {
                foreach (DataRow dr in result.Rows)
                    dr["nombre"] = this.Decrypt(dr["nombre"].ToString());
            }

            return result;
        }

        /// <summary>
        /// Lists the exams of a person process. LanguageId is accepted, but only PERSON_PROCESS_ID
        /// is sent to the procedure.
        /// </summary>
        public DataTable GetAllCodes(int LanguageId, int PersonProcessId, string strKey)
        {
            this.KEY = strKey;
            this.ResetParameters();
            
            this.AddParameter("PERSON_PROCESS_ID", PersonProcessId);
            var dtResult = this.GetData("Examen_Get_ByPersonID_SP");

            foreach (DataRow dr in dtResult.Rows)
            {
                // baremo can be DBNull, so it is rewritten only when a value is present and nulls
                // stay null. Prueba is passed to Decrypt on every row with no null check.
                if( dr[ "baremo" ] != DBNull.Value )
                    dr["baremo"] = this.Decrypt(dr["baremo"].ToString());

                dr["Prueba"] = this.Decrypt(dr["Prueba"].ToString());
            }

            return dtResult;
        }

        /// <summary>
        /// Returns the single value produced by the list procedure. The string cast throws
        /// InvalidCastException if that value is DBNull.
        /// </summary>
        public string GetExamList(int PersonProcessID)
        {
            this.ResetParameters();

            // The language id is always 1 here, whatever the caller's context.
            this.AddParameter("ID_IDIOMA", 1);
            this.AddParameter("ID_PERSONA_PROCESO", PersonProcessID);
            return (string)this.ExecuteScalar("Examen_Persona_GetList_SP");
        }

        /// <summary>
        /// Returns the procedure result as is, with no KEY or Decrypt step.
        /// </summary>
        public DataTable GetCleaverResults(int PersonProcessID)
        {
            this.ResetParameters();

            this.AddParameter("PERSON_PROCESS_ID", PersonProcessID);
            return GetData("Cleaver_Resultados_Examen_GetByPersonID_SP");
        }

        /// <summary>
        /// Builds the competence results table. Decrypt runs here without setting KEY, so the key
        /// from the instance's previous call applies.
        /// </summary>
        public DataTable GetDataCompetences(int PersonProcessID)
        {
            this.ResetParameters();

            this.AddParameter("PERSON_PROCESS_ID", PersonProcessID);
            DataTable dt = this.GetData("Resultado_Competencias_Save_SP");

            foreach (DataRow dr in dt.Rows)
            {
                dr["Competencia"] = this.Decrypt(dr["Competencia"].ToString());
                dr["Var1"] = this.Decrypt(dr["Var1"].ToString());
                // Var2 may be DBNull and is skipped in that case. Competencia and Var1 are always
                // passed to Decrypt.
                if (dr["Var2"] != DBNull.Value)
                    dr["Var2"] = this.Decrypt(dr["Var2"].ToString());
                // Prueba holds a test code that is replaced in place by the name
                // ModelUtils.GetTestNameByCode returns for it.
                dr["Prueba"] = ModelUtils.GetTestNameByCode(dr["Prueba"].ToString());
            }

            return dt;
        }

        /// <summary>
        /// Loads cover-page data. reportType chooses both the procedure and the parameters sent,
        /// and must not be null because Equals is called on it.
        /// </summary>
        public DataTable GetPortada(int examID, int personProcessID,string reportType, string strKey)
        {
            this.KEY = strKey;
            this.ResetParameters();
            this.AddParameter("PERSONA_PROCESO_ID", personProcessID);
            // This empty table is replaced in every branch below. It only gives dt a value before
            // the branches assign it.
            DataTable dt = new DataTable();

            // "INT" sends only PERSONA_PROCESO_ID. "P7" also sends EXAMEN_PERSONA_ID. Any other
            // code sends both of those plus REPORT_TYPE, so examID is ignored for "INT".
            if (reportType.Equals("INT"))
            {
                dt = GetData("Reporte_GetPortadaInfo_Integral_SP");
            }
            else
            {
                if (reportType.Equals("P7"))
                {
                    this.AddParameter("EXAMEN_PERSONA_ID", examID);
                    dt = GetData("Reporte_GetPortadaInfo_IPM_SP");
                }
                else
                {
                    this.AddParameter("EXAMEN_PERSONA_ID", examID);
                    this.AddParameter("REPORT_TYPE", reportType);
                    dt = this.GetData("Reporte_GetPortadaInfo_SP");
                }
            }

            foreach (DataRow dr in dt.Rows)
            {
                // The "INT" result is not passed through Decrypt. The other two procedures'
                // nombre_estudio values are.
                if( !reportType.Equals("INT") )
                    dr["nombre_estudio"] = this.Decrypt(dr["nombre_estudio"].ToString());
                // edad is filled only when a birth date is present. The date is passed as its
                // string form to GetAge on a new ModelBase created for each row.
                if (dr["fecha_nacimiento"] != DBNull.Value)
                    dr["edad"] = new DORBETRA.Elrerio.Model.ModelBase().GetAge(dr["fecha_nacimiento"].ToString());
            }

            return dt;
        }

        /// <summary>
        /// Cover data for the statistical report, selected by filter values. Each nullable filter
        /// is added with the extra true argument, but PERSON_NAME is added without it.
        /// </summary>
        public DataTable GetPortada(int? vacancyID, int? vacancyStatusID, int? personProcessStatusID, int? elementID, int? levelID, DateTime? beginEvaluationDate, DateTime? endEvaluationDate, float? beginRange, float? endRange, int? companyID, int? EventID, int? PersonID, int? JobPositionID, string PersonName, int? carrerID, int? universityID, string Alias)
        {
            this.ResetParameters();

            this.AddParameter("VACANCY_ID", vacancyID, true);
            this.AddParameter("VACANCY_STATUS_ID", vacancyStatusID, true);
            this.AddParameter("PROCESS_PERSON_STATUS_ID", personProcessStatusID, true);
            this.AddParameter("ADMINISTRATIVE_ELEMENT_ID", elementID, true);
            this.AddParameter("ORGANIZATIONAL_LEVEL_ID", levelID, true);
            this.AddParameter("BEGIN_EVALUATION_DATE", beginEvaluationDate, true);
            this.AddParameter("END_EVALUATION_DATE", endEvaluationDate, true);
            this.AddParameter("BEGIN_YIELD_RANGE", beginRange, true);
            this.AddParameter("END_YIELD_RANGE", endRange, true);
            this.AddParameter("COMPANY_ID", companyID, true);
            this.AddParameter("EVENT_ID", EventID, true);
            this.AddParameter("PERSON_ID", PersonID, true);
            this.AddParameter("JOB_POSITION_ID", JobPositionID, true);
            this.AddParameter("PERSON_NAME", PersonName);
            this.AddParameter("CARRER_ID", carrerID, true);
            this.AddParameter("UNIVERSITY_ID", universityID, true);
            this.AddParameter("ALIAS", Alias, true);
            return this.GetData("Reporte_GetPortadaInfo_Estadistico_SP");
        }

        /// <summary>
        /// Cover data for the professional-interview report. It is keyed by both the process id and
        /// the person id.
        /// </summary>
        public DataTable GetPortada(int personProcessID, int personID)
        {
            this.ResetParameters();

            this.AddParameter("PERSON_PROCESS_ID", personProcessID);
            this.AddParameter("PERSON_ID", personID);

            return this.GetData("Persona_GetByIDForProfesionalInterviewReport_SP");
        }

        /// <summary>
        /// Returns the languages recorded for a person process, unchanged.
        /// </summary>
        public DataTable GetIdiomasPersona(int personaProcesoID)
        {
            this.ResetParameters();

            this.AddParameter("PERSON_PROCESS_ID", personaProcesoID);
            return this.GetData("Idioma_Persona_Get_SP");
        }

        /// <summary>
        /// Picks the interpretation procedure by test code. PERSON_PROCESS_ID and EXAM_ID are added
        /// before the switch, so every case sends them.
        /// </summary>
        public DataTable GetIntepretaciones(int examenPersonaID, int personaProcesoID, string tipoReporte)
        {
            this.ResetParameters();

            this.AddParameter("PERSON_PROCESS_ID", personaProcesoID);
            this.AddParameter("EXAM_ID", examenPersonaID);

            // A code that matches no case (including null, which a string switch accepts) returns
            // this new empty table with no columns, not an error.
            DataTable dt = new DataTable();

            switch (tipoReporte)
            {
                case "P3":
                    dt = this.GetData("Reporte_Interpretaciones_Abstracta_Get_SP");
                    break;
                case "P6":
                    dt = this.GetData("Reporte_Interpretaciones_Terman_Get_SP");
                    break;
                case "P5":
                    dt = this.GetData("Reporte_Interpretaciones_Beta_Get_SP");
                    break;
                case "P1":
                    // Only the P1 case adds a language parameter, fixed at 1, after the two shared
                    // ones.
                    this.AddParameter("ID_IDIOMA", 1);
                    dt = this.GetData("Reporte_Interpretaciones_Cleaver_Get_SP");
                    break;
                case "P2":
                    dt = this.GetData("Reporte_Interpretaciones_Gordon_Get_SP");
                    break;
                case "P4":
                    dt = this.GetData("Reporte_Interpretaciones_Valores_Get_SP");

                    foreach (DataRow dr in dt.Rows)
                    {
                        // Only rows whose categoria is 1 have texto rewritten. The unboxing cast
                        // needs the column to hold an Int32: a DBNull or another numeric type
                        // throws InvalidCastException. KEY is not set in this method.
                        if ((int)dr["categoria"] == 1)
                        {
                            dr["texto"] = Decrypt(dr["texto"].ToString());
                        }
                    }
                    break;
                case "P7":
                    dt = this.GetData("Reporte_Interpretaciones_IPM_Disfuncionales_Get_SP");
                    break;
                case "P8":
                    dt = this.GetData("Reporte_Interpretaciones_Allport_Get_SP");
                    break;
                case "P9":
                    dt = this.GetData("Reporte_Interpretaciones_Raven_Get_SP");
                    break;
                case "P11":
                    dt = this.GetData("Reporte_Interpretaciones_Barsit_Get_SP");
                    break;
                // This is the one case keyed by a word instead of a P-number code.
                case "IPM_Saludables":
                    dt = this.GetData("Reporte_Interpretaciones_IPM_Saludables_Get_SP");
                    break;
            }

            return dt;
        }

        /// <summary>
        /// Interview results for a person process. KEY is set first so the competencia column can
        /// go through Decrypt on every row.
        /// </summary>
        public DataTable GetResultadosEntrevista(int personaProcesoID, string strKey)
        {
            this.KEY = strKey;
            this.ResetParameters();

            this.AddParameter("PERSON_PROCESS_ID", personaProcesoID);
            DataTable dt = this.GetData("Reporte_Resultados_Entrevista_Get_SP");

            foreach (DataRow dr in dt.Rows)
            {
                dr["competencia"] = this.Decrypt(dr["competencia"].ToString());
            }

            return dt;
        }

        /// <summary>
        /// Interview observations, returned without any row rewriting.
        /// </summary>
        public DataTable GetObservacionesEntrevista(int personaProcesoID)
        {
            this.ResetParameters();

            this.AddParameter("PERSON_PROCESS_ID", personaProcesoID);
            return this.GetData("Reporte_Observaciones_Entrevista_Get_SP");
        }

        /// <summary>
        /// Central questions for a competence within a company. isLargeQuestion is sent as a bool
        /// parameter, and each row's nombre goes through Decrypt with the given key.
        /// </summary>
        public DataTable GetPreguntasCentrales(int competenciaID, int empresaID, bool isLargeQuestion, string strKey)
        {
            this.KEY = strKey;
            this.ResetParameters();

            this.AddParameter("COMPETENCE_ID", competenciaID);
            this.AddParameter("COMPANY_ID", empresaID);
            this.AddParameter("USE_LARGE_QUESTION", isLargeQuestion);
            DataTable dt = this.GetData("Reporte_Pregunta_Central_GetQuestionsByCompetenceID_SP");

            foreach (DataRow dr in dt.Rows)
            {
                dr["nombre"] = this.Decrypt(dr["nombre"].ToString());
            }

            return dt;
        }

        /// <summary>
        /// Complementary questions for the same competence and company. Unlike the central
        /// questions, no KEY is set and no column is rewritten.
        /// </summary>
        public DataTable GetPreguntasComplementarias(int competenciaID, int empresaID)
        {
            this.ResetParameters();

            this.AddParameter("COMPETENCE_ID", competenciaID);
            this.AddParameter("COMPANY_ID", empresaID);

            return this.GetData("Reporte_Pregunta_Completementaria_GetQuestionsByCompetenceID_SP");
        }

        /// <summary>
        /// Evidence degrees defined for one company.
        /// </summary>
        public DataTable GetGradosEvidencia(int empresaID)
        {
            this.ResetParameters();

            this.AddParameter("COMPANY_ID", empresaID);
            return this.GetData("Reporte_Grado_Evidencia_GetDegrees_SP");
        }

        /// <summary>
        /// Tests that make up the integral report for a person process.
        /// </summary>
        public DataTable GetPruebasIntegral(int personaProcesoID)
        {
            this.ResetParameters();

            this.AddParameter("PERSON_PROCESS_ID", personaProcesoID);
            return this.GetData("Reporte_Integral_GetTest_SP");
        }

        /// <summary>
        /// Indicator rows for the integral chart. tipoReporte is sent as ABREVIATURA, and every
        /// nombre passes through Decrypt.
        /// </summary>
        public DataTable GetIndicadoresGraficaIntegral(int personaProcesoID, int examenPersonaID, string tipoReporte, string strKey)
        {
            this.KEY = strKey;
            this.ResetParameters();

            this.AddParameter("PERSONA_PROCESO_ID", personaProcesoID);
            this.AddParameter("EXAMEN_PERSONA_ID", examenPersonaID);
            this.AddParameter("ABREVIATURA", tipoReporte);

            DataTable dt = this.GetData("Reporte_Integral_GetIndicadores_SP");

            foreach (DataRow dr in dt.Rows)
            {
                dr["nombre"] = this.Decrypt(dr["nombre"].ToString());
            }

            return dt;
        }

        /// <summary>
        /// Filter data for the statistical competences report. The dates arrive as strings here,
        /// while the sibling statistical methods take DateTime?. idIdioma is a plain int but is
        /// still added with the true flag.
        /// </summary>
        public DataTable GetEstaditicoFiltros(int? vacancyID, int? vacancyStatusID, int? personProcessStatusID, int? elementID, int? levelID, string beginEvaluationDate, string endEvaluationDate, float? beginRange, float? endRange, int? companyID, int? EventID, int? jobPositionId, string personName, int? carrerID, int? universityID , int idIdioma)
        {
            this.ResetParameters();

            // EVENT_ID is added first here, while other filter methods add it later.
            this.AddParameter("EVENT_ID", EventID, true);
            this.AddParameter("VACANCY_ID", vacancyID, true);
            this.AddParameter("VACANCY_STATUS_ID", vacancyStatusID, true);
            this.AddParameter("PROCESS_PERSON_STATUS_ID", personProcessStatusID, true);
            this.AddParameter("ADMINISTRATIVE_ELEMENT_ID", elementID, true);
            this.AddParameter("ORGANIZATIONAL_LEVEL_ID", levelID, true);
            this.AddParameter("BEGIN_EVALUATION_DATE", beginEvaluationDate, true);
            this.AddParameter("END_EVALUATION_DATE", endEvaluationDate, true);
            this.AddParameter("BEGIN_YIELD_RANGE", beginRange, true);
            this.AddParameter("END_YIELD_RANGE", endRange, true);
            this.AddParameter("COMPANY_ID", companyID, true);
            this.AddParameter("JOB_POSITION_ID", jobPositionId, true);
            this.AddParameter("PERSON_NAME", personName);
            this.AddParameter("CARRER_ID", carrerID, true);
            this.AddParameter("UNIVERSITY_ID", universityID, true);
            this.AddParameter("ID_IDIOMA", idIdioma, true);
            return this.GetData("Reporte_Filtros_EstadisticoCompetencias_Get_SP");
        }

        /// <summary>
        /// Average scores for the statistical report. Every row's nombre passes through Decrypt
        /// with the given key.
        /// </summary>
        public DataTable GetEstaditicoPromedios(int? vacancyID, int? vacancyStatusID, int? personProcessStatusID, int? elementID, int? levelID, DateTime? beginEvaluationDate, DateTime? endEvaluationDate, float? beginRange, float? endRange, int? companyID, int? personID, string strKey, int? EventID, int? JobPositionID, string PersonName, int? carrerID, int? universityID, int idIdioma)
        {
            this.KEY = strKey;
            this.ResetParameters();

            this.AddParameter("VACANCY_ID", vacancyID, true);
            this.AddParameter("VACANCY_STATUS_ID", vacancyStatusID, true);
            this.AddParameter("PROCESS_PERSON_STATUS_ID", personProcessStatusID, true);
            this.AddParameter("ADMINISTRATIVE_ELEMENT_ID", elementID, true);
            this.AddParameter("ORGANIZATIONAL_LEVEL_ID", levelID, true);
            this.AddParameter("BEGIN_EVALUATION_DATE", beginEvaluationDate, true);
            this.AddParameter("END_EVALUATION_DATE", endEvaluationDate, true);
            this.AddParameter("BEGIN_YIELD_RANGE", beginRange, true);
            this.AddParameter("END_YIELD_RANGE", endRange, true);
            this.AddParameter("COMPANY_ID", companyID, true);
            this.AddParameter("PERSON_ID", personID, true);
            this.AddParameter("EVENT_ID", EventID, true);
            this.AddParameter("JOB_POSITION_ID ", JobPositionID, true);
            this.AddParameter("PERSON_NAME", PersonName);
            this.AddParameter("CARRER_ID", carrerID, true);
            this.AddParameter("UNIVERSITY_ID", universityID, true);
            this.AddParameter("ID_IDIOMA", idIdioma, true);
            DataTable dt = this.GetData("Reporte_Estadistico_Promedios_Get_SP");

            foreach (DataRow dr in dt.Rows)
            {
                dr["nombre"] = Decrypt(dr["nombre"].ToString());
            }

            return dt;
        }

        /// <summary>
        /// Frequency distribution for the statistical report. It takes the same filters as
        /// GetEstaditicoPromedios but runs a different procedure.
        /// </summary>
        public DataTable GetEstaditicoFrecuencias(int? vacancyID, int? vacancyStatusID, int? personProcessStatusID, int? elementID, int? levelID, DateTime? beginEvaluationDate, DateTime? endEvaluationDate, float? beginRange, float? endRange, int? companyID, int? personID, string strKey, int? EventID, int? JobPositionID, string PersonName, int? carrerID, int? universityID, int idIdioma )
        {
            this.KEY = strKey;
            this.ResetParameters();

            this.AddParameter("VACANCY_ID", vacancyID, true);
            this.AddParameter("VACANCY_STATUS_ID", vacancyStatusID, true);
            this.AddParameter("PROCESS_PERSON_STATUS_ID", personProcessStatusID, true);
            this.AddParameter("ADMINISTRATIVE_ELEMENT_ID", elementID, true);
            this.AddParameter("ORGANIZATIONAL_LEVEL_ID", levelID, true);
            this.AddParameter("BEGIN_EVALUATION_DATE", beginEvaluationDate, true);
            this.AddParameter("END_EVALUATION_DATE", endEvaluationDate, true);
            this.AddParameter("BEGIN_YIELD_RANGE", beginRange, true);
            this.AddParameter("END_YIELD_RANGE", endRange, true);
            this.AddParameter("COMPANY_ID", companyID, true);
            this.AddParameter("PERSON_ID", personID, true);
            this.AddParameter("EVENT_ID", EventID, true);
            this.AddParameter("JOB_POSITION_ID ", JobPositionID, true);
            this.AddParameter("PERSON_NAME", PersonName);
            this.AddParameter("CARRER_ID", carrerID, true);
            this.AddParameter("UNIVERSITY_ID", universityID, true);
            this.AddParameter("ID_IDIOMA", idIdioma, true);
            DataTable dt = this.GetData("Reporte_Estadistico_DistFrec_SP");

            foreach (DataRow dr in dt.Rows)
            {
                // Each row decides whether to rewrite nombre. bool.Parse accepts only the text
                // True or False in any letter case, and any other value in bDesencriptar throws
                // FormatException.
                if (bool.Parse(dr["bDesencriptar"].ToString()))
                    dr["nombre"] = Decrypt(dr["nombre"].ToString());
            }

            return dt;
        }

        /// <summary>
        /// Coordinates for the Gordon chart. It sends the language, person process and exam ids
        /// under ID_-prefixed names.
        /// </summary>
        public DataTable GetGraficaGordon(int LanguageID, int examID, int personProcessID)
        {
            this.ResetParameters();

            this.AddParameter("ID_IDIOMA", LanguageID);
            this.AddParameter("ID_PERSONA_PROCESO", personProcessID);
            this.AddParameter("ID_EXAMEN_PERSONA", examID);

            return this.GetData("GraficaGordonPersona_GetCoordenadas_SP ");
        }

        /// <summary>
        /// Coordinates for the values chart, keyed by the person process and the exam.
        /// </summary>
        public DataTable GetGraficaValores(int LanguageID, int examID, int personProcessID)
        {
            this.ResetParameters();

            this.AddParameter("PERSON_PROCESS_ID", personProcessID);
            this.AddParameter("EXAMN_ID", examID);
            return this.GetData("GraficaPersona_GetValoresCoordenadas_SP");
        }

        /// <summary>
        /// Data for the IPM chart. The two positions are passed through unchanged as POSICION1 and
        /// POSICION2.
        /// </summary>
        public DataTable GetGraficaIPM(int examID, int personProcessID, int Posicion1, int Posicion2)
        {
            this.ResetParameters();

            this.AddParameter("PERSON_PROCESS_ID", personProcessID);
            this.AddParameter("POSICION1", Posicion1);
            this.AddParameter("POSICION2", Posicion2);
            this.AddParameter("ID_EXAMEN_PERSONA", examID);
            return this.GetData("Grafica_MMPI_SP");
        }

        /// <summary>
        /// Cleaver result rows for one exam of a person process.
        /// </summary>
        public DataTable GetGraficaCLE(int examID, int PersonProcessID)
        {
            this.ResetParameters();
 
             this.AddParameter("ID_PERSONA_PROCESO", PersonProcessID);
             this.AddParameter("ID_EXAMEN_PERSONA", examID);
     
            return this.GetData("Resultado_Examen_Persona_GetCleaverByExamID_SP");
        }
        
        /// <summary>
        /// Competence history data for a user within a company.
        /// </summary>
        public DataTable GetExcelResults( int userId, int companyID )
        {
            this.ResetParameters();

            this.AddParameter("USER_ID", userId);
            this.AddParameter("COMPANY_ID", companyID);
            return this.GetData("Personas_Informe_Competencias_Historia_Color_ByUserID_SP");         
        }

        /// <summary>
        /// Competence profile data for a user within a company. profileID may be null, is added
        /// with the true flag, and each returned nombre goes through Decrypt.
        /// </summary>
        public DataTable GetExcelProfile( int userId, int companyID, int? profileID, string strKey )
        {
            this.KEY = strKey;
            this.ResetParameters();

            this.AddParameter("USER_ID", userId );
            this.AddParameter("COMPANY_ID", companyID);
            this.AddParameter("PROFILE_ID", profileID, true );

            DataTable dt = this.GetData("Reporte_Competencias_Excel_Get_SP");

            foreach (DataRow dr in dt.Rows)
                dr["nombre"] = this.Decrypt(dr["nombre"].ToString());

            return dt;
        }

        /// <summary>
        /// The return type is object even though GetData yields a DataTable, so callers must cast
        /// the result.
        /// </summary>
        public object GetPerfilesComparativo( int userID )
        {
            this.ResetParameters();

            this.AddParameter( "id_usuario", userID );
            return GetData( "Reporte_Comparativo_GetPerfiles_SP" );
        }

        /// <summary>
        /// Group competence data for a user, a profile and a company.
        /// </summary>
        public DataTable GetCompareExcelResults(int userID, int perfilID, int companyID)
        {
            this.ResetParameters();

            this.AddParameter("USER_ID", userID);
            this.AddParameter("PROFILE_ID", perfilID);
            this.AddParameter("COMPANY_ID", companyID);

            return this.GetData("Personas_InformeGrupalCompetencias_SP");
        }

        /// <summary>
        /// Position and level data linked to one profile.
        /// </summary>
        public DataTable GetPuestoNivelFromPerfil(int profileID)
        {
            this.ResetParameters();

            this.AddParameter("PROFILE_ID", profileID);

            return this.GetData("Reporte_Excel_GetPuestoNivel_ByProfileID_SP");
        }

        /// <summary>
        /// Unlike the other filter methods, each nullable filter here is added without the true
        /// flag. The yield range is int? rather than float?.
        /// </summary>
        public DataTable GetFiltrosExcel(int? vacancyID, int? vacancyStatusID, int? personProcessStatusID, int? elementId, int? levelId, DateTime? beginDate, DateTime? endDate, int? beginRange, int? endRange)
        {
            this.ResetParameters();

            this.AddParameter("VACANCY_ID", vacancyID);
            this.AddParameter("VACANCY_STATUS_ID", vacancyStatusID);
            this.AddParameter("PROCESS_PERSON_STATUS_ID", personProcessStatusID);
            this.AddParameter("ADMINISTRATIVE_ELEMENT_ID", elementId);
            this.AddParameter("ORGANIZATIONAL_LEVEL_ID", levelId);
            this.AddParameter("BEGIN_EVALUATION_DATE", beginDate);
            this.AddParameter("END_EVALUATION_DATE", endDate);
            this.AddParameter("BEGIN_YIELD_RANGE", beginRange);
            this.AddParameter("END_YIELD_RANGE", endRange);

            return this.GetData("Filtros_EstadisticoCompetencias_SP");
        }

        /// <summary>
        /// Professional interview experience rows for a person within a process. The next four
        /// methods send the same two parameters to different procedures.
        /// </summary>
        public DataTable GetEntrevistaProfesionalExperiencia(int personProcesID, int personID)
        {
            this.ResetParameters();

            this.AddParameter("PERSON_PROCESS_ID", personProcesID);
            this.AddParameter("PERSON_ID", personID);

            return this.GetData("Resumen_Profesional_Sub_Experiencia_Get_SP");
        }

        /// <summary>
        /// Achievements section of the professional interview.
        /// </summary>
        public DataTable GetEntrevistaProfesionalLogros(int personProcesID, int personID)
        {
            this.ResetParameters();

            this.AddParameter("PERSON_PROCESS_ID", personProcesID);
            this.AddParameter("PERSON_ID", personID);

            return this.GetData("Resumen_Profesional_Sub_Logros_Get_SP");
        }

        /// <summary>
        /// Education section of the professional interview.
        /// </summary>
        public DataTable GetEntrevistaProfesionalFormacion(int personProcesID, int personID)
        {
            this.ResetParameters();

            this.AddParameter("PERSON_PROCESS_ID", personProcesID);
            this.AddParameter("PERSON_ID", personID);

            return this.GetData("Resumen_Profesional_Sub_Formacion_Get_SP");
        }

        /// <summary>
        /// Knowledge section of the professional interview.
        /// </summary>
        public DataTable GetEntrevistaProfesionalConocimientos(int personProcesID, int personID)
        {
            this.ResetParameters();

            this.AddParameter("PERSON_PROCESS_ID", personProcesID);
            this.AddParameter("PERSON_ID", personID);

            return this.GetData("Resumen_Profesional_Sub_Conocimientos_Get_SP");
        }

        /// <summary>
        /// The remaining interview fields, read from Professional_Interview_Get_SP.
        /// </summary>
        public DataTable GetEntrevistaProfesionalResto(int personProcesID, int personID)
        {
            this.ResetParameters();

            this.AddParameter("PERSON_PROCESS_ID", personProcesID);
            this.AddParameter("PERSON_ID", personID);

            return this.GetData("Professional_Interview_Get_SP"); 
        }

        /// <summary>
        /// Psychometric variable labels for one exam. The result is expected as a single row that
        /// carries one label per column.
        /// </summary>
        public DataTable GetChartDataVariables(int LanguageID, int ExamID, string strKey )
        {
            this.KEY = strKey;
            this.ResetParameters();

            this.AddParameter("id_idioma ", LanguageID );
            this.AddParameter("id_examen_persona", ExamID );
            DataTable dt = this.GetData("Var_Psicometricas_GetList_SP");
            // Only row 0 is rewritten, one Decrypt call per column. For example, 6 columns give 6
            // calls, and any later rows keep their stored text. An empty result makes Rows[0]
            // throw IndexOutOfRangeException.
            for( int x=0 ; x<dt.Columns.Count ; x++)
                dt.Rows[0][x] = this.Decrypt( dt.Rows[0][x].ToString() );

            return dt;
        }

        /// <summary>
        /// Same single-row, every-column rewrite as GetChartDataVariables, but using the Allport
        /// variable procedure.
        /// </summary>
        public DataTable GetChartAllportVariables(int LanguageID, int ExamID, string strKey)
        {
            this.KEY = strKey;
            this.ResetParameters();

            this.AddParameter("id_idioma ", LanguageID);
            this.AddParameter("id_examen_persona", ExamID);
            DataTable dt = this.GetData("Var_Psicometricas_AllportGetList_SP");
            // Every column of row 0 goes through Decrypt. An empty table throws on Rows[0].
            for (int x = 0; x < dt.Columns.Count; x++)
                dt.Rows[0][x] = this.Decrypt(dt.Rows[0][x].ToString());

            return dt;
        }
        

        /// <summary>
        /// Percentile ranges for an exam in a given language, returned unchanged.
        /// </summary>
        public DataTable GetChartDataRanges(int LanguageID, int ExamID)
        {
            this.ResetParameters();

            this.AddParameter("id_idioma", LanguageID );
            this.AddParameter("id_examen_persona", ExamID);

            return this.GetData("Rangos_Percentil_GetCodeList_SP");
        }

        /// <summary>
        /// Chart data for the statistical report. It runs the same procedure as
        /// GetEstaditicoPromedios but builds the parameters differently and marks central
        /// competences.
        /// </summary>
        public DataTable GetStatisticalGraphData(int? VACANCY_ID, int? VACANCY_STATUS_ID, int? PROCESS_PERSON_STATUS_ID,
                                                 int? ADMINISTRATIVE_ELEMENT_ID, int? ORGANIZATIONAL_LEVEL_ID, DateTime? BEGIN_EVALUATION_DATE,
                                                 DateTime? END_EVALUATION_DATE, float? BEGIN_YIELD_RANGE, float? END_YIELD_RANGE, int? COMPANY_ID, 
                                                 int? PERSON_ID, string strKey, int? jobPositionId, string personName, int? EVENT_ID, int? carrerID, int? universityID, int idIdioma)
        {
            this.KEY = strKey;
            this.ResetParameters();

            // The first twelve filters, from VACANCY_ID to EVENT_ID, are added only when they have
            // a value. A null filter is left out of the call entirely instead of being sent as a
            // null parameter.
            if (VACANCY_ID.HasValue)
                this.AddParameter("VACANCY_ID", VACANCY_ID);
            
            if (VACANCY_STATUS_ID.HasValue)
                this.AddParameter("VACANCY_STATUS_ID", VACANCY_STATUS_ID);
            
            if (PROCESS_PERSON_STATUS_ID.HasValue)
                this.AddParameter("PROCESS_PERSON_STATUS_ID", PROCESS_PERSON_STATUS_ID);

            if (ADMINISTRATIVE_ELEMENT_ID.HasValue)
                this.AddParameter("ADMINISTRATIVE_ELEMENT_ID", ADMINISTRATIVE_ELEMENT_ID);
            
            if (ORGANIZATIONAL_LEVEL_ID.HasValue)
                this.AddParameter("ORGANIZATIONAL_LEVEL_ID", ORGANIZATIONAL_LEVEL_ID);
            
            if (BEGIN_EVALUATION_DATE.HasValue)
                this.AddParameter("BEGIN_EVALUATION_DATE", BEGIN_EVALUATION_DATE);

            if (END_EVALUATION_DATE.HasValue)
                this.AddParameter("END_EVALUATION_DATE", END_EVALUATION_DATE);

            if (BEGIN_YIELD_RANGE.HasValue)
                this.AddParameter("BEGIN_YIELD_RANGE", BEGIN_YIELD_RANGE);
            
            if (END_YIELD_RANGE.HasValue)
                this.AddParameter("END_YIELD_RANGE", END_YIELD_RANGE);

            if (COMPANY_ID.HasValue)
                this.AddParameter("COMPANY_ID", COMPANY_ID);

            if (PERSON_ID.HasValue)
                this.AddParameter("PERSON_ID", PERSON_ID);

            if (EVENT_ID.HasValue)
                this.AddParameter("EVENT_ID", EVENT_ID);

            // The last five parameters are always added. Three of them use the true flag, as the
            // other statistical methods do.
            this.AddParameter("JOB_POSITION_ID", jobPositionId, true);
            this.AddParameter("PERSON_NAME", personName);
            this.AddParameter("CARRER_ID", carrerID, true);
            this.AddParameter("UNIVERSITY_ID", universityID, true);
            this.AddParameter("ID_IDIOMA", idIdioma, true);

            DataTable dt = this.GetData("Reporte_Estadistico_Promedios_Get_SP");

            //Desencriptando competencias
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // nombre goes through Decrypt before the asterisk is added, because the marker
                // must not be part of the text that Decrypt receives.
                dt.Rows[i]["nombre"] = this.Decrypt(dt.Rows[i]["nombre"].ToString());

                // A row whose bit_central parses as true gets a leading asterisk. For example, a
                // decrypted name X becomes *X. Text other than True or False makes bool.Parse
                // throw FormatException.
                if( bool.Parse(dt.Rows[ i ][ "bit_central" ].ToString()))
                {
                    dt.Rows[ i ][ "nombre" ] = "*" + dt.Rows[ i ][ "nombre" ];
                }
            }
            
            return dt;            
        }
    }
}
