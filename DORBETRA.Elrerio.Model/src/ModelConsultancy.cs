/*
 * Serves the consultancy screens with lookups, paged job-position and candidate lists, and cleanup
 * of per-user report data. Level, event, dropdown and comparative-report calls are passed to other
 * model classes. Job positions and candidates are queried here through LINQ to SQL. Each list
 * comes as a count method and a paged method that share the same filter, and callers use the count
 * to work out pages. The class keeps no state between calls: each query opens its own data context
 * and disposes it when the method returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// Holds no fields, so instances can be created freely and methods called in any order.
    /// </summary>
    public class ModelConsultancy : ModelBase
    {
        /// <summary>
        /// Passes null as the third argument, so any filter that parameter drives is left unset.
        /// </summary>
        public DataTable GetOrganizationalLevels(int companyID, bool allLevels)
        {            
            return new ModelEnterpriseDesign().GetOrganizationalsLevels(companyID, allLevels, null); 
        }

        /// <summary>
        /// Passes string.Empty as the third argument.
        /// </summary>
        public Dictionary<string, string> GetEvents(int personID,int companyID)
        {
            return new ModelTracking().GetEvents(personID, companyID, string.Empty);
        }

        /// <summary>
        /// Returns the matching row count, not a page count, under the same filter as
        /// GetJobPositions. A null levelID or generic matches every row.
        /// </summary>
        public int GetTotalOfPagesJob(int companyID, int? levelID, bool? generic, bool forConsultancy)
        {
            // Only id_puesto is projected, and every id is loaded with ToList before Count, so the
            // whole matching set crosses to memory.
            using (ElrerioDataContext objData = new ElrerioDataContext())
            {
                return
                (from PUE in objData.Puesto
                 join EP in objData.Puesto_Empresa on PUE.id_puesto equals EP.id_puesto
                 where
                 EP.id_empresa == companyID &&
                 (levelID == null ? PUE.id_nivel_organizacional : levelID) == PUE.id_nivel_organizacional &&
                 (generic == null ? PUE.bit_generico : generic) == PUE.bit_generico
                 select
                 new { PUE.id_puesto }
                ).ToList().Count;                
            }
        }

        /// <summary>
        /// currentPage is 1-based: for currentPage 3 and maxRows 10, Skip(20).Take(10) returns rows
        /// 21 to 30. The filter is the same as in GetTotalOfPagesJob. AsDataTable from the LINQ
        /// extensions turns the id, name (as nombre_puesto) and description into a DataTable.
        /// </summary>
        public DataTable GetJobPositions(int companyID, int? levelID, bool? generic, bool forConsultancy, int currentPage, int maxRows)
        {
            using (ElrerioDataContext objData = new ElrerioDataContext())
            {
                return
                (from PUE in objData.Puesto
                 join EP in objData.Puesto_Empresa on PUE.id_puesto equals EP.id_puesto
                 where
                 EP.id_empresa == companyID &&
                 (levelID == null ? PUE.id_nivel_organizacional : levelID) == PUE.id_nivel_organizacional &&
                 (generic == null ? PUE.bit_generico : generic) == PUE.bit_generico
                 select
                 new { PUE.id_puesto, nombre_puesto = PUE.nombre, PUE.descripcion }
                ).Skip((currentPage - 1) * maxRows).Take(maxRows).AsDataTable();
            }
        }		

		/// <summary>
		/// Forwards every argument unchanged and adds string.Empty as the last one.
		/// </summary>
		public Dictionary<string, string> GetJobPositionsDDL(int companyID, int? administrativeElementID, int? levelID, bool? generic, bool forConsultancy, int? segmentId)
        {
            return new ModelJobPositions().GetJobPositionsDDL(companyID, administrativeElementID, levelID, generic, forConsultancy, segmentId, string.Empty);

        }

        /// <summary>
        /// Returns the number of matching rows, not pages. Every id is loaded into memory before
        /// counting.
        /// </summary>
        public int GetTotalOfPages(int companyID, int? levelID, int? jobPositionID, string personName, double? beginRange, double? endRange, DateTime? beginRegisterDate, DateTime? endRegisterDate, int? eventID, int? beginAge, int? endAge, int loggedPersonID)
        {
            // A row passes the visibility test if its vacancy is both an event and public, or its
            // recruiter is loggedPersonID. When bit_all is set, the recruiter is compared with
            // itself, so the recruiter test no longer limits rows. Nullable filters map null to 0
            // on both sides. With jobPositionID 5, a row with no job position gives 0 against 5
            // and fails. With jobPositionID null, both sides come from the row itself and always
            // match. Score bounds work the same way: a null score counts as 0, and beginRange
            // defaults to 0.
            using (ElrerioDataContext objData = new ElrerioDataContext())
            {
                // Created here but not read by this method.
                var objTracking = new ModelTracking();
                // loggedPersonID must match exactly one Persona row. With none, SingleOrDefault
                // returns null and reading bit_all throws; with several, it throws.
                var blnAllPeople = objData.Persona.Where(p => p.id_persona == loggedPersonID).SingleOrDefault().bit_all;
                // Keep this where clause identical to the one in GetPeople, or the row count and
                // the paged rows will disagree.
                return
                (from PPV in
                (from PPV in objData.Persona_Proceso_PeopleInformation_View
                 join VAC in objData.Vacante
                 on  PPV.id_vacante equals VAC.id_vacante 
                 where
                    ((VAC.bit_evento == true && VAC.bit_publico == true) || PPV.id_reclutador.Value == (blnAllPeople ? PPV.id_reclutador.Value : loggedPersonID)) &&
                    (eventID == null || (VAC.bit_evento == true && eventID == (int?)PPV.id_vacante)) &&
                    (PPV.id_puesto == null ? 0 : PPV.id_puesto) == ((jobPositionID == null ? PPV.id_puesto : jobPositionID) == null ? 0 : (jobPositionID == null ? PPV.id_puesto : jobPositionID)) &&
                    (PPV.id_nivel_organizacional == null ? 0 : PPV.id_nivel_organizacional) == ((levelID == null ? PPV.id_nivel_organizacional : levelID) == null ? 0 : (levelID == null ? PPV.id_nivel_organizacional : levelID)) &&
                    (PPV.fecha_registro >= (beginRegisterDate == null ? PPV.fecha_registro : beginRegisterDate) && PPV.fecha_registro <= (endRegisterDate == null ? PPV.fecha_registro : endRegisterDate)) &&
                    (PPV.rendimiento_comp == null ? 0d : (double)PPV.rendimiento_comp) >= (beginRange != null ? beginRange : 0d) &&
                    (PPV.rendimiento_comp == null ? 0d : (double)PPV.rendimiento_comp) <= (endRange != null ? endRange : (PPV.rendimiento_comp == null ? 0d : (double)PPV.rendimiento_comp)) &&
                    PPV.id_empresa == companyID
                 orderby PPV.fecha_registro descending
                 select PPV).AsEnumerable()
                 // The age and the name are read from the encrypted birth date and names, so they are filtered here, after the SQL part.
                 where GetDecryptFullName(PPV.nombre_persona).Contains(personName) &&
                    ((PPV.fecha_nacimiento == null ? 0 : GetAge(PPV.fecha_nacimiento)) >= (beginAge == null ? (PPV.fecha_nacimiento == null ? 0 : GetAge(PPV.fecha_nacimiento)) : beginAge) &&
                    (PPV.fecha_nacimiento == null ? 0 : GetAge(PPV.fecha_nacimiento)) <= (endAge == null ? (PPV.fecha_nacimiento == null ? 0 : GetAge(PPV.fecha_nacimiento)) : endAge))
                 select PPV.id_persona
                ).ToList().Count;
            }
        }


        /// <summary>
        /// Takes the same filters as GetTotalOfPages plus currentPage and maxRows, and returns one
        /// page as a DataTable sorted newest registration first.
        /// </summary>
        public DataTable GetPeople(int companyID, int? levelID, int? jobPositionID, string personName, double? beginRange, double? endRange, DateTime? beginRegisterDate, DateTime? endRegisterDate, int? eventID, int? beginAge, int? endAge, int loggedPersonID, int currentPage, int maxRows)
        {
            // The context stays open until the page is built, because the in-memory stage still
            // enumerates the SQL results.
            using (ElrerioDataContext objData = new ElrerioDataContext())
            {
                // Supplies CountTests for the progress columns. Each row calls it four times, with
                // false for tests done and true for the total.
                var objTracking = new ModelTracking();
                // loggedPersonID must match exactly one Persona row. With none, SingleOrDefault
                // returns null and reading bit_all throws; with several, it throws.
                var blnAllPeople = objData.Persona.Where(p => p.id_persona == loggedPersonID).SingleOrDefault().bit_all;
                // The filter runs in two stages. SQL applies company, visibility, event, level,
                // job position, date and score conditions. The name and age filters then run in
                // memory. personName must not be null, because string.Contains throws on null,
                // while an empty string matches every name. A null birth date counts as age 0, so
                // beginAge 18 drops such rows. Skip and Take run after the in-memory stage, so
                // every matching row is decrypted and projected before paging. Score and excess
                // become "N.D." without a job position. A color gets a "#" prefix or becomes
                // "Transparent". porcentaje_avance_psicometria is rounded to one decimal.
                return
                (from PPV in
                (from PPV in objData.Persona_Proceso_PeopleInformation_View
                 join VAC in objData.Vacante
                 on PPV.id_vacante equals VAC.id_vacante
                 where
                    ((VAC.bit_evento == true && VAC.bit_publico == true) || PPV.id_reclutador.Value == (blnAllPeople ? PPV.id_reclutador.Value : loggedPersonID)) &&
                    (eventID == null || (VAC.bit_evento == true && eventID == (int?)PPV.id_vacante)) &&
                    (PPV.id_puesto == null ? 0 : PPV.id_puesto) == ((jobPositionID == null ? PPV.id_puesto : jobPositionID) == null ? 0 : (jobPositionID == null ? PPV.id_puesto : jobPositionID)) &&
                    (PPV.id_nivel_organizacional == null ? 0 : PPV.id_nivel_organizacional) == ((levelID == null ? PPV.id_nivel_organizacional : levelID) == null ? 0 : (levelID == null ? PPV.id_nivel_organizacional : levelID)) &&
                    (PPV.fecha_registro >= (beginRegisterDate == null ? PPV.fecha_registro : beginRegisterDate) && PPV.fecha_registro <= (endRegisterDate == null ? PPV.fecha_registro : endRegisterDate)) &&
                    (PPV.rendimiento_comp == null ? 0d : (double)PPV.rendimiento_comp) >= (beginRange != null ? beginRange : 0d) &&
                    (PPV.rendimiento_comp == null ? 0d : (double)PPV.rendimiento_comp) <= (endRange != null ? endRange : (PPV.rendimiento_comp == null ? 0d : (double)PPV.rendimiento_comp)) &&
                    PPV.id_empresa == companyID
                 orderby PPV.fecha_registro descending
                 select PPV).AsEnumerable()
                 where GetDecryptFullName(PPV.nombre_persona).Contains(personName) &&
                    ((PPV.fecha_nacimiento == null ? 0 : GetAge(PPV.fecha_nacimiento)) >= (beginAge == null ? (PPV.fecha_nacimiento == null ? 0 : GetAge(PPV.fecha_nacimiento)) : beginAge) &&
                    (PPV.fecha_nacimiento == null ? 0 : GetAge(PPV.fecha_nacimiento)) <= (endAge == null ? (PPV.fecha_nacimiento == null ? 0 : GetAge(PPV.fecha_nacimiento)) : endAge))
                 select new 
                 {
                    // Everything from here is computed per row in memory after the SQL query. Each
                    // row makes four CountTests calls.
                    PPV.id_persona,
                    PPV.id_persona_proceso,
                    PPV.id_reclutador,
                    nombre_persona = GetDecryptFullName(PPV.nombre_persona).Trim(),
                    PPV.fecha_registro,                    
                    edad = sGetAge(PPV.fecha_nacimiento),
                     PPV.id_nivel_organizacional,
                    PPV.id_puesto,
                    PPV.puesto,
                    PPV.nombre_vacante,
                    PPV.id_estatus_persona,
                    PPV.estatus_persona,
                    PPV.id_estatus_proceso,
                    PPV.proceso_activo,
                    PPV.estatus_proceso,
                    PPV.id_vacante,
                    PPV.id_estatus_vacante,
                    PPV.estatus_vacante,
                    rendimiento_comp = PPV.id_puesto != null ? PPV.rendimiento_comp.ToString() : "N.D.",
                    excedente_comp = PPV.id_puesto != null ? PPV.excedente_comp.ToString() : "N.D.",
                    color_comp = PPV.color_comp != null ? "#" + PPV.color_comp : "Transparent",
                    PPV.nombre_color_comp, 
                    PPV.solidez_comp, 
                    PPV.clasificacion_comp, 
                    PPV.COMP_reporte,
                    PPV.id_perfil,
                    PPV.id_baremo_tmn,
                    PPV.id_baremo_gdn,
                    PPV.id_baremo_bta,
                    PPV.id_configuracion_comp,
                    PPV.id_empresa,
                    actual_pruebas = objTracking.CountTests(PPV.id_persona_proceso, false),
                    total_pruebas = objTracking.CountTests(PPV.id_persona_proceso, true),
                    porcentaje_avance_psicometria = Math.Round(CalculatePercentage(objTracking.CountTests(PPV.id_persona_proceso, true), objTracking.CountTests(PPV.id_persona_proceso, false), false), 1),
                    seleccionado = false
                 }
                 ).Skip((currentPage - 1) * maxRows).Take(maxRows).AsDataTable();
            }
        }       


	

        /// <summary>
        /// Forwards every argument unchanged to ModelTracking.
        /// </summary>
        public void FillDataForComparativeReport(List<string> processesList, string jobPositionsList, int userID, bool isForComparative, int companyID)
        {
            new ModelTracking().FillDataForComparativeReport(processesList, jobPositionsList, userID, isForComparative, companyID);
        }

        /// <summary>
        /// Clears only this user's rows from the temporary report tables.
        /// </summary>
        public void DeleteCandidatesData(int userID)
        {
            // Removes rows matching userID from six temporary tables. Rows of other users are left
            // untouched.
            using (ElrerioDataContext objData = new ElrerioDataContext())
            {
                // Rows are loaded first because DeleteAllOnSubmit only marks loaded entities. The
                // delete statements run on SubmitChanges.
                var listTIC = objData.Temporal_Indicadores_Competencias.Where(TIC => TIC.id_usuario == userID).ToList();
                objData.Temporal_Indicadores_Competencias.DeleteAllOnSubmit(listTIC);
                // Each table is committed on its own, so if a later delete fails, the tables
                // before it stay cleared.
                objData.SubmitChanges();

                // Same load, mark and submit steps for competency results per person.
                var listTRCP = objData.Temporal_Resultado_Competencia_Persona.Where(TRCP => TRCP.id_usuario == userID).ToList();
                objData.Temporal_Resultado_Competencia_Persona.DeleteAllOnSubmit(listTRCP);
                objData.SubmitChanges();

                // Same steps for exam results per person.
                var listTREP = objData.Temporal_Resultado_examen_persona.Where(TREP => TREP.id_usuario == userID).ToList();
                objData.Temporal_Resultado_examen_persona.DeleteAllOnSubmit(listTREP);
                objData.SubmitChanges();

                // Same steps for the Cleaver exam results.
                var listTCRE = objData.Temporal_Cleaver_Resultados_Examen.Where(TCRE => TCRE.id_usuario == userID).ToList();
                objData.Temporal_Cleaver_Resultados_Examen.DeleteAllOnSubmit(listTCRE);
                objData.SubmitChanges();

                // Same steps for the general indicators table.
                var listTI = objData.Temporal_Indicadores.Where(TI => TI.id_usuario == userID).ToList();
                objData.Temporal_Indicadores.DeleteAllOnSubmit(listTI);
                objData.SubmitChanges();

                // Last table cleared: processes without results. If the user has no rows anywhere,
                // each SubmitChanges has nothing to send and the method just returns.
                var listTPSR = objData.Temporal_Procesos_sin_Resultados.Where(TPSR => TPSR.id_usuario == userID).ToList();
                objData.Temporal_Procesos_sin_Resultados.DeleteAllOnSubmit(listTPSR);
                objData.SubmitChanges();
            }           
        }
    }
}
