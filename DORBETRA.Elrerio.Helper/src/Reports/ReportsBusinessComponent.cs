using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DORBETRA.Elrerio.Helper.Models.Reports
{
    /// <summary>
    /// Business Component class for Reports objects.
    /// </summary>
    public class ReportsBusinessComponent : BaseBusinessComponent
    {
        /// <summary>
        /// Returns a list of Results for the requested person
        /// </summary>
        /// <param name="TestCode">Test's code</param>
        /// <param name="PersonProcessID">Database Person_Process ID</param>
        public DataTable GetData(string TestCode, int PersonProcessID, string strKey)
        {
            // Every method here that decrypts sets KEY from strKey before running its procedure.
            // Methods that take no key leave KEY as it already is on this instance.
            KEY = strKey;
            ResetParameters();
            AddParameter("TEST_CODE", TestCode, false);
            AddParameter("PERSON_PROCESS_ID", PersonProcessID, false);

            var pResult = GetData("Reporte_ExamenPersona_Normalizacion_SP");
            // For test codes P1, P7 and P9 the nombre column is returned as stored; every other
            // code has it decrypted. TestCode must not be null, because Equals is called on it.
            // The comparison is ordinal and case-sensitive, so "p1" is decrypted like any other
            // code.
            if (!TestCode.Equals("P1") && !TestCode.Equals("P7") && !TestCode.Equals("P9"))
            {
                foreach (DataRow r in pResult.Rows)
                {
                    // Decryption happens in place on the returned table, so callers receive the
                    // plain names in the same column the procedure filled.
                    r["nombre"] = Decrypt(r["nombre"].ToString());
                }
            }
            return pResult;
        }

        public DataTable GetAllCodes(int LanguageId, int PersonProcessId, string strKey)
        {
            // LanguageId is accepted but not sent; only the person process ID goes to the
            // procedure.
            KEY = strKey;
            ResetParameters();
            AddParameter("PERSON_PROCESS_ID", PersonProcessId, false);
            DataTable result = GetData("Examen_Get_ByPersonID_SP");

            foreach (DataRow dr in result.Rows)
            {
                // baremo may be DBNull, and it is then left as DBNull rather than being passed to
                // Decrypt as an empty string. Prueba is decrypted without that check, so the
                // procedure must return a value for it in every row.
                if(dr["baremo"] != DBNull.Value)
                {
                    dr["baremo"] = Decrypt(dr["baremo"].ToString());
                }
                dr["Prueba"] = Decrypt(dr["Prueba"].ToString());
            }

            return result;
        }

        public string GetExamList(int PersonProcessID)
        {
            ResetParameters();
            // The language is fixed at 1 here rather than taken from the caller, as in the P1
            // interpretation call.
            AddParameter("ID_IDIOMA", 1, false);
            AddParameter("ID_PERSONA_PROCESO", PersonProcessID, false);            
            // ExecuteScalar's result is cast directly to string, so the procedure's scalar must be
            // a string value or a null reference.
            return (string)ExecuteScalar("Examen_Persona_GetList_SP");
        }

        public DataTable GetCleaverResults(int PersonProcessID)
        {
            ResetParameters();
            AddParameter("PERSON_PROCESS_ID", PersonProcessID, false);

            return GetData("Cleaver_Resultados_Examen_GetByPersonID_SP");
        }

        public DataTable GetDataCompetences(int PersonProcessID)
        {
            ResetParameters();
            AddParameter("PERSON_PROCESS_ID", PersonProcessID, false);

            var result = GetData("Resultado_Competencias_Save_SP");
              foreach (DataRow r in result.Rows)
            {
                // Competencia and Var1 are always decrypted, so the procedure must return them for
                // every row.
                r["Competencia"] = Decrypt(r["Competencia"].ToString());
                r["Var1"] = Decrypt(r["Var1"].ToString());
                if (r["Var2"] != DBNull.Value)
                {
                    r["Var2"] = Decrypt(r["Var2"].ToString());
                }
                // After this assignment Prueba holds the display name from
                // ModelUtils.GetTestNameByCode instead of the test code. Any code that needs the
                // code itself must read it before this point.
                r["Prueba"] = ModelUtils.GetTestNameByCode(r["Prueba"].ToString());
            }
            
            return result;
        }

        public DataTable GetPortada(int examID, int personProcessID, string reportType, string strKey)
        {
            KEY = strKey;
            ResetParameters();
            AddParameter("PERSONA_PROCESO_ID", personProcessID, false);
            DataTable pResult = new DataTable();
           
            // reportType selects the procedure. "INT" sends only the person process ID, "P7" adds
            // the exam ID, and every other value adds the exam ID and passes reportType on as
            // REPORT_TYPE. reportType must not be null, because Equals is called on it.
            if (reportType.Equals("INT"))
            {
                pResult = GetData("Reporte_GetPortadaInfo_Integral_SP");
            } else if (reportType.Equals("P7"))
            {
                AddParameter("EXAMEN_PERSONA_ID", examID, false);
                pResult = GetData("Reporte_GetPortadaInfo_IPM_SP"); 
            } else
            {
                AddParameter("EXAMEN_PERSONA_ID", examID, false);
                AddParameter("REPORT_TYPE", reportType, false);
                pResult = GetData("Reporte_GetPortadaInfo_SP");
            }
            
            // The loop runs for every report type, but the check inside means "INT" rows are left
            // unchanged.
            foreach (DataRow r in pResult.Rows)
            {
                // nombre_estudio is decrypted for every report type except "INT", whose procedure
                // returns a different table that is passed back as stored.
                if (!reportType.Equals("INT"))
                {
                    r["nombre_estudio"] = Decrypt(r["nombre_estudio"].ToString());
                }
                
            }
            return pResult;
        }

        /// <summary>
        /// Returns the portadaInfo for the Statistical Reports
        /// </summary>
        public DataTable GetPortada(int? vacancyID, int? vacancyStatusID, int? personProcessStatusID, int? elementID, int? levelID, DateTime? beginEvaluationDate, DateTime? endEvaluationDate, float? beginRange, float? endRange, int? companyID, int? EventID, int? PersonID, int? JobPositionID, string PersonName, int? carrerID, int? universityID, string Alias)
        {
            // Nullable filters are added with the flag set, while PERSON_NAME is added with the
            // flag cleared even though it is a string that may be null.
            ResetParameters();
            AddParameter("VACANCY_ID", vacancyID, true);
            AddParameter("VACANCY_STATUS_ID", vacancyStatusID, true);
            AddParameter("PROCESS_PERSON_STATUS_ID", personProcessStatusID, true);
            AddParameter("ADMINISTRATIVE_ELEMENT_ID", elementID, true);
            AddParameter("ORGANIZATIONAL_LEVEL_ID", levelID, true);
            AddParameter("BEGIN_EVALUATION_DATE", beginEvaluationDate, true);
            AddParameter("END_EVALUATION_DATE", endEvaluationDate, true);
            AddParameter("BEGIN_YIELD_RANGE", beginRange, true);
            AddParameter("END_YIELD_RANGE", endRange, true);
            AddParameter("COMPANY_ID", companyID, true);
            AddParameter("EVENT_ID", EventID, true);
            AddParameter("PERSON_ID", PersonID, true);
            AddParameter("JOB_POSITION_ID", JobPositionID, true);
            AddParameter("PERSON_NAME", PersonName, false);
            AddParameter("CARRER_ID", carrerID, true);
            AddParameter("UNIVERSITY_ID", universityID, true);
            AddParameter("ALIAS", Alias, true);

            // None of the returned columns are decrypted here.
            return GetData("Reporte_GetPortadaInfo_Estadistico_SP");
        }

        /// <summary>
        /// Returns the cover information for the professional interview report of the requested person
        /// </summary>
        public DataTable GetPortada(int personProcessID, int personID)
        {           
            ResetParameters();
            AddParameter("PERSON_PROCESS_ID", personProcessID, false);
            AddParameter("PERSON_ID", personID, false);
            
            return GetData("Persona_GetByIDForProfesionalInterviewReport_SP");
        }

        /// <summary>
        /// Return a List with all languages that an applicant knows
        /// </summary>
        public DataTable GetIdiomasPersona(int personaProcesoID)
        {
            ResetParameters();
            AddParameter("PERSON_PROCESS_ID", personaProcesoID, false);
            
            return GetData("Idioma_Persona_Get_SP");
        }

        /// <summary>
        /// Gets the information for the interpretations of each test
        /// </summary>
        /// <param name="examenPersonaID">Applicant ID</param>
        /// <param name="personaProcesoID">Applicant process ID</param>
        /// <param name="tipoReporte">Test code type</param>
        public DataTable GetIntepretaciones(int examenPersonaID, int personaProcesoID, string tipoReporte)
        {
                ResetParameters();
                AddParameter("PERSON_PROCESS_ID", personaProcesoID, false);
                AddParameter("EXAM_ID", examenPersonaID, false);
                var pResult = new DataTable();
                // The cases are test codes, plus "IPM_Saludables" for the second IPM
                // interpretation set. A code that matches no case runs no procedure and returns
                // the empty DataTable created above, with no columns and no rows. The match is
                // case-sensitive.
                switch (tipoReporte)
                {
                    case "P3":
                        pResult = GetData("Reporte_Interpretaciones_Abstracta_Get_SP");
                        break;
                    case "P6":
                        pResult = GetData("Reporte_Interpretaciones_Terman_Get_SP");
                        break;
                    case "P5":
                        pResult = GetData("Reporte_Interpretaciones_Beta_Get_SP");
                        break;
                    case "P1":
                        // P1 is the only case that sends ID_IDIOMA, always with language 1. It is
                        // added after the two shared parameters, so only this procedure receives
                        // it.
                        AddParameter("ID_IDIOMA", 1, false);
                        pResult = GetData("Reporte_Interpretaciones_Cleaver_Get_SP");
                        break;
                    case "P2":
                        pResult = GetData("Reporte_Interpretaciones_Gordon_Get_SP");
                        break;
                    case "P4":
                        pResult = GetData("Reporte_Interpretaciones_Valores_Get_SP");
                        foreach (DataRow r in pResult.Rows)
                        {
                            // Only rows whose categoria is 1 carry encrypted texto; rows of any
                            // other category are returned as stored. The direct (int) cast
                            // requires categoria to be a non-null int column, otherwise the cast
                            // throws.
                            if ((int)r["categoria"] == 1)
                            {
                                r["texto"] = Decrypt(r["texto"].ToString());
                            }
                        }
                        break;
                    case "P7":
                        pResult = GetData("Reporte_Interpretaciones_IPM_Disfuncionales_Get_SP");
                        break;
                    case "P8":
                        pResult = GetData("Reporte_Interpretaciones_Allport_Get_SP");
                        break;
                    case "P9":
                        pResult = GetData("Reporte_Interpretaciones_Raven_Get_SP");
                        break;
                    case "P11":
                        pResult = GetData("Reporte_Interpretaciones_Barsit_Get_SP");
                        break;
                    case "IPM_Saludables":
                        pResult = GetData("Reporte_Interpretaciones_IPM_Saludables_Get_SP");
                        break;
                }

                return pResult;
        }

        /// <summary>
        /// Returns a list of the interview results
        /// </summary>
        /// <param name="personaProcesoID">Applicant's process ID</param>
        public DataTable GetResultadosEntrevista(int personaProcesoID, string strKey)
        {
                KEY = strKey;
                ResetParameters();
                AddParameter("PERSON_PROCESS_ID", personaProcesoID, false);

                DataTable pResult = GetData("Reporte_Resultados_Entrevista_Get_SP");
                foreach (DataRow r in pResult.Rows)
                {
                    // Only competencia is decrypted; every other column comes back as stored.
                    r["competencia"] = Decrypt(r["competencia"].ToString());
                }

                return pResult;
        }

        /// <summary>
        /// Returns a list of the interview's observations
        /// </summary>
        /// <param name="personaProcesoID">Applicant's process ID</param>
        public DataTable GetObservacionesEntrevista(int personaProcesoID)
        {
                ResetParameters();
                AddParameter("PERSON_PROCESS_ID", personaProcesoID, false);

            return GetData("Reporte_Observaciones_Entrevista_Get_SP");
        }

        /// <summary>
        /// Gets a list of the central questions that belong to the requested competence and company.
        /// </summary>
        /// <param name="competenciaID">Competence ID</param>
        /// <param name="empresaID">Company ID</param>
        public DataTable GetPreguntasCentrales(int competenciaID, int empresaID, bool isLargeQuestion, string strKey)
        {
                // isLargeQuestion is sent as USE_LARGE_QUESTION, so the procedure decides which
                // question text to return. Only nombre is decrypted here.
                KEY = strKey;
                ResetParameters();
                AddParameter("COMPETENCE_ID", competenciaID, false);
                AddParameter("COMPANY_ID", empresaID, false);
                AddParameter("USE_LARGE_QUESTION", isLargeQuestion, false);

                DataTable pResult = GetData("Reporte_Pregunta_Central_GetQuestionsByCompetenceID_SP");
                foreach (DataRow r in pResult.Rows)
                {
                    // Every returned row must hold an encrypted nombre.
                    r["nombre"] = Decrypt(r["nombre"].ToString());
                }
                
                return pResult;
        }

        /// <summary>
        /// Gets a list of the complementary questions that belong to the requested competence and company.
        /// </summary>
        /// <param name="competenciaID">Competence ID</param>
        /// <param name="empresaID">Company ID</param>
        public DataTable GetPreguntasComplementarias(int competenciaID, int empresaID)
        {
                ResetParameters();
                AddParameter("COMPETENCE_ID", competenciaID, false);
                AddParameter("COMPANY_ID", empresaID, false);

            return GetData("Reporte_Pregunta_Completementaria_GetQuestionsByCompetenceID_SP");
        }

        /// <summary>
        /// Gets the name of each evidence degree for the specified company
        /// </summary>
        /// <param name="empresaID">Company ID</param>
        public DataTable GetGradosEvidencia(int empresaID)
        {
                ResetParameters();
                AddParameter("COMPANY_ID", empresaID, false);

                return GetData("Reporte_Grado_Evidencia_GetDegrees_SP");
        }

        /// <summary>
        /// Gets the information for every test from the requested applicant
        /// </summary>
        /// <param name="personaProcesoID">Applicant's process ID</param>
        public DataTable GetPruebasIntegral(int personaProcesoID)
        {
                ResetParameters();
                AddParameter("PERSON_PROCESS_ID", personaProcesoID, false);

                return GetData("Reporte_Integral_GetTest_SP");
        }

        /// <summary>
        /// Gets the name and values for each indicator
        /// </summary>
        /// <param name="personaProcesoID">Applicant's process ID</param>
        /// <param name="examenPersonaID">Applicant's exam ID</param>
        /// <param name="tipoReporte">Test code type</param>
        public DataTable GetIndicadoresGraficaIntegral(int personaProcesoID, int examenPersonaID, string tipoReporte, string strKey)
        {
                // ABREVIATURA receives the test code, the same kind of value that
                // GetIntepretaciones switches on.
                KEY = strKey;
                ResetParameters();
                AddParameter("PERSONA_PROCESO_ID", personaProcesoID, false);
                AddParameter("EXAMEN_PERSONA_ID", examenPersonaID, false);
                AddParameter("ABREVIATURA", tipoReporte, false);

            DataTable pResult = GetData("Reporte_Integral_GetIndicadores_SP");
            foreach (DataRow r in pResult.Rows)
            {
                // nombre is decrypted in every row; the value columns are returned as stored.
                r["nombre"] = Decrypt(r["nombre"].ToString());
            }

            return pResult;
        }

        /// <summary>
        /// Gets the data that will fill the "filters" section in the Statistical Competence report
        /// </summary>
        /// <param name="VACANCY_ID">Vacancy ID</param>
        /// <param name="VACANCY_STATUS_ID">Vacancy status ID</param>
        /// <param name="PROCESS_PERSON_STATUS_ID">Applicant's process status ID</param>
        /// <param name="ADMINISTRATIVE_ELEMENT_ID">Administrative element ID</param>
        /// <param name="ORGANIZATIONAL_LEVEL_ID">Organizational level ID</param>
        /// <param name="BEGIN_EVALUATION_DATE">Begin date</param>
        /// <param name="END_EVALUATION_DATE">End date</param>
        /// <param name="BEGIN_YIELD_RANGE">Lower rank</param>
        /// <param name="END_YIELD_RANGE">Highrer range</param>
        /// <param name="COMPANY_ID">Company ID</param>
        /// <param name="EventID">Event ID</param>
        /// <param name="jobPositionId">Job Position ID</param>
        /// <param name="personName">Person's name</param>
        /// <param name="carrerID">Career ID</param>
        /// <param name="universityID">University ID</param>
        /// <param name="idIdioma">Selected Language ID</param>
        public DataTable GetEstaditicoFiltros(int? vacancyID, int? vacancyStatusID, int? personProcessStatusID, int? elementID, 
            int? levelID, string beginEvaluationDate, string endEvaluationDate, float? beginRange, float? endRange, int? companyID, 
            int? EventID, int? jobPositionId, string personName, int? carrerID, int? universityID, int idIdioma)
        {
            // The evaluation dates arrive as strings here, while the sibling statistical methods
            // take DateTime?. They are passed through unchanged, so their format is whatever the
            // caller built.
            ResetParameters();

            AddParameter("EVENT_ID", EventID, true);
            AddParameter("VACANCY_ID", vacancyID, true);
            AddParameter("VACANCY_STATUS_ID", vacancyStatusID, true);
            AddParameter("PROCESS_PERSON_STATUS_ID", personProcessStatusID, true);
            AddParameter("ADMINISTRATIVE_ELEMENT_ID", elementID, true);
            AddParameter("ORGANIZATIONAL_LEVEL_ID", levelID, true);
            AddParameter("BEGIN_EVALUATION_DATE", beginEvaluationDate, true);
            AddParameter("END_EVALUATION_DATE", endEvaluationDate, true);
            AddParameter("BEGIN_YIELD_RANGE", beginRange, true);
            AddParameter("END_YIELD_RANGE", endRange, true);
            AddParameter("COMPANY_ID", companyID, true);
            AddParameter("JOB_POSITION_ID", jobPositionId, true);
            AddParameter("PERSON_NAME", personName, false);
            AddParameter("CARRER_ID", carrerID, true);
            AddParameter("UNIVERSITY_ID", universityID, true);
            // ID_IDIOMA is a non-nullable int but is still added with the nullable flag set, in
            // the same way as the other filters.
            AddParameter("ID_IDIOMA", idIdioma, true);

            return GetData("Reporte_Filtros_EstadisticoCompetencias_Get_SP");
        }

        /// <summary>
        /// Gets the data for the competences and tests averages from the statistic competence report
        /// </summary>
        /// <param name="VACANCY_ID">Vacancy ID</param>
        /// <param name="VACANCY_STATUS_ID">Vacancy status ID</param>
        /// <param name="PROCESS_PERSON_STATUS_ID">Applicant's process status ID</param>
        /// <param name="ADMINISTRATIVE_ELEMENT_ID">Administrative element ID</param>
        /// <param name="ORGANIZATIONAL_LEVEL_ID">Organizational level ID</param>
        /// <param name="BEGIN_EVALUATION_DATE">Begin date</param>
        /// <param name="END_EVALUATION_DATE">End date</param>
        /// <param name="BEGIN_YIELD_RANGE">Lower rank</param>
        /// <param name="END_YIELD_RANGE">Highrer range</param>
        /// <param name="COMPANY_ID">Company ID</param>
        /// <param name="personID">Person's ID</param>
        /// <param name="strKey">Encryption key</param>
        /// <param name="EventID">Event ID</param>
        /// <param name="JobPositionID">Job Position ID</param>
        /// <param name="PersonName">Person's name</param>
        /// <param name="carrerID">Career ID</param>
        /// <param name="universityID">University ID</param>
        /// <param name="idIdioma">Selected Language ID</param>
        public DataTable GetEstaditicoPromedios(int? vacancyID, int? vacancyStatusID, int? personProcessStatusID, int? elementID, 
            int? levelID, DateTime? beginEvaluationDate, DateTime? endEvaluationDate, float? beginRange, float? endRange, 
            int? companyID, int? personID, string strKey, int? EventID, int? JobPositionID, string PersonName, 
            int? carrerID, int? universityID, int idIdioma)
        {
            // The parameter set matches GetEstaditicoFrecuencias, and both methods require nombre
            // in the result. Here nombre is decrypted in every row without a per-row flag.
            KEY = strKey;
            ResetParameters();
            AddParameter("VACANCY_ID", vacancyID, true);
            AddParameter("VACANCY_STATUS_ID", vacancyStatusID, true);
            AddParameter("PROCESS_PERSON_STATUS_ID", personProcessStatusID, true);
            AddParameter("ADMINISTRATIVE_ELEMENT_ID", elementID, true);
            AddParameter("ORGANIZATIONAL_LEVEL_ID", levelID, true);
            AddParameter("BEGIN_EVALUATION_DATE", beginEvaluationDate, true);
            AddParameter("END_EVALUATION_DATE", endEvaluationDate, true);
            AddParameter("BEGIN_YIELD_RANGE", beginRange, true);
            AddParameter("END_YIELD_RANGE", endRange, true);
            AddParameter("COMPANY_ID", companyID, true);
            AddParameter("PERSON_ID", personID, true);
            AddParameter("EVENT_ID", EventID, true);
            AddParameter("JOB_POSITION_ID ", JobPositionID, true);
            AddParameter("PERSON_NAME", PersonName, false);
            AddParameter("CARRER_ID", carrerID, true);
            AddParameter("UNIVERSITY_ID", universityID, true);
            AddParameter("ID_IDIOMA", idIdioma, true);
            
            var pResult = GetData("Reporte_Estadistico_Promedios_Get_SP");
            
            foreach(DataRow r in pResult.Rows)
            {
                // nombre is decrypted in every row, so the procedure must return it encrypted for
                // all rows.
                r["nombre"] = Decrypt(r["nombre"].ToString());
            }

            return pResult;
        }

        /// <summary>
        /// Gets the total results for the statistic competence report
        /// </summary>
        /// <param name="VACANCY_ID">Vacancy ID</param>
        /// <param name="VACANCY_STATUS_ID">Vacancy status ID</param>
        /// <param name="PROCESS_PERSON_STATUS_ID">Applicant's process status ID</param>
        /// <param name="ADMINISTRATIVE_ELEMENT_ID">Administrative element ID</param>
        /// <param name="ORGANIZATIONAL_LEVEL_ID">Organizational level ID</param>
        /// <param name="BEGIN_EVALUATION_DATE">Begin date</param>
        /// <param name="END_EVALUATION_DATE">End date</param>
        /// <param name="BEGIN_YIELD_RANGE">Lower rank</param>
        /// <param name="END_YIELD_RANGE">Highrer range</param>
        /// <param name="COMPANY_ID">Company ID</param>
        /// <param name="personID">Person's ID</param>
        /// <param name="strKey">Encryption key</param>
        /// <param name="EventID">Event ID</param>
        /// <param name="JobPositionID">Job Position ID</param>
        /// <param name="PersonName">Person's name</param>
        /// <param name="carrerID">Career ID</param>
        /// <param name="universityID">University ID</param>
        /// <param name="idIdioma">Selected Language ID</param>
        public DataTable GetEstaditicoFrecuencias(int? vacancyID, int? vacancyStatusID, int? personProcessStatusID, int? elementID, 
            int? levelID, DateTime? beginEvaluationDate, DateTime? endEvaluationDate, float? beginRange, float? endRange, int? companyID, 
            int? personID, string strKey, int? EventID, int? JobPositionID, string PersonName, int? carrerID, 
            int? universityID, int idIdioma)
        {
            // This builds the same parameter set as GetEstaditicoPromedios but runs the
            // frequency-distribution procedure, whose rows say for themselves whether nombre is
            // encrypted.
            KEY = strKey;
            ResetParameters();
            AddParameter("VACANCY_ID", vacancyID, true);
            AddParameter("VACANCY_STATUS_ID", vacancyStatusID, true);
            AddParameter("PROCESS_PERSON_STATUS_ID", personProcessStatusID, true);
            AddParameter("ADMINISTRATIVE_ELEMENT_ID", elementID, true);
            AddParameter("ORGANIZATIONAL_LEVEL_ID", levelID, true);
            AddParameter("BEGIN_EVALUATION_DATE", beginEvaluationDate, true);
            AddParameter("END_EVALUATION_DATE", endEvaluationDate, true);
            AddParameter("BEGIN_YIELD_RANGE", beginRange, true);
            AddParameter("END_YIELD_RANGE", endRange, true);
            AddParameter("COMPANY_ID", companyID, true);
            AddParameter("PERSON_ID", personID, true);
            AddParameter("EVENT_ID", EventID, true);
            AddParameter("JOB_POSITION_ID ", JobPositionID, true);
            AddParameter("PERSON_NAME", PersonName, false);
            AddParameter("CARRER_ID", carrerID, true);
            AddParameter("UNIVERSITY_ID", universityID, true);
            AddParameter("ID_IDIOMA", idIdioma, true);

            var pResult = GetData("Reporte_Estadistico_DistFrec_SP");
            
            foreach(DataRow r in pResult.Rows)
            {
                // The procedure marks each row in bDesencriptar, and only rows marked true have
                // nombre decrypted; the others are returned exactly as stored. bool.Parse accepts
                // the "True" or "False" that a bit column gives, but a DBNull flag becomes an
                // empty string and throws a FormatException.
                if(bool.Parse(r["bDesencriptar"].ToString())) { 
                    r["nombre"] = Decrypt(r["nombre"].ToString());
                }
            }
            return pResult;
        }        

        /// <summary>
        /// Gets the coordinates information to draw the exam graph
        /// </summary>
        /// <param name="examID">Applicant's exam ID</param>
        /// <param name="personProcessID">Applicant's process ID</param>
        public DataTable GetGraficaGordon(int LanguageID, int examID, int personProcessID)
        {
                ResetParameters();
                AddParameter("ID_IDIOMA", LanguageID, false);
                AddParameter("ID_PERSONA_PROCESO", personProcessID, false);
                AddParameter("ID_EXAMEN_PERSONA", examID, false);            

            return GetData("GraficaGordonPersona_GetCoordenadas_SP ");
        }

        /// <summary>
        /// Gets the coordinates information to draw the exam graph
        /// </summary>
        /// <param name="examID">Applicant's exam ID</param>
        /// <param name="personProcessID">Applicant's process ID</param>
        public DataTable GetGraficaValores(int LanguageID, int examID, int personProcessID)
        {
                ResetParameters();
                AddParameter("PERSON_PROCESS_ID", personProcessID, false);
                AddParameter("EXAMN_ID", examID, false);

            return GetData("GraficaPersona_GetValoresCoordenadas_SP");
        }

        /// <summary>
        /// Gets the coordinates information to draw the IPM graph
        /// </summary>
        /// <param name="examID">Applicant's exam ID</param>
        /// <param name="personProcessID">Applicant's process ID</param>
        /// <param name="Posicion1">First axis possition</param>
        /// <param name="Posicion2">Second axis possition</param>
        public DataTable GetGraficaIPM(int examID, int personProcessID, int Posicion1, int Posicion2)
        {
                // Posicion1 and Posicion2 are passed through unchanged; they pick the axes the
                // procedure returns coordinates for.
                ResetParameters();
                AddParameter("PERSON_PROCESS_ID", personProcessID, false);
                AddParameter("POSICION1", Posicion1, false);
                AddParameter("POSICION2", Posicion2, false);
                AddParameter("ID_EXAMEN_PERSONA", examID, false);

            return GetData("Grafica_MMPI_SP");
        }

        /// <summary>
        /// Gets the cleaver results for graphic purposes
        /// </summary>
        /// <param name="examID">Applicant's exam ID</param>
        /// <param name="PersonProcessID">Applicant's process ID</param>
        public DataTable GetGraficaCLE(int examID, int PersonProcessID)
        {
            ResetParameters();
            AddParameter("ID_PERSONA_PROCESO", PersonProcessID, false);
            AddParameter("ID_EXAMEN_PERSONA", examID, false);

            return GetData("Resultado_Examen_Persona_GetCleaverByExamID_SP");
        }

        /// <summary>
        /// Gets the results for the Excel report for all applicants that had matched with a specific user.
        /// </summary>
        /// <param name="userId">User ID</param>
        /// <param name="companyID">Company ID</param>
        /// <param name="culture">User's culture</param>
        public DataTable GetExcelResults(int userId, int companyID, string culture)
        {
                ResetParameters();
                AddParameter("USER_ID", userId, false);
                AddParameter("COMPANY_ID", companyID, false);
                AddParameter("CULTURE", culture, false);

                return GetData("Personas_Informe_Competencias_Historia_Color_ByUserID_SP");
        }

        /// <summary>
        /// Gets the name and other specifications of the position and profile selected for the Excel report.
        /// </summary>
        /// <param name="userId">User ID</param>
        /// <param name="companyID">Company ID</param>
        /// <param name="profileID">Profile ID</param>
        /// <param name="strKey">Encryption key</param>
        public DataTable GetExcelProfile(int userId, int companyID, int? profileID, string strKey)
        {
                // PROFILE_ID is nullable and is sent with the nullable flag set, so a call with no
                // profile still runs the procedure.
                KEY = strKey;
                ResetParameters();
                AddParameter("USER_ID", userId, false);
                AddParameter("COMPANY_ID", companyID, false);
                AddParameter("PROFILE_ID", profileID, true);

            var pResult = GetData("Reporte_Competencias_Excel_Get_SP");
            foreach (DataRow r in pResult.Rows)
            {
                // nombre is decrypted in every row, so the procedure must return it for all rows.
                r["nombre"] = Decrypt(r["nombre"].ToString());
            }

            return pResult;
        }

        /// <summary>
        /// Gets the company's available profiles
        /// </summary>
        /// <param name="userID">User ID</param>
        public object GetPerfilesComparativo(int userID)
        {
                // The result is returned typed as object, although GetData yields a DataTable, so
                // callers must cast it to read rows.
                ResetParameters();
                AddParameter("id_usuario", userID, false);

                return GetData("Reporte_Comparativo_GetPerfiles_SP");
        }

        /// <summary>
        /// Returns the group competence results for the requested profile
        /// </summary>
        /// <param name="userID">User ID</param>
        /// <param name="perfilID">Profile ID</param>
        /// <param name="companyID">Company ID</param>
        public DataTable GetCompareExcelResults(int userID, int perfilID, int companyID)
        {
            ResetParameters();
            AddParameter("USER_ID", userID, false);
            AddParameter("PROFILE_ID", perfilID, false);
            AddParameter("COMPANY_ID", companyID, false);

            return GetData("Personas_InformeGrupalCompetencias_SP");
        }

        /// <summary>
        /// Returns the position and level needed from a profile.
        /// </summary>
        /// <param name="profileID">Profile ID</param>
        public DataTable GetPuestoNivelFromPerfil(int profileID)
        {
                ResetParameters();
                AddParameter("PROFILE_ID", profileID, false);

            return GetData("Reporte_Excel_GetPuestoNivel_ByProfileID_SP");
        }

        /// <summary>
        /// Gets the name of the filters that were selected in the "Excel Report" screen.
        /// </summary>
        /// <param name="vacancyID">Vacancy ID</param>
        /// <param name="vacancyStatusID">Vacancy status ID</param>
        /// <param name="personProcessStatusID">Applicant's process status ID</param>
        /// <param name="elementId">Administrative element ID</param>
        /// <param name="levelId">Organizational level ID</param>
        /// <param name="beginDate">Begin date</param>
        /// <param name="endDate">End date</param>
        /// <param name="beginRange">Lower rank</param>
        /// <param name="endRange">Highrer range</param>
        public DataTable GetFiltrosExcel(int? vacancyID, int? vacancyStatusID, int? personProcessStatusID, int? elementId, int? levelId, DateTime? beginDate, DateTime? endDate, int? beginRange, int? endRange)
        {
                ResetParameters();

                // Every filter here is added with the flag cleared, even though all of them are
                // nullable. The yield range values are int? here, while the statistical methods
                // use float?.
                AddParameter("VACANCY_ID", vacancyID, false);
                AddParameter("VACANCY_STATUS_ID", vacancyStatusID, false);
                AddParameter("PROCESS_PERSON_STATUS_ID", personProcessStatusID, false);
                AddParameter("ADMINISTRATIVE_ELEMENT_ID", elementId, false);
                AddParameter("ORGANIZATIONAL_LEVEL_ID", levelId, false);
                AddParameter("BEGIN_EVALUATION_DATE", beginDate, false);
                AddParameter("END_EVALUATION_DATE", endDate, false);
                AddParameter("BEGIN_YIELD_RANGE", beginRange, false);
                AddParameter("END_YIELD_RANGE", endRange, false);

                return GetData("Filtros_EstadisticoCompetencias_SP");
        }

        /// <summary>
        /// Gets the professional interview's experience
        /// </summary>
        /// <param name="personProcesID">Applicant's process ID</param>
        /// <param name="personID">Applicant's ID</param>
        public DataTable GetEntrevistaProfesionalExperiencia(int personProcesID, int personID)
        {
            ResetParameters();
            AddParameter("PERSON_PROCESS_ID", personProcesID, false);
            AddParameter("PERSON_ID", personID, false);

            return GetData("Resumen_Profesional_Sub_Experiencia_Get_SP");
        }

        /// <summary>
        /// Gets the professional interview's achievements
        /// </summary>
        /// <param name="personProcesID">Applicant's process ID</param>
        /// <param name="personID">Applicant's ID</param>
        public DataTable GetEntrevistaProfesionalLogros(int personProcesID, int personID)
        {
            ResetParameters();
            AddParameter("PERSON_PROCESS_ID", personProcesID, false);
            AddParameter("PERSON_ID", personID, false);

            return GetData("Resumen_Profesional_Sub_Logros_Get_SP");
        }

        /// <summary>
        /// Gets the professional interview's education
        /// </summary>
        /// <param name="personProcesID">Applicant's process ID</param>
        /// <param name="personID">Applicant's ID</param>
        public DataTable GetEntrevistaProfesionalFormacion(int personProcesID, int personID)
        {
            ResetParameters();
            AddParameter("PERSON_PROCESS_ID", personProcesID, false);
            AddParameter("PERSON_ID", personID, false);

            return GetData("Resumen_Profesional_Sub_Formacion_Get_SP");
        }

        /// <summary>
        /// Gets the professional interview's knowledge
        /// </summary>
        /// <param name="personProcesID">Applicant's process ID</param>
        /// <param name="personID">Applicant's ID</param>
        public DataTable GetEntrevistaProfesionalConocimientos(int personProcesID, int personID)
        {
            ResetParameters();
            AddParameter("PERSON_PROCESS_ID", personProcesID, false);
            AddParameter("PERSON_ID", personID, false);

            return GetData("Resumen_Profesional_Sub_Conocimientos_Get_SP");
        }

        /// <summary>
        /// Gets the professional interview's basic information
        /// </summary>
        /// <param name="personProcesID">Applicant's process ID</param>
        /// <param name="personID">Applicant's ID</param>
        public DataTable GetEntrevistaProfesionalResto(int personProcesID, int personID)
        {
            ResetParameters();
            AddParameter("PERSON_PROCESS_ID", personProcesID, false);
            AddParameter("PERSON_ID", personID, false);

            return GetData("Professional_Interview_Get_SP");     
        }

        /// <summary>
        /// Gets the variable's values for the "Variable Psicometricas" report
        /// </summary>
        /// <param name="LanguageID">Language ID</param>
        /// <param name="ExamID">Exam ID</param>
        /// <param name="strKey">Encryption key</param>
        public DataTable GetChartDataVariables(int LanguageID, int ExamID, string strKey)
        {
                KEY = strKey;
                ResetParameters();
                // The parameter names are passed exactly as written, including their letter case
                // and spacing.
                AddParameter("id_idioma ", LanguageID, false);
                AddParameter("id_examen_persona", ExamID, false);

            DataTable result = GetData("Var_Psicometricas_GetList_SP");
            // Only the first row is decrypted, and every one of its columns is run through
            // Decrypt. The procedure is expected to return a single row whose columns are all
            // encrypted text; Rows[0] throws when the result has no rows, and any further rows
            // stay encrypted.
            for (int c = 0; c < result.Columns.Count; c++)
            {
                result.Rows[0][c] = Decrypt(result.Rows[0][c].ToString());
            }
            return result;
        }

        /// <summary>
        /// Gets the variable's values for the "Allport 16PF" report
        /// </summary>
        /// <param name="LanguageID">Language ID</param>
        /// <param name="ExamID">Exam ID</param>
        /// <param name="strKey">Encryption key</param>
        public DataTable GetChartAllportVariables(int LanguageID, int ExamID, string strKey)
        {
                KEY = strKey;
                ResetParameters();
                AddParameter("id_idioma ", LanguageID, false);
                AddParameter("id_examen_persona", ExamID, false);

            DataTable result = GetData("Var_Psicometricas_AllportGetList_SP");
            // Same rule as GetChartDataVariables: every column of the first row is decrypted, the
            // result must have at least one row, and any further rows are returned as stored.
            for (int c = 0; c < result.Columns.Count; c++)
            {
                result.Rows[0][c] = Decrypt(result.Rows[0][c].ToString());
            }
            return result;
        }

        /// <summary>
        /// Gets the ranges for each variable value
        /// </summary>
        /// <param name="LanguageID">Language ID</param>
        /// <param name="ExamID">Exam ID</param>
        public DataTable GetChartDataRanges(int LanguageID, int ExamID)
        {
                // Ranges are returned as stored; nothing in this table is decrypted.
                ResetParameters();
                AddParameter("id_idioma", LanguageID, false);
                AddParameter("id_examen_persona", ExamID, false);

                return GetData("Rangos_Percentil_GetCodeList_SP");
        }

        /// <summary>
        /// Gets the name and averages values of the competences and tests
        /// </summary>
        /// <param name="VACANCY_ID">Vacancy ID</param>
        /// <param name="VACANCY_STATUS_ID">Vacancy status ID</param>
        /// <param name="PROCESS_PERSON_STATUS_ID">Applicant's process status ID</param>
        /// <param name="ADMINISTRATIVE_ELEMENT_ID">Administrative element ID</param>
        /// <param name="ORGANIZATIONAL_LEVEL_ID">Organizational level ID</param>
        /// <param name="BEGIN_EVALUATION_DATE">Begin date</param>
        /// <param name="END_EVALUATION_DATE">End date</param>
        /// <param name="BEGIN_YIELD_RANGE">Lower rank</param>
        /// <param name="END_YIELD_RANGE">Highrer range</param>
        /// <param name="COMPANY_ID">Company ID</param>
        /// <param name="PERSON_ID">Person's ID</param>
        /// <param name="strKey">Encryption key</param>
        /// <param name="jobPositionId">Job Position ID</param>
        /// <param name="personName">Person's name</param>
        /// <param name="EVENT_ID">Event ID</param>
        /// <param name="carrerID">Career ID</param>
        /// <param name="universityID">University ID</param>
        /// <param name="idIdioma">Selected Language ID</param>
        public DataTable GetStatisticalGraphData(int? VACANCY_ID, int? VACANCY_STATUS_ID, int? PROCESS_PERSON_STATUS_ID,
            int? ADMINISTRATIVE_ELEMENT_ID, int? ORGANIZATIONAL_LEVEL_ID, DateTime? BEGIN_EVALUATION_DATE, DateTime? END_EVALUATION_DATE,
            float? BEGIN_YIELD_RANGE, float? END_YIELD_RANGE, int? COMPANY_ID, int? PERSON_ID, string strKey, int? jobPositionId, string personName, int? EVENT_ID,
            int? carrerID, int? universityID, int idIdioma)
        {
                KEY = strKey;
                ResetParameters();
                // Unlike the other statistical methods, which always add every filter with the
                // nullable flag set, this one adds a filter only when it has a value. A null
                // filter is not sent to the procedure at all. The last five parameters are always
                // added, as the other methods add them.
                if(VACANCY_ID != null)
                {
                    AddParameter("VACANCY_ID", VACANCY_ID, false);
                }
                if (VACANCY_STATUS_ID != null)
                {
                    AddParameter("VACANCY_STATUS_ID", VACANCY_STATUS_ID, false);
                }
                if (PROCESS_PERSON_STATUS_ID != null)
                {
                    AddParameter("PROCESS_PERSON_STATUS_ID", PROCESS_PERSON_STATUS_ID, false);
                }
                if (ADMINISTRATIVE_ELEMENT_ID != null)
                {
                    AddParameter("ADMINISTRATIVE_ELEMENT_ID", ADMINISTRATIVE_ELEMENT_ID, false);
                }
                if (ORGANIZATIONAL_LEVEL_ID != null)
                {
                    AddParameter("ORGANIZATIONAL_LEVEL_ID", ORGANIZATIONAL_LEVEL_ID, false);
                }
                if (BEGIN_EVALUATION_DATE != null)
                {
                    AddParameter("BEGIN_EVALUATION_DATE", BEGIN_EVALUATION_DATE, false);
                }
                if (END_EVALUATION_DATE != null)
                {
                    AddParameter("END_EVALUATION_DATE", END_EVALUATION_DATE, false);
                }
                if(BEGIN_YIELD_RANGE != null)
                {
                    AddParameter("BEGIN_YIELD_RANGE", BEGIN_YIELD_RANGE, false);
                }
                if (END_YIELD_RANGE != null)
                {
                    AddParameter("END_YIELD_RANGE", END_YIELD_RANGE, false);
                }
                if (COMPANY_ID != null)
                {
                    AddParameter("COMPANY_ID", COMPANY_ID, false);
                }
                if (PERSON_ID != null)
                {
                    AddParameter("PERSON_ID", PERSON_ID, false);
                }
                if(EVENT_ID != null)
                {
                    AddParameter("EVENT_ID", EVENT_ID, false);
                }

                // These five are added unconditionally, with the same flags GetEstaditicoPromedios
                // uses for them.
                AddParameter("JOB_POSITION_ID", jobPositionId, true);
                AddParameter("PERSON_NAME", personName, false);
                AddParameter("CARRER_ID", carrerID, true);
                AddParameter("UNIVERSITY_ID", universityID, true);
                AddParameter("ID_IDIOMA", idIdioma, true);        

            // This is the same procedure that GetEstaditicoPromedios runs. The result differs from
            // that method's only in how null filters are sent and in the "*" marker added for
            // central rows below.
            DataTable pResult = GetData("Reporte_Estadistico_Promedios_Get_SP");
            
            // Each row is decrypted first and only then gets the "*" prefix when bit_central is
            // true, so Decrypt always receives the stored ciphertext. Reversing the two steps
            // would hand Decrypt a value that starts with "*". A central row whose decrypted name
            // is "Name" is returned as "*Name". Non-central rows keep the plain decrypted name.
            for (int i = 0; i < pResult.Rows.Count; i++)
            {
                pResult.Rows[i]["nombre"] = Decrypt(pResult.Rows[i]["nombre"].ToString());
                // bit_central is read through ToString and bool.Parse. A bit column becomes "True"
                // or "False" and parses cleanly, but a DBNull value becomes an empty string and
                // makes bool.Parse throw a FormatException.
                if (bool.Parse(pResult.Rows[i]["bit_central"].ToString()))
                {
                    pResult.Rows[i]["nombre"] = "*" + pResult.Rows[i]["nombre"];
                }
            }

            return pResult;
        }       
    }
}
