using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualBasic;
using System.Data;
using System.Data.Linq.SqlClient;
using System.Linq.Expressions;
using DORBETRA.Elrerio.Model.LINQExtensions;
using DORBETRA.Olympus.Model.BusinessLogic;
using ModelIntermediateClasses;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelJobPositions : ModelBase
    {
        /// <summary>
        /// Gets the default administrative unit ID.
        /// </summary>
        /// <param name="companyID">The company ID.</param>
        /// <returns>Identifier of default administrative unit</returns>
        public int GetDefaultAdministrativeUnitID(int companyID)
        {
            ElrerioDataContext ElrerioUser = null;
            try
            {
                ElrerioUser = new ElrerioDataContext();

                // SingleOrDefault throws if the company has more than one generic administrative
                // unit.
                var administrativeUnit =
                    (from e in ElrerioUser.Elemento_Unidad_Administrativa
                     where e.bit_Generico == true && e.id_empresa == companyID
                     select e).SingleOrDefault();

                // Expects one generic unit to exist; with none, administrativeUnit is null and
                // this line throws NullReferenceException.
                return administrativeUnit.id_elemento_ua;
            }
            finally
            {
                if (ElrerioUser != null) { ElrerioUser.Dispose(); }
            }
        }

        /// <summary>
        /// Gets the levels organizational.
        /// </summary>
        /// <param name="companyID">The company ID.</param>
        /// <param name="allLevels">if set to <c>true</c> [all levels].</param>
        public DataTable GetOrganizationalLevels(int companyID, bool allLevels)
        {
            using (ElrerioDataContext ElrerioUser = new ElrerioDataContext())
            {
                DataTable tbl = (new ModelEnterpriseDesign()).GetOrganizationalsLevels(companyID, allLevels);

                foreach (DataRow o in tbl.Rows)
                {
                    // Keeps the part after the first space of configuracionComp, or the whole
                    // value if it has no space. For example "A B" gives "B", "A" gives "A", and "A
                    // B C" gives only "B".
                    string[] configParts = o["configuracionComp"].ToString().Split(' ');
                    string configSuffix = "";
                    if (configParts.Length > 1)
                    {
                        configSuffix = configParts[1];
                    }
                    else
                    {
                        configSuffix = configParts[0];
                    }

                    // The suffix is added only when configuracionComp is non-empty; a DBNull value
                    // converts to an empty string and adds nothing. For example nombre "Ventas"
                    // with "X Y" becomes "Ventas - (Y)".
                    o["nombreConConfig"] = o["nombre"].ToString() + (o["configuracionComp"].ToString().Equals(string.Empty) ? string.Empty : " - (" + configSuffix + ")");
                }
                return tbl;
            }
        }

        /// <summary>
        /// Gets the Show Basic Competency property from parameters company values.
        /// </summary>
        /// <param name="CompanyId">Company ID</param>
        /// <returns>Show Basic Competency value (true or false)</returns>
        public bool GetShowBasicCompetence(int CompanyId)
        {
            ElrerioDataContext ElrerioUser = null;
            try
            {
                string ShowBasicCompetency;

                ElrerioUser = new ElrerioDataContext();

                // Decrypt sits in the final projection, so it runs on the client after the value
                // is read rather than being translated to SQL. The parameter name must match the
                // stored column value exactly.
                var ShowBasicCompetencyVar =
                    (from PE in ElrerioUser.Parametros_Empresa
                     join EPE in ElrerioUser.Empresa_Parametros_Empresa
                     on PE.id_parametro equals EPE.id_parametro
                     where EPE.id_empresa == CompanyId && PE.nombre_parametro == "v8lRRdeoDJlW6oCF/vBbg7A6qo2krP09nTp+ZH+Lg68="
                     select Decrypt(EPE.valor)
                     ).SingleOrDefault();

                ShowBasicCompetency = ShowBasicCompetencyVar;
                // bool.Parse accepts only "True" or "False", ignoring case and surrounding spaces.
                // A company without this parameter yields null here and false is returned.
                return ShowBasicCompetency != null && bool.Parse(ShowBasicCompetency);
            }
            finally
            {
                if (ElrerioUser != null) { ElrerioUser.Dispose(); }
            }
        }

        /// <summary>
        /// Gets the profile's bitIsPublic property obtaining by ID.
        /// </summary>
        /// <param name="idProfile">Profile ID</param>
        /// <returns>Boolean value for bitIsPublic profile property</returns>
        public bool GetProfileBitIsPublic(int idProfile)
        {
            ElrerioDataContext ElrerioUser = null;
            try
            {
                ElrerioUser = new ElrerioDataContext();

                var result = (from p in ElrerioUser.Puesto
                              where p.id_puesto == idProfile
                              select p.bit_publico);

                // Count and First run as two separate queries. A missing profile is treated as not
                // public, and any nonzero flag counts as public.
                int intResult = (result.Count() == 0) ? 0 : result.First();
                return intResult == 0 ? false : true;
            }
            finally
            {
                if (ElrerioUser != null) { ElrerioUser.Dispose(); }
            }
        }

        /// <summary>
        /// Gets the administrative elements.
        /// </summary>
        /// <param name="companyID">The company ID.</param>
        public DataTable GetAdministrativeElements(int companyID)
        {
            return (new ModelEnterpriseDesign()).GetAdministrativesElements_TreeView(companyID, "");
        }

        /// <summary>
        /// Shows the Psi panel if the company have Psychometric results.
        /// </summary>
        /// <param name="companyID">The company ID.</param>
        /// <returns>Boolean: Yes or No, to show Psi panel.</returns>
        public bool ShowPsiPanel(int companyID)
        {
            ElrerioDataContext ElrerioUser = null;
            try
            {
                ElrerioUser = new ElrerioDataContext();

                // ToList()[0] throws ArgumentOutOfRangeException when the company has no such
                // parameter. If there are several, the first row returned wins, since no order is
                // given.
                var PsiResult = (from PE in ElrerioUser.Parametros_Empresa
                                 join EPE in ElrerioUser.Empresa_Parametros_Empresa
                                        on PE.id_parametro equals EPE.id_parametro
                                 where EPE.id_empresa == companyID
                                 && PE.nombre_parametro == "AHaZ+22P+l1dbgrcMaX/HA=="
                                 select EPE.valor).ToList()[0];

                // The decrypted value must be a literal "True" or "False", or bool.Parse throws
                // FormatException.
                return bool.Parse(Decrypt(PsiResult));
            }
            finally
            {
                if (ElrerioUser != null) { ElrerioUser.Dispose(); }
            }
        }

        /// <summary>
        /// Gets the psychometrics variables.
        /// </summary>
        /// <param name="testID">The test ID.</param>
        public DataTable GetPsychometricsVariables(int testID)
        {
            return (new EnterpriseDesignBusinessComponent()).GetPsychometricsVariables(testID);
        }

        /// <summary>
        /// Gets the cleaver descriptors data table.
        /// </summary>
        /// <returns>Cleaver descriptors data table with descriptors IDs and its descriptions</returns>
        public DataTable GetCleaverDescriptors()
        {
            using (ElrerioDataContext ElrerioUser = new ElrerioDataContext())
            {
                var cleaverDescriptors = from INT in ElrerioUser.Interpretaciones_Perfil_Cleaver
                                         select new
                                         {
                                             id_var_psicometrica = INT.id_var_psicometrica,
                                             zona = INT.zona,
                                             interpretacion = INT.interpretacion
                                         };

                return cleaverDescriptors.AsDataTable();
            }
        }

        /// <summary>
        /// Gets the cleaver percentiles.
        /// </summary>
        /// <param name="calculateType">The id type calculate result (Normal or Ipsativo).</param>
        /// <param name="varPsiID">The variable psychometric ID.</param>
        /// <returns>A DataTable with all cleaver percentiles</returns>
        public DataTable GetCleaverPercentiles(int calculateType, int varPsiID)
        {
            ElrerioDataContext ElrerioUser = null;
            DataTable cleaverPercentiles;
            ElrerioUser = new ElrerioDataContext();
            try
            {
                // Comparing the coalesced column lets a caller pass 0 for varPsiID to get the rows
                // whose variable is null.
                var resPer = from CLE in ElrerioUser.Cleaver_Tablas_Normalizacion
                             where
                             CLE.id_tipo_calculo_cleaver == calculateType
                                && (CLE.id_var_psicometrica ?? 0) == varPsiID
                             orderby
                               CLE.id_tipo_calculo_cleaver,
                               CLE.id_var_psicometrica,
                               CLE.variable_valor
                             select new
                             {
                                 // A null variable is returned as 0, matching the filter above, so
                                 // callers see the same value they passed.
                                 id_cleaver_normalizacion_tablas = CLE.id_cleaver_normalizacion_tablas,
                                 tamano = CLE.tamano,
                                 porcentaje_tamano = CLE.porcentaje_tamano,
                                 variable_valor = CLE.variable_valor,
                                 id_var_psicometrica = (CLE.id_var_psicometrica == null) ? 0 : CLE.id_var_psicometrica,
                                 id_tipo_calculo_cleaver = CLE.id_tipo_calculo_cleaver
                             };

                // The query is deferred, so it must be enumerated into the table here, before the
                // finally block disposes the context.
                cleaverPercentiles = resPer.AsDataTable();
            }
            finally
            {
                if (ElrerioUser != null) { ElrerioUser.Dispose(); }
            }
            return cleaverPercentiles;
        }


        /// <summary>
        /// Gets the classic profiles.
        /// </summary>
        public DataTable GetClassicProfiles()
        {
            DataTable tblResult;
            using (ElrerioDataContext ElrerioUser = new ElrerioDataContext())
            {
                var profiles = (from PER in ElrerioUser.Perfil
                                where PER.bit_Clasico == true
                                select new
                                {
                                    id_perfil = PER.id_perfil,
                                    nombre_clasico = PER.nombre_clasico
                                });

                // Materialized inside the using block for the same reason; a deferred query would
                // fail once the context is disposed.
                tblResult = profiles.AsDataTable();
            }
            return tblResult;
        }


        /// <summary>
        /// Gets the cleaver analysis.
        /// </summary>
        public DataTable GetCleaverAnalysis()
        {
            using (ElrerioDataContext ElrerioUser = new ElrerioDataContext())
            {
                var cleaverAnalysis = (from CLE in ElrerioUser.Cleaver_Job_Analisis
                                       select new
                                       {
                                           rango_sup = CLE.rango_sup,
                                           factor = CLE.factor
                                       });
                return cleaverAnalysis.AsDataTable();
            }
        }

        /// <summary>
        /// Gets the detail classic profile
        /// </summary>
        /// <param name="profileID">The profile ID.</param>
        /// <returns>A Datatable with the detail of the classic profile: ID Profile, ID Question and Value (including scale quiestions).</returns>
        public DataTable GetDetailClassicProfile(int profileID)
        {
            ElrerioDataContext ElrerioUser = null;
            DataTable tblResult;

            try
            {
                ElrerioUser = new ElrerioDataContext();
                // The join to Perfil only restricts results to details whose profile row exists;
                // filtering on PER.id_perfil selects the same rows as filtering on DCU.id_perfil.
                var result = from DCU in ElrerioUser.Detalle_Cuestionario
                             join PER in ElrerioUser.Perfil
                             on DCU.id_perfil equals PER.id_perfil
                             where PER.id_perfil == profileID
                             select new
                             {
                                 id_perfil = DCU.id_perfil,
                                 id_pregunta = DCU.id_pregunta,
                                 valor = DCU.valor
                             };

                // Enumerated before the context is disposed in finally.
                tblResult = result.AsDataTable();
            }
            finally
            {
                if (ElrerioUser != null) { ElrerioUser.Dispose(); }
            }

            return tblResult;
        }

        /// <summary>
        /// Gets the profile Lifo questionnaire.
        /// </summary>
        /// <param name="profileID">The profile ID.</param>
        /// <returns>A Datatable with the profile Lifo questionnaire: ID Profile, ID Question and Value (including scale quiestions).</returns> 
        public DataTable GetProfileLifoQuestionnaire(int? profileID)
        {
            return new InteractiveBusinessComponent().GetProfileLifoQuestionnaire(profileID);
        }

        /// <summary>
        /// Gets the competences types.
        /// </summary>
        /// <param name="companyID">The company ID.</param>
        /// <param name="levelID">The level ID.</param>
        public DataTable GetCompetencesTypeByLevel(int companyID, int levelID)
        {

            return (new ModelCompetences()).CompetencesGetType(companyID, levelID);
        }

        /// <summary>
        /// Gets the competences variables by type.
        /// </summary>
        /// <param name="companyID">The company ID.</param>
        /// <param name="levelID">The level ID.</param>
        /// <param name="typeID">The type ID.</param>
        public DataTable GetCompetencesVariablesByType(int companyID, int levelID, int typeID)
        {
            return (new ModelCompetences()).VariablesGetComp(companyID, levelID, typeID, false);
        }

        /// <summary>
        /// Calculates the interview results.
        /// </summary>
        /// <param name="interviewID">The interview ID.</param>
        /// <param name="personProcessID">The person process ID.</param>
        /// <param name="companyID">The company ID.</param>
        /// <param name="vacancyID">The vacancy ID.</param>
        /// <param name="isRecalculate">if set to <c>true</c> [is recalculate].</param>
        public void CalculateInterviewResults(int interviewID, int personProcessID, int companyID, int vacancyID, bool isRecalculate)
        {
            (new ModelInterview()).CalculateInterviewResults(interviewID, personProcessID, companyID, vacancyID, isRecalculate);
        }

        /// <summary>
        /// Gets the filters.
        /// </summary>
        /// <param name="personID">The person id.</param>
        /// <param name="isForJobPositions">if set to <c>true</c> is for Job Positions.</param>
        public DataTable GetFilters(int personID, bool isForJobPositions)
        {
            ElrerioDataContext ElrerioUser = null;
            try
            {
                ElrerioUser = new ElrerioDataContext();
                // The result is limited to the person and to one kind of filter, either job
                // position filters or the other kind, chosen by isForJobPositions.
                var Filters =
                    from f in ElrerioUser.Filtros
                    where f.id_persona == personID && f.bit_puesto == isForJobPositions
                    orderby f.nombre_filtro
                    select new
                    {
                        id_filtro = f.id_filtro,
                        id_persona = f.id_persona,
                        nombre_filtro = f.nombre_filtro,
                        texto = f.texto,
                        fecha_registro = f.fecha_registro
                    };

                // Enumerated before the context is disposed in finally.
                return Filters.AsDataTable();
            }
            finally
            {
                if (ElrerioUser != null) { ElrerioUser.Dispose(); }
            }
        }

        /// <summary>
        /// Gets the job position filters by name.
        /// </summary>
        /// <param name="personID">The person id.</param>
        /// <param name="filterName">Name of the filter.</param>
        public DataTable GetFiltersByName(int personID, string filterName)
        {
            ElrerioDataContext ElrerioUser = null;
            try
            {
                ElrerioUser = new ElrerioDataContext();
                // Always restricted to job position filters whatever the caller wants. SaveFilter
                // does not enforce unique names, so several rows can come back for one name.
                var Filters =
                    from f in ElrerioUser.Filtros
                    where f.id_persona == personID && f.nombre_filtro == filterName && f.bit_puesto == true
                    orderby f.nombre_filtro
                    select new
                    {
                        id_filtro = f.id_filtro,
                        id_persona = f.id_persona,
                        nombre_filtro = f.nombre_filtro,
                        texto = f.texto,
                        bit_puesto = f.bit_puesto,
                        fecha_registro = f.fecha_registro
                    };

                return Filters.AsDataTable();
            }
            finally
            {
                if (ElrerioUser != null) { ElrerioUser.Dispose(); }
            }
        }

        /// <summary>
        /// Saves the filter.
        /// </summary>
        /// <param name="personID">The person ID.</param>
        /// <param name="filterCode">The filter code.</param>
        /// <param name="filterName">Name of the filter.</param>
        /// <param name="isForJobPositions">if set to <c>true</c> [is for job positions].</param>
        public void SaveFilter(int personID, string filterCode, string filterName, bool isForJobPositions)
        {
            using (ElrerioDataContext ElrerioUser = new ElrerioDataContext())
            {
                // No check for an existing filter with the same name and person; saving twice
                // creates two rows.
                Filtros objFilter = new Filtros();
                objFilter.id_persona = personID;
                objFilter.nombre_filtro = filterName;
                objFilter.texto = filterCode;
                objFilter.bit_puesto = isForJobPositions;
                // Stored in server local time.
                objFilter.fecha_registro = DateTime.Now;

                ElrerioUser.Filtros.InsertOnSubmit(objFilter);

                ElrerioUser.SubmitChanges();
            }
        }

        /// <summary>
        /// Deletes the filter.
        /// </summary>
        /// <param name="filterID">The filter ID.</param>
        public void DeleteFilter(int filterID)
        {
            ElrerioDataContext ElrerioUser = null;
            try
            {
                ElrerioUser = new ElrerioDataContext();
                // An unknown filterID gives null here, which DeleteOnSubmit rejects with
                // ArgumentNullException.
                var filter = (from f in ElrerioUser.Filtros
                              where f.id_filtro == filterID
                              select f).SingleOrDefault();

                ElrerioUser.Filtros.DeleteOnSubmit(filter);
                ElrerioUser.SubmitChanges();
            }
            finally
            {
                if (ElrerioUser != null) { ElrerioUser.Dispose(); }
            }
        }

        /// <summary>
        /// Gets the organizational level of the Job Position
        /// </summary>
        /// <param name="jobPositionID">Job Position ID</param>
        /// <param name="companyID">Company ID</param>
        /// <returns>Organizational levels (Parameters) of the Job Position</returns>
        public DataRow GetInfoJobPosition(int jobPositionID, int companyID)
        {
            ElrerioDataContext ElrerioUser = null;
            try
            {
                ElrerioUser = new ElrerioDataContext();
                // GetParametersJB appears in the final projection, so LINQ to SQL runs it on the
                // client once per returned row and column, which is four calls per row. Each
                // column differs only by the code string passed.
                var result =
                    from p in ElrerioUser.Puesto
                    join EMP in ElrerioUser.Puesto_Empresa on p.id_puesto equals EMP.id_puesto
                    where p.id_puesto == jobPositionID
                    && EMP.id_empresa == companyID
                    select new
                    {
                        id_puesto = p.id_puesto,
                        id_perfil = p.id_perfil,
                        id_nivel_organizacional = p.id_nivel_organizacional,
                        id_baremo_tmn = GetParametersJB(EMP.id_empresa, p.id_nivel_organizacional, "P6"),
                        id_baremo_gdn = GetParametersJB(EMP.id_empresa, p.id_nivel_organizacional, "P2"),
                        id_baremo_bta = GetParametersJB(EMP.id_empresa, p.id_nivel_organizacional, "P5"),
                        id_configuracion_com = GetParametersJB(EMP.id_empresa, p.id_nivel_organizacional, "COM")
                    };

                // Rows[0] throws when the position is not linked to companyID. If the link appears
                // more than once, only the first row is returned.
                return result.AsDataTable().Rows[0];
            }
            finally
            {
                if (ElrerioUser != null) { ElrerioUser.Dispose(); }
            }
        }

        /// <summary>
        /// Gets the job positions DDL processes.
        /// </summary>
        /// <param name="companyID">The company ID.</param>
        /// <param name="administrativeElementID">The administrative element ID.</param>
        /// <param name="levelID">The level ID.</param>
        /// <param name="generic">The generic.</param>
        /// <param name="forConsultancy">if set to <c>true</c> [for consultancy].</param>
        public Dictionary<string, string> GetJobPositionsDDLProcesos(int companyID, int? administrativeElementID, int? levelID, bool? generic, bool forConsultancy, string SelectedCompanies = "")
{
            ElrerioDataContext ElrerioUser = null;
            try
            {
                ElrerioUser = new ElrerioDataContext();

                List<int> param;
                // SelectedCompanies is a semicolon-separated list of company IDs, for example
                // "3;7" gives [3, 7], and when it is non-empty companyID is ignored. Each piece
                // goes through int.Parse, so an empty piece, such as from a trailing ";", throws
                // FormatException.
                if(SelectedCompanies.Length>0)
                {
                    var h= SelectedCompanies.Split(';');
                    param=h.Select(n => int.Parse(n)).ToList();
                }else param=new List<int>{companyID};

                // param.Contains is sent to SQL as an IN list. A position with no administrative
                // unit is compared as 0, so passing administrativeElementID 0 selects positions
                // without a unit.
                var jobsPos =
                    from pue in ElrerioUser.Puesto
                    join PE in ElrerioUser.Puesto_Empresa on pue.id_puesto equals PE.id_puesto
                    where param.Contains(PE.id_empresa)
                         && (pue.id_nivel_organizacional == ((levelID == null) ? pue.id_nivel_organizacional : levelID))
                         && (administrativeElementID == null || ((pue.id_elemento_ua == null) ? 0 : pue.id_elemento_ua) == administrativeElementID)
                    select new
                    {
                        id_puesto = pue.id_puesto,
                        nombre = pue.nombre
                    };               

                // Grouping by id and name collapses the duplicate rows the join yields when one
                // position is linked to several selected companies. Without it, ToDictionary below
                // would throw on the repeated key.
                var jobPositions = from a in jobsPos
                                   group new { a } by new { a.id_puesto, a.nombre } into puesto
                                   select new
                                    {
                                        id_puesto = puesto.Key.id_puesto,
                                        nombre = puesto.Key.nombre
                                    };

                // Keys are the position IDs as strings, for example 15 becomes "15", and values
                // are the names.
                return jobPositions.ToDictionary(f => f.id_puesto.ToString(), r => r.nombre);
            }
            finally
            {
                if (ElrerioUser != null) { ElrerioUser.Dispose(); }
            }
        }

        /// <summary>
        /// Maps a profile to "VENCIDO", "PENDIENTE" or "OK". For a never-updated profile the sign
        /// of the month difference from dateCreate to nextReviewProfiles decides: positive gives
        /// "VENCIDO", zero gives "PENDIENTE", negative gives "OK".
        /// </summary>
        private string GetJobPositionProfileStatus(DateTime dateCreate, DateTime? dateUpd, DateTime nextReviewProfiles, int monthsReview)
        {
            string strResult = string.Empty;

            if (dateUpd == null)
            {
                int result = ((int)DateTimeExtension.DateDiff(DateInterval.Month, dateCreate, nextReviewProfiles));
                if (result > 0)
                {
                    strResult = "VENCIDO";
                }
                else if (result == 0)
                {
                    strResult = "PENDIENTE";
                }
                else if (result < 0)
                {
                    strResult = "OK";
                }
            }
            else
            {
                // Once updated, monthsReview decides only when both creation and update fall
                // before nextReviewProfiles, where a negative value gives "VENCIDO" and zero gives
                // "PENDIENTE". Any later date gives "OK". dateUpd is known non-null on this
                // branch.
                if (dateCreate < nextReviewProfiles && dateUpd < nextReviewProfiles)
                {
                    if (monthsReview < 0)
                    {
                        strResult = "VENCIDO";
                    }
                    else if (monthsReview == 0)
                    {
                        strResult = "PENDIENTE";
                    }
                    else if (monthsReview > 0)
                    {
                        strResult = "OK";
                    }
                }
                else
                {
                    strResult = "OK";
                }
            }

            return strResult;
        }

        /// <summary>
        /// Gets the administrative elements.
        /// </summary>
        /// <param name="companyID">The company ID.</param>
        public DataTable GetAdministrativesElements(int companyID)
        {
            return (new ModelEnterpriseDesign()).GetAdministrativesElements_TreeView(companyID, "");
        }

        /// <summary>
        /// Obtains company Levels and Job Positions related to it
        /// </summary>
        /// <param name="companyId">Company Id</param>
        /// <param name="companyIdCorporative">Company Id Corporative</param>
        /// <returns>List of Levels with the its Job Positions</returns>        
        public static List<LevelOrgAllJobPos> CompanyRelationJPGet(int companyId, int companyIdCorporative)
        {
            // Create the executable class
            List<LevelOrgAllJobPos> OrgLevsJobPoss = new List<LevelOrgAllJobPos>();
            // Arrange query parameters
            using (ElrerioDataContext ElrerioUser = new ElrerioDataContext())
            {
                // Gets Org levels                                
                var orgLevsLv2 =
                   (from no in ElrerioUser.Nivel_Organizacional
                    join eno in ElrerioUser.Empresa_Nivel_Org on no.id_nivel_organizacional equals eno.id_nivel_organizacional
                    where eno.id_empresa == companyIdCorporative && eno.bit_activo == true
                    orderby no.bit_generico descending, no.nombre
                    select new
                    {
                        // Generic levels sort first and get the "Genérico - " prefix, and the
                        // output list keeps this order. Levels come from companyIdCorporative,
                        // while the selection flags below come from companyId.
                        id_nivel_organizacional = no.id_nivel_organizacional,
                        nombre = (no.bit_generico == true ? "Genérico - " : "") + no.nombre
                    }).ToList();

                // Gets the identities of the Org.levels
                int[] levelsIds = orgLevsLv2.Select(f => f.id_nivel_organizacional).ToArray();
                // Gets the identity of the status Active to the Job Positions
                int statusId = ElrerioUser.Puesto_Estatus.SingleOrDefault(f => f.descripcion_estatus_puesto == "Activo").id_estatus_puesto;
                // Gets Job Positions 
                List<JobPosByCompany> jobPosLv2 =
                    (from p in ElrerioUser.Puesto
                     join pe in ElrerioUser.Puesto_Empresa.Where(f => f.id_empresa == companyId) on p.id_puesto equals pe.id_puesto into temgr
                     from pe in temgr.DefaultIfEmpty()
                     where p.id_nivel_organizacional != null
                         && p.id_estatus_puesto == statusId
                         && levelsIds.Contains((int)p.id_nivel_organizacional)
                     select new JobPosByCompany()
                     {
                         // Left join: pe is null when the position has no link to companyId, so
                         // Selected is true only for positions already linked. Only active
                         // positions on the listed levels are included.
                         IdLev = Convert.ToInt32(p.id_nivel_organizacional),
                         Id = p.id_puesto,
                         Name = p.nombre,
                         Selected = (pe.id_puesto == null) ? false : true
                     }).ToList();
                // Arrange Org. level and Job positions relation data
                foreach (var orgLev in orgLevsLv2)
                {
                    // Define level iterator
                    LevelOrgAllJobPos olev = new LevelOrgAllJobPos();
                    olev.Id = orgLev.id_nivel_organizacional;
                    olev.Name = orgLev.nombre;
                    // A level with no active positions still appears, with an empty list.
                    olev.JobPos = jobPosLv2.Where(f => f.IdLev == orgLev.id_nivel_organizacional).ToList<JobPosByCompany>();
                    // Add new level to list
                    OrgLevsJobPoss.Add(olev);
                }
            }
            // Return correspondance list
            return OrgLevsJobPoss;
        }


        /// <summary>
        /// Saves company Levels and Job Positions related to it
        /// </summary>
        /// <param name="companyId">Company Id</param>
        /// <param name="jobPositions">Job position identities</param>
        public static void CompanyRelationJPSave(int companyId, int[] jobPositions)
        {
            // Create executable object
            using (ElrerioDataContext ElrerioUser = new ElrerioDataContext())
            {
                ElrerioUser.Connection.Open();
                ElrerioUser.Transaction = ElrerioUser.Connection.BeginTransaction();
                //  Gets the corresponded Job position to the company
                IQueryable<Puesto_Empresa> pe = ElrerioUser.Puesto_Empresa.Where(f => f.id_empresa == companyId);
                // Deletes all company Job positions
                ElrerioUser.Puesto_Empresa.DeleteAllOnSubmit(pe);
                // Save changes
                ElrerioUser.SubmitChanges();
                // Declare the new list
                List<Puesto_Empresa> lpe = new List<Puesto_Empresa>();
                // Iterates into Job position idenrities
                foreach (int p in jobPositions)
                    // Add to list
                    lpe.Add(new Puesto_Empresa { id_empresa = companyId, id_puesto = p });
                // Submit the arranged list
                ElrerioUser.Puesto_Empresa.InsertAllOnSubmit(lpe);
                // Save changes
                ElrerioUser.SubmitChanges();
                ElrerioUser.Transaction.Commit();
            }
        }

        /// <summary>
        /// Checks if pendings Job positions exists for the given company
        /// </summary>
        /// <param name="companyId">Company Identitity</param>
        /// <returns>Bolean Confirmation</returns>
        public static bool JPsPendingExists(int companyId)
        {
            // Instancia objeto executor
            using (ElrerioDataContext ElrerioUser = new ElrerioDataContext())
                // Return Pending job possitions
                return ElrerioUser.Puesto_Temporal.Any(f => f.estatus == "PEN" && (companyId == 0 || f.id_empresa_crea == companyId));
        }

        /// <summary>
        /// Gets Pending Job Positions
        /// </summary>
        /// <param name="companyId">Company Id</param>      
        /// <returns>List Of Pending Job Positions</returns>
        public static List<CompanyJobPosTemp> JPsPendingGet(int companyId)
        {
            // Instancia tabla de puestos
            List<CompanyJobPosTemp> cpt;
            // Instancia objeto executor
            using (ElrerioDataContext ElrerioUser = new ElrerioDataContext())
            {
                // Gets job positions temp
                List<JobPosTemp> jpt = ElrerioUser.Puesto_Temporal
                        .Where(f => f.estatus == "PEN" && (companyId == 0 || f.id_empresa_crea == companyId))
                        .Select(pt => new JobPosTemp
                        {
                            IdComp = pt.id_empresa_crea,
                            IdJP = (pt.id_puesto == null) ? 0 : Convert.ToInt32(pt.id_puesto),
                            IdTmp = pt.id_puesto_temporal,
                            Name = pt.nombre
                        }).ToList<JobPosTemp>();
                // Gets the companies with pending job positions
                List<int> compsIds = jpt.Select(f => f.IdComp).Distinct().ToList<int>();
                // Gets companies info
                cpt = ElrerioUser.Empresa.Where(c => compsIds.Contains(c.id_empresa))
                    .Select(c => new CompanyJobPosTemp { IdComp = c.id_empresa, Name = c.nombre }).ToList<CompanyJobPosTemp>();
                // Iterates correlated data
                foreach (CompanyJobPosTemp c in cpt)
                    // Obtains company's job positions
                    c.JPs = jpt.Where(f => f.IdComp == c.IdComp).ToList<JobPosTemp>();
            }
            // Return job positions temp
            return cpt;
        }

        /// <summary>
        /// Save/Update Job Position temp
        /// </summary>
        /// <param name="userId">User identity</param>
        /// <param name="jobPosTempId">Temporal job position identity</param>
        /// <param name="jobPos">Job position como entidad</param>
        public static int JPsPendingUpdSave(int companyCreateId, int userId, int jobPosTempId, Puesto jobPos, bool automaticCode,
            string profilePSI, string profileCOMP, string profileQuest, string status)
        {
            // Instancia objeto executor
            using (ElrerioDataContext ElrerioUser = new ElrerioDataContext())
            {
                // Gets the job position temp to update
                Puesto_Temporal jp = (jobPosTempId == 0) ? new Puesto_Temporal()
                    : ElrerioUser.Puesto_Temporal.SingleOrDefault(f => f.id_puesto_temporal == jobPosTempId);
                // Validates base to update
                if (jp.id_puesto_temporal > 0)
                    // Save to log
                    JPsPendingHistoricSave(ElrerioUser, jp);
                else
                {
                    // Declaring validating variable
                    bool cancelOlds;
                    // Validates update base
                    if (jobPos.id_puesto > 0)
                        // Determines to cancellation
                        cancelOlds = ElrerioUser.Puesto_Temporal.Any(f => f.id_puesto == jobPos.id_puesto && f.estatus == "PEN");
                    else
                        cancelOlds = false;

                    // Validates if old values must be updated
                    if (cancelOlds == true)
                        // Do the update in this query to avoid memory red flags
                        foreach (Puesto_Temporal f in ElrerioUser.Puesto_Temporal.Where(f => f.id_puesto == jobPos.id_puesto && f.estatus == "PEN"))
                        {
                            // Save history
                            JPsPendingHistoricSave(ElrerioUser, f);
                            // Exclude the previous job position temps ETO => CAN
                            f.estatus = "CAN";
                            // The history row for f was queued just before these assignments, so
                            // it keeps the values f had before cancellation; only the live row
                            // gets the new user and time.
                            f.id_usuario_actualiza = userId;
                            // Stored in server local time.
                            f.fecha = DateTime.Now;
                        }
                }
                // Sves job position temp
                jp.id_puesto = (jobPos.id_puesto == 0) ? (int?)null : jobPos.id_puesto;
                // A new temp row has 0 here, so only an insert takes companyCreateId. An update
                // keeps the original creator, which is why the check after SubmitChanges can find
                // a creator that differs from companyCreateId.
                jp.id_empresa_crea = (jp.id_empresa_crea == 0) ? companyCreateId : jp.id_empresa_crea;
                jp.id_usuario_actualiza = userId;
                // The cast requires jobPos to carry an organizational level; a null level throws
                // InvalidOperationException before anything is saved.
                jp.id_nivel_organizacional = (int)jobPos.id_nivel_organizacional;
                // Both 0 and null mean "no administrative unit" and are stored as null.
                jp.id_elemento_ua = (jobPos.id_elemento_ua == 0 || jobPos.id_elemento_ua == null) ? (int?)null : jobPos.id_elemento_ua;
                jp.codigo = jobPos.codigo;
                jp.nombre = jobPos.nombre;
                jp.descripcion = jobPos.descripcion;
                jp.perfilPSI = profilePSI;
                jp.perfilCOMP = profileCOMP;
                jp.perfilQuest = profileQuest;
                // The status comes from the caller; the pending queries in this class read only
                // rows whose status is "PEN".
                jp.estatus = status;
                // The date is overwritten on every save, so the previous date survives only in the
                // history row queued earlier.
                jp.fecha = DateTime.Now;
                // Add job position temp to the object if is a insert
                if (jobPosTempId == 0)
                    ElrerioUser.Puesto_Temporal.InsertOnSubmit(jp);
                // Changes are saved
                ElrerioUser.SubmitChanges();
                // Validate if job position has relationship
                if (jobPos.id_puesto > 0 && jp.id_empresa_crea != companyCreateId)
                    // Validate if the job position relationship doesnt exists
                    if (!ElrerioUser.Puesto_Empresa.Any(f => f.id_empresa == jp.id_empresa_crea && f.id_puesto == jp.id_puesto))
                    {
                        // Do relationship
                        ElrerioUser.Puesto_Empresa.InsertOnSubmit(new Puesto_Empresa
                        {
                            id_puesto = (int)jp.id_puesto,
                            id_empresa = jp.id_empresa_crea
                        });
                        // Saves the relatonships
                        ElrerioUser.SubmitChanges();
                    }
                // Returning temp job position
                return jp.id_puesto_temporal;
            }
        }

        /// <summary>
        /// Log the job position changes
        /// </summary>
        /// <param name="jp">Job position temp to histoy</param>
        private static void JPsPendingHistoricSave(ElrerioDataContext ElrerioUser, Puesto_Temporal jp)
        {
            // Create history log
            Historia_Puesto_Temporal htp = new Historia_Puesto_Temporal
            {
                id_puesto_temporal = jp.id_puesto_temporal,
                id_puesto = (jp.id_puesto == 0) ? (int?)null : jp.id_puesto,
                id_nivel_organizacional = jp.id_nivel_organizacional,
                id_elemento_ua = jp.id_elemento_ua,
                id_empresa_crea = jp.id_empresa_crea,
                id_usuario_actualiza = jp.id_usuario_actualiza,
                codigo = jp.codigo,
                nombre = jp.nombre,
                descripcion = jp.descripcion,
                perfilPSI = jp.perfilPSI,
                perfilCOMP = jp.perfilCOMP,
                perfilQuest = jp.perfilQuest,
                fecha = jp.fecha,
                estatus = jp.estatus
            };
            // Save historic log
            ElrerioUser.Historia_Puesto_Temporal.InsertOnSubmit(htp);
        }

        /// <summary>
        /// Changes Status to a Job Position Temp
        /// </summary>
        /// <param name="userId">User identity</param>
        /// <param name="jobPosTempId">Temporal job positin identity</param>
        /// <param name="status">Job position new status</param>
        public static void JPsPendingEstatusUpd(int userId, int jobPosTempId, string status)
        {
            // Instanced the executor object
            using (ElrerioDataContext ElrerioUser = new ElrerioDataContext())
            {
                // Get the job position by identity
                Puesto_Temporal jp = (jobPosTempId == 0) ? new Puesto_Temporal()
                    : ElrerioUser.Puesto_Temporal.SingleOrDefault(f => f.estatus == "PEN" && f.id_puesto_temporal == jobPosTempId) ?? new Puesto_Temporal();
                // Validating jobposition identity exists in DB
                if (jp.id_puesto_temporal > 0)
                {
                    // Create history log
                    Historia_Puesto_Temporal htp = new Historia_Puesto_Temporal
                    {
                        id_puesto_temporal = jp.id_puesto_temporal,
                        id_puesto = jp.id_puesto,
                        id_nivel_organizacional = jp.id_nivel_organizacional,
                        id_elemento_ua = jp.id_elemento_ua,
                        id_empresa_crea = jp.id_empresa_crea,
                        id_usuario_actualiza = jp.id_usuario_actualiza,
                        codigo = jp.codigo,
                        nombre = jp.nombre,
                        descripcion = jp.descripcion,
                        perfilPSI = jp.perfilPSI,
                        perfilCOMP = jp.perfilCOMP,
                        perfilQuest = jp.perfilQuest,
                        fecha = jp.fecha,
                        estatus = jp.estatus
                    };
                    // Save historic jog
                    ElrerioUser.Historia_Puesto_Temporal.InsertOnSubmit(htp);
                }
                // Change status
                jp.id_usuario_actualiza = userId;
                // When jobPosTempId is 0, or the row is no longer in "PEN", jp is a new entity never
                // attached to the context, so this status is not written by SubmitChanges. The
                // history row above keeps the old status.
                jp.estatus = status;
                // Do the changes
                ElrerioUser.SubmitChanges();
            }
        }

        /// <summary>
        /// Gets Job Position Temp Data for PSI profile of temporal job position
        /// </summary>
        /// <param name="jobPositionTempId">TEMP Job Position identity</param>
        public DataTable GetJobPositionTmpProfilePSI(int jobPositionTempId)
        {
            // Declaring variables
            string strPSI = string.Empty;
            // Instancing executable object
            using (ElrerioDataContext ElrerioUser = new ElrerioDataContext())
                // Gets the profile psi for the temp job position
                strPSI = ElrerioUser.Puesto_Temporal.Single<Puesto_Temporal>(f => f.id_puesto_temporal == jobPositionTempId).perfilPSI;
            // Instancing the list
            List<Detalle_Psicometria> detPsi = new List<Detalle_Psicometria>();
            // Is the profile psi has values
            if (strPSI.Length > 0)
            {
                // String to indicate Psicometric temp profiles
                string[] perfilPSI = strPSI.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                // Iterates psi profile into values
                foreach (string p in perfilPSI)
                {
                    // Obtains the values per variable psi tempo in profile psi temp
                    string[] psiValues = p.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    // Add the psi profile in temp
                    detPsi.Add(new Detalle_Psicometria
                    {
                        id_var_psicometria = int.Parse(psiValues[0]),
                        valor = decimal.Parse(psiValues[1]),
                        clave = bool.Parse(psiValues[2])
                    });
                }
            }
            // Gets the profiles comp and psi
            DataTable dtPsi = detPsi.AsDataTable<Detalle_Psicometria>();
            // Return job position temp profile psi
            return dtPsi;
        }

        /// <summary>
        /// Gets Job Position Temp Data for Quest profile of temporal job position
        /// </summary>
        /// <param name="jobPositionTempId">TEMP Job Position identity</param>
        /// <returns>Profile quest on DataTable form</returns>
        public DataTable GetJobPositionTmpProfileQuestionnaire(int jobPositionTempId, DataTable dtQuest)
        {
            // Declaring variables
            string strQuest;
            // Clone LIFO Questions to future results
            DataTable dtResult = dtQuest.Copy();
            // Instancing object to log questions
            List<Detalle_Cuestionario> lstQuest = new List<Detalle_Cuestionario>();
            // Executor Object
            using (ElrerioDataContext ElrerioUser = new ElrerioDataContext())
                // Obtains Job position temp LIFO question
                strQuest = ElrerioUser.Puesto_Temporal.Single<Puesto_Temporal>(f => f.id_puesto_temporal == jobPositionTempId).perfilQuest;
            // Validates the string is not empty
            if (strQuest.Length > 0)
            {
                // Split data by |
                string[] lifoProfRaw = strQuest.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                // Iterate all elements
                foreach (string lqr in lifoProfRaw)
                {
                    // Gets values by possition, splited by ,
                    string[] lifoProf = lqr.Split(',');
                    // Log the question in list object
                    lstQuest.Add(new Detalle_Cuestionario()
                    {
                        id_pregunta = int.Parse(lifoProf[0]),
                        valor = (lifoProf[1] == "") ? (int?)null : int.Parse(lifoProf[1]),
                        valorchar_lifo = lifoProf[2]
                    });
                }
                // Iterate LIFO questions in the data table
                foreach (DataRow dr in dtResult.Rows)
                {
                    // Gets question identity
                    int idQuest = int.Parse(dr["id_pregunta"].ToString());
                    // Gets the question details for the Job position temp profile
                    Detalle_Cuestionario f = lstQuest.SingleOrDefault(q => q.id_pregunta == idQuest);
                    // Validate if question has exists
                    if (f != null)
                    {
                        // If ID value has value is not a family question
                        if (f.valor.HasValue)
                            // Assign value column
                            dr["respuesta"] = f.valor.ToString();
                        // Validtes the valorchar_lifo has some value setted
                        if (f.valorchar_lifo != null)
                            dr["valorchar_lifo"] = f.valorchar_lifo;
                    }
                }
                // Accept changes
                dtResult.AcceptChanges();
            }
            // Return Data Table with values
            return dtResult;
        }

        /// <summary>
        /// Gets if Job Position can be modified
        /// </summary>
        /// <param name="companyId">Company Identity</param>
        /// <param name="jobPositionId">Job Position Identity</param>
        /// <returns>Bolean Confirmation</returns>
        public static bool JPsPendingCanUpd(int companyId, int jobPositionId)
        {
            // Instancia objeto executor
            using (ElrerioDataContext ElrerioUser = new ElrerioDataContext())
            {
                // Return Job position temp identity
                return ElrerioUser.Puesto_Temporal.Any(f => f.id_puesto == jobPositionId && f.id_empresa_crea == companyId);
            }
        }

        /// <summary>
        /// Get the competece identity same competence code in  back-office db
        /// </summary>
        /// <param name="code">Competence code</param>
        /// <returns>Competence identity</returns>
        public int GetIdVarCompetence(string code, int empresa)
        {
            // Instancing executor object
            using (ElrerioDataContext ElrerioUser = new ElrerioDataContext())
            {
                // Returns 0 when no variable has this code. SingleOrDefault throws if the code
                // appears more than once.
                int varComp = ElrerioUser.Var_Competencias.Where(p => p.code == code).Select(p => p.id_var_competencia).SingleOrDefault();
                if (varComp != 0) return varComp;
                else return 0;
            }
        }

        /// <summary>
        /// Get the psychometric variable identity with the same code in back-office db
        /// </summary>
        /// <param name="code">Psychometric variable code</param>
        /// <returns>Psychometric variable identity</returns>
        public int GetIdVarPsychometric(string code)
        {
            // Instancing executor object
            using (ElrerioDataContext ElrerioUser = new ElrerioDataContext())
            {
                // Returns 0 when no variable has this code. SingleOrDefault throws if the code
                // appears more than once.
                int varPsy = ElrerioUser.Var_Psicometricas.Where(p => p.codigo == code).Select(p => p.id_var_psicometrica).SingleOrDefault();
                if (varPsy != 0) return varPsy;
                else return 0;
            }
        }
    }
}
