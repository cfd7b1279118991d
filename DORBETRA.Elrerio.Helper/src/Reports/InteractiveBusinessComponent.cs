namespace DORBETRA.Elrerio.Helper.Models.Reports
{
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Linq;
    using DORBETRA.Elrerio.Helper.Classes.Entitys.Reports;
    using DORBETRA.Elrerio.Utility;

    /// <summary>
    /// Interactuar con los procesos almacenados necesarios para el componente de negocio Prueba interactiva
    /// </summary>
    public class InteractiveBusinessComponent : BaseBusinessComponent
    {
        /// <summary>
        /// Obtiene las interpretaciones de los resultados de una prueba
        /// </summary>
        /// <param name="processID">Identificador del proceso</param>
        /// <param name="examID">Identificador del examen</param>
        /// <param name="idIdioma">Identificador del idioma</param>
        /// <returns>Lista de interpretaciones</returns>
        public List<DORBETRA.Elrerio.Helper.Classes.Entitys.Reports.Interpretations> GetInterpretacionesPPV(int processID, long examID, int idIdioma)
        {
            using (Entities en = new Entities())
            {
                // The key kept in configuration is encrypted, so it is decrypted here and passed
                // to the procedure.
                var key = Encryption.Decrypt(ConfigurationManager.AppSettings["SQLKeyCode"]);
                return (from p in en.Reporte_Interpretaciones_PPV_Get_SP((int)examID, processID, idIdioma, key)
                        select new DORBETRA.Elrerio.Helper.Classes.Entitys.Reports.Interpretations()
                        {
                            categoria = p.categoria,
                            texto = p.texto,
                            id_texto_idioma = p.id_texto_idioma == null ? (long?)null : (long)p.id_texto_idioma,
                            id_texto = p.id_texto == null ? (long?)null : (long)p.id_texto,
                            id_interpretacion = p.id_interpretacion,
                            rango = p.rango
                        }).ToList();
            }
        }

        /// <summary>
        /// Módulo de reporte interactivo
        /// Obtiene las interpretaciones de los resultados de una prueba
        /// </summary>
        /// <param name="processID">Identificador del proceso</param>
        /// <param name="examID">Identificador del examen</param>
        /// <param name="idIdioma">Identificador del idioma</param>
        /// <returns>Lista de interpretaciones</returns>
        public List<DORBETRA.Elrerio.Helper.Classes.Entitys.Reports.Interpretations> GetInterpretacionesLifo(int processID, long examID, int idIdioma)
        {
            using (Entities en = new Entities())
            {
                return (from p in en.Reporte_Interpretacions_Lifo_Get_SP(examID, processID, idIdioma)
                        select new DORBETRA.Elrerio.Helper.Classes.Entitys.Reports.Interpretations()
                        {
                            id_lifo_interpretacion = p.id_lifo_interpretacion,
                            id_texto = p.id_texto,
                            id_texto_idioma = p.id_texto_idioma,
                            texto = p.texto,
                            tipo = p.tipo
                        }).ToList();
            }
        }

        public List<Interpretations> GetIntepretacionesClever(int personProcessID, int personTestID, int idIdioma)
        {
            using (Entities en = new Entities())
            {
                return (from r in en.Reporte_Interpretaciones_Cleaver_Get_SP(idIdioma, personProcessID, personTestID)
                        select new Interpretations()
                        {
                            categoria = r.categoria,
                            texto = r.texto
                        }).ToList();
            }
        }

        /// <summary>
        /// Obtiene variables para la grafica de competencias
        /// </summary>
        /// <param name="LanguageID">Identificador del idioma</param>
        /// <param name="PersonProcessID">identificador de la persona proceso</param>
        /// <returns>Variables de la grafica de competencias</returns>
        public DataTable GetCompetencesChartDataVariables(int LanguageID, int PersonProcessID, string strKey)
        {
            // The key is set before the parameters are reset, so ResetParameters must leave KEY as
            // it is.
            this.KEY = strKey;
            // The component can be reused between calls, so parameters from an earlier call are
            // cleared first.
            this.ResetParameters();
            this.AddParameter("ID_IDIOMA", LanguageID);
            this.AddParameter("ID_PERSONA_PROCESO", PersonProcessID,false);

            DataTable TablaTemporal = this.GetData("GraficaPersonaCompetencias_GetVarCompetencias_SP");

            List<string> ListaCompetencias = new List<string>();
            // The clone copies only the schema. When the procedure returns no rows, the caller
            // gets an empty table with the same columns.
            DataTable dtCompetencias = TablaTemporal.Clone();
            if (TablaTemporal.Rows.Count > 0)
            {
                // Column 0 holds the identifier, and columns 1 and up hold encrypted competency
                // names. Empty cells are skipped.
                for (int x = 1; x < TablaTemporal.Columns.Count; x++)
                {
                    if (TablaTemporal.Rows[0][x].ToString() != string.Empty)
                    {
                        ListaCompetencias.Add(Encryption.Decrypt(TablaTemporal.Rows[0][x].ToString()));
                    }
                }

                // The names are sorted after decryption, because the encrypted text does not sort
                // in name order.
                ListaCompetencias.Sort();

                int columna = 1;

                dtCompetencias.Rows.Add();

                dtCompetencias.Rows[0][0] = TablaTemporal.Rows[0][0];

                for (int x = 0; x < ListaCompetencias.Count; x++)
                {
                    // The sorted names are packed from column 1 onwards. When some cells were
                    // empty, the trailing columns stay unset. For example, 5 name columns with 2
                    // empty ones fill columns 1 to 3.
                    dtCompetencias.Rows[0][columna] = ListaCompetencias[x];
                    columna++;
                }
            }

            return dtCompetencias;
        }

        /// <summary>
        /// Obtiene la llave de proceso persona
        /// </summary>
        /// <param name="processIdList">lista de procesos</param>
        /// <param name="isCompetences">booleano de competencias</param>
        /// <returns>Lista de procesos</returns>
        public List<int?> GetPersonProcess_SP(string processIdList, bool isCompetences)
        {
            using (Entities en = new Entities())
            {
                return en.GetPersonProcessWithCompReport(processIdList, isCompetences).ToList();
            }
        }

        /// <summary>
        /// Calcula el resultado de las competencias tipo arbol
        /// </summary>
        /// <param name="processId">identificador del proceso</param>
        /// <param name="configCompId">Identificador de la configuración de la competencia</param>
        /// <param name="companyId">Identificador de la empresa</param>
        /// <param name="nivelId">Identificador del nivel</param>
        /// <returns>Resultado de la operación</returns>
        public DataTable CalculateTreeResult(int processId, int configCompId, int companyId, int nivelId)
        {
            this.ResetParameters();
            this.AddParameter("ProcesoId", processId);
            this.AddParameter("ConfigCompId", configCompId);
            this.AddParameter("EmpresaId", companyId);
            this.AddParameter("NivelId", nivelId);

            // This uses the same four parameters as CalculateCompetencesResult but calls the tree
            // result procedure instead.
            return this.GetData("Resultado_Arbol_Competencias_SP");
        }

        /// <summary>
        /// Calcula las recomendaciones para las competencias de cada proceso
        /// </summary>
        /// <param name="processID">Identificador del proceso</param>
        /// <param name="companyId">Identificador de la empresa</param>
        public void CalculateCompetencesResultsRecomendations(int processID, int companyId)
        {
            this.ResetParameters();
            this.AddParameter("PERSON_PROCESS_ID", processID);
            this.AddParameter("COMPANY_ID", companyId);
            // This writes results through ExecuteAction and returns nothing, so callers read the
            // recommendations back separately.
            this.ExecuteAction("Resultado_Competencias_Recomendaciones");
        }

        /// <summary>
        /// Calcula los resultados para las competencias de cada proceso
        /// </summary>
        /// <param name="processId">identificador del proceso</param>
        /// <param name="configCompId">Identificador de la configuración de la competencia</param>
        /// <param name="companyId">Identificador de la empresa</param>
        /// <param name="nivelId">Identificador del nivel</param>
        /// <returns>Resultado de la operación</returns>
        public DataTable CalculateCompetencesResult(int processId, int configCompId, int companyId, int nivelId)
        {
            this.ResetParameters();
            this.AddParameter("ProcesoId", processId);
            this.AddParameter("ConfigCompId", configCompId);
            this.AddParameter("EmpresaId", companyId);
            this.AddParameter("NivelId", nivelId);
            // The culture is always sent as "es-MX", whatever the caller's language is.
            this.AddParameter("CULTURE", "es-MX");

            return this.GetData("Resultado_Competencia_Persona_Save_SP");
        }

        /// <summary>
        /// Calcula los cursos relacionados a la gavedad de las competencias de cada proceso
        /// </summary>
        /// <param name="processID">Identificador del proceso</param>
        /// <param name="companyId">Identificador de la empresa</param>
        /// <param name="IsProgram">Verdadero si son programas de formación</param>
        /// <param name="topCourses">Cantidad de cetificaciones</param>
        public void CalculateCompetencesResultsCourses(int processID, int companyId, bool IsProgram, int topCourses)
        {
            this.ResetParameters();
            this.AddParameter("PERSON_PROCESS_ID", processID);
            this.AddParameter("COMPANY_ID", companyId);
            this.AddParameter("ISPROGRAM", IsProgram);
            // topCourses is passed as given to limit how many courses the procedure selects.
            this.AddParameter("TOP_COURSES", topCourses);
            this.ExecuteAction("Resultado_Competencias_Cursos");
        }

        /// <summary>
        /// Calcula los cursos relacionados a las reglas de certificación de competencias técnicas de cada proceso
        /// </summary>
        /// <param name="processID">Identificador del proceso</param>
        /// <param name="companyId">Identificador de la empresa</param>
        /// <param name="topCourses">Cantidad de cetificaciones</param>
        public void CalculateCompetencesResultsTechnicalCourses(int processID, int companyId, int topCourses)
        {
            this.ResetParameters();
            this.AddParameter("PERSON_PROCESS_ID", processID);
            this.AddParameter("COMPANY_ID", companyId);
            this.AddParameter("TOP_COURSES", topCourses);
            this.ExecuteAction("Resultado_Competencias_Cursos_Tecnicos");
        }

        /// <summary>
        /// Genera la información para el informe grupal
        /// </summary>
        /// <param name="usuarioId">Identificador del usuario</param>
        /// <param name="isComparative">Indica si es el comparativo</param>
        /// <param name="process">Proceso</param>
        /// <param name="jobposition">Puesto</param>
        /// <param name="companyId">Identificador de la empresa</param>
        public void ComparativeReportGetData(int usuarioId, bool isComparative, string process, string jobposition, int companyId)
        {
            this.ResetParameters();
            // The comparison procedure needs the decrypted key to read encrypted data into the
            // temporary results.
            string key = Encryption.Decrypt(ConfigurationManager.AppSettings["SQLKeyCode"]);
            this.AddParameter("UsuarioId", usuarioId);
            this.AddParameter("EsComparativo", isComparative);
            this.AddParameter("ListaProcesos", process);
            this.AddParameter("ListaPuestos", jobposition);
            this.AddParameter("EmpresaId", companyId);
            this.AddParameter("pEncryptionKeyCode", key);
            // The rows go into a temporary results table that is keyed by user, so later group
            // report reads depend on this call having run first.
            this.ExecuteAction("Temporal_Resultados_GetData_SP");
        }

        /// <summary>
        /// This fills the temporary competency results for the same user, process list and position
        /// list that ComparativeReportGetData uses.
        /// </summary>
        public void TemporalResultadoCompetencia(int usuarioId, string process, string jobposition, int companyId)
        {
            this.ResetParameters();
            this.AddParameter("UsuarioId", usuarioId);
            this.AddParameter("ListaProcesos", process);
            this.AddParameter("ListaPuestos", jobposition);
            this.AddParameter("EmpresaId", companyId);
            this.ExecuteAction("Temporal_Resultado_Competencia_Persona_Save_SP");
        }

        public void TemporalIndicadoresCompetencia(int usuarioId, string process, string jobposition, int companyId)
        {
            this.ResetParameters();
            this.AddParameter("UsuarioId", usuarioId);
            this.AddParameter("ListaProcesos", process);
            this.AddParameter("ListaPuestos", jobposition);
            this.AddParameter("EmpresaId", companyId);
            this.ExecuteAction("Temporal_Indicadores_Competencia_Persona_Save_SP");
        }

        /// <summary>
        /// These parameters use the false option of AddParameter, as PersonProcessID does in
        /// GetCompetencesChartDataVariables.
        /// </summary>
        public DataTable GetCompareExcelResults(int userID, int perfilID, int companyID)
        {
            this.ResetParameters();
            this.AddParameter("USER_ID", userID, false);
            this.AddParameter("PROFILE_ID", perfilID, false);
            this.AddParameter("COMPANY_ID", companyID, false);
            return this.GetData("Personas_InformeGrupalCompetencias_SP");
        }
    }
}
