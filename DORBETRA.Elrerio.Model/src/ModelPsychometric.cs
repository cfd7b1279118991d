/*
 * Reads and writes per-company settings for organizational levels in the psychometric model. The
 * level list is delegated to ModelEnterpriseDesign, while the other two methods each open their
 * own ElrerioDataContext and dispose it before returning. GetConfigByLevelOrganizationalAndCompany
 * joins Configuracion_Psi with Nivel_Configuracion_Psi and returns the active configurations of
 * one level as a DataTable. InsertUpdateCompetenceConfiguration replaces the single
 * Nivel_Configuracion_Comp row for a company and level pair.
 */
using System.Linq;
using System.Data;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelPsychometric : ModelBase
    {
        /// <summary>
        /// Get the level organizationals and it related with the especific company
        /// </summary>
        /// <param name="companyID">Specify the CompanyID to get the Organizationals Levels</param>
        /// <param name="allLevels">Depend this parameter asort, it returns all the organizational levels </param>
        /// <returns>DataTable with the values</returns>
        public DataTable GetOrganizationalsLevels(int companyID, bool allLevels)
        {
            // Each call creates a new ModelEnterpriseDesign and passes both arguments through
            // unchanged.
            ModelEnterpriseDesign criticalCompetences = new ModelEnterpriseDesign();
            return criticalCompetences.GetOrganizationalsLevels(companyID, allLevels);
        }

        /// <summary>
        /// Returns the active psychometric configurations linked to a level, with the company
        /// filter chosen from the level's generic and public flags.
        /// </summary>
        public DataTable GetConfigByLevelOrganizationalAndCompany(int companyID, int levelOrgID)
        {
            using (ElrerioDataContext db = new ElrerioDataContext())
            {
                // SingleOrDefault throws if more than one level row has this id.
                var currentLevel = db.Nivel_Organizacional.SingleOrDefault(l => l.id_nivel_organizacional == levelOrgID);
                // The company that owns the level is taken to be the company of the person who
                // created it.
                int OrgID = db.Persona.SingleOrDefault(p => p.id_persona == currentLevel.id_persona_crea).id_empresa;
                // Zero is the company id used in the filter when the condition below does not
                // select the caller's company.
                int currentCompanyID = 0;
                // Because && binds tighter than ||, this reads as generic OR (public AND caller
                // owns the level). For a public, non-generic level owned by company 7, a call with
                // companyID 7 keeps 7, but companyID 9 leaves 0.
                if (currentLevel.bit_generico.Value || currentLevel.bit_publico == 1 && companyID == OrgID)
                    currentCompanyID = companyID;

                // Generic and public levels filter on currentCompanyID, which can be 0. All other
                // levels filter on the caller's companyID directly.
                if (currentLevel.bit_publico == 1 ||  currentLevel.bit_generico.Value)
                {
                    // Inner join on id_configuracion_psi, so configurations without a link row for
                    // this level are not returned.
                    var result = db.Configuracion_Psi.Join(db.Nivel_Configuracion_Psi, CP => CP.id_configuracion_psi, NCP => NCP.id_configuracion_psi,
                                                          (CP, NCP) => new { CP, NCP }).Where(
                                                          h => h.NCP.id_nivel_organizacional == levelOrgID &&
                                                          h.NCP.bit_activa == true &&
                                                          h.NCP.id_empresa == currentCompanyID)
                                                          .Select(h => new { 
                                                            h.CP.id_configuracion_psi, 
                                                            h.CP.nombre, 
                                                            h.CP.bit_prorrateada, 
                                                            h.CP.useCleaverOperario,
                                                            h.CP.fecha_creacion,
                                                            h.CP.fecha_desactivacion,
                                                            h.CP.id_persona_crea,
                                                            h.CP.id_persona_desactiva
                                                            });
                    // The query runs only when AsDataTable enumerates it, which happens while the
                    // data context is still open.
                    return result.AsDataTable();
                }
                else
                {
                    // Same join and column projection as above, but the filter always uses the
                    // caller's company.
                    var result = db.Configuracion_Psi.Join(db.Nivel_Configuracion_Psi, CP => CP.id_configuracion_psi, NCP => NCP.id_configuracion_psi,
                                                          (CP, NCP) => new { CP, NCP }).Where(
                                                          h => h.NCP.id_nivel_organizacional == levelOrgID &&
                                                          h.NCP.id_empresa == companyID &&  
                                                          h.NCP.bit_activa == true)
                                                          .Select(h => new 
                                                          { 
                                                              h.CP.id_configuracion_psi, 
                                                              h.CP.nombre, 
                                                              h.CP.bit_prorrateada, 
                                                              h.CP.useCleaverOperario,
                                                              h.CP.fecha_creacion,
                                                              h.CP.fecha_desactivacion,
                                                              h.CP.id_persona_crea,
                                                              h.CP.id_persona_desactiva
                                                          });
                    return result.AsDataTable();
                }
            }
        }

        /// <summary>
        /// Stores a new row with the given configuration id and drops any previous row for the
        /// pair.
        /// </summary>
        public void InsertUpdateCompetenceConfiguration(int companyID, int levelOrgID, int confCompetenceID)
        {
            using (ElrerioDataContext db = new ElrerioDataContext())
            {
                // Throws if more than one row already exists for the pair.
                Nivel_Configuracion_Comp nivelConfigCompetence = db.Nivel_Configuracion_Comp.SingleOrDefault(r => r.id_empresa == companyID && r.id_nivel_organizacional == levelOrgID);
                if (nivelConfigCompetence != null)
                {
                    db.Nivel_Configuracion_Comp.DeleteOnSubmit(nivelConfigCompetence);
                    // The delete is committed on its own before the insert, so a failing insert
                    // leaves the pair with no row.
                    db.SubmitChanges(); 
                }
                nivelConfigCompetence = new Nivel_Configuracion_Comp();
                nivelConfigCompetence.id_empresa = companyID;
                nivelConfigCompetence.id_nivel_organizacional = levelOrgID;
                nivelConfigCompetence.id_configuracion_comp = confCompetenceID;
                // A confCompetenceID of 0 or less still inserts a row, but marks it inactive. For
                // example, 0 gives bit_activa false.
                nivelConfigCompetence.bit_activa = confCompetenceID > 0 ? true : false;
                db.Nivel_Configuracion_Comp.InsertOnSubmit(nivelConfigCompetence);
                db.SubmitChanges();
            }
        }
    }
}
