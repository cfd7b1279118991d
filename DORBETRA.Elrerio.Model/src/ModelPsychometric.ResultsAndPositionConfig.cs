/*
 * Gathers psychometric operations for person processes and their positions. Exam results are
 * dispatched by test abbreviation, while competence and integral results are handed to other
 * components. Position and configuration lookups each open their own data context, run the query
 * inside it and dispose of it on return. Saving tests loops over every person process and every
 * profile test, then optionally prunes tests per person.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelPsychometric : ModelBase
    {
        #region Select

        /// <summary>
        /// Delegates to InteractiveBusinessComponent, picking the calculation method from the
        /// abbreviation; the method returns nothing, and all results are written by the called
        /// component.
        /// </summary>
        public void CalculaResultExamenPersona(int personaProcesoID, long personaExamenID, string abreviatura, int CompanyId)
        {
            // The company's performance cap is read before the switch for every abbreviation,
            // though only the P2 calculation receives it.
            int topeActual = ObtenerTopeRendimiento(CompanyId);

            InteractiveBusinessComponent objInBiComp = new InteractiveBusinessComponent();
            // Matching is exact and case-sensitive, and there is no default branch, so an
            // unrecognised abbreviation such as "p1" or "P16" calculates nothing and raises no
            // error.
            switch (abreviatura)
            {
                case "P1": objInBiComp.CalculateP1Results(personaExamenID, personaProcesoID); break;
                case "P2": objInBiComp.CalculateP2Results(personaExamenID, personaProcesoID, topeActual); break;
                case "P3": objInBiComp.CalculateP3Results(personaExamenID, personaProcesoID); break;
                case "P4": objInBiComp.CalculateP4Results(personaExamenID, personaProcesoID); break;
                case "P5": objInBiComp.CalculateP5Results(personaExamenID, personaProcesoID); break;
                case "P6": objInBiComp.CalculateP6Results(personaExamenID, personaProcesoID); break;
                case "P7": objInBiComp.CalculateP7Results(personaExamenID, personaProcesoID); break;
                case "P8": objInBiComp.CalculateP8Results(personaExamenID, personaProcesoID); break;
                case "P9": objInBiComp.CalculateP9Results(personaExamenID, personaProcesoID); break;
                case "P10": objInBiComp.CalculateP10Results(personaExamenID, personaProcesoID); break;
                case "P11": objInBiComp.CalculateP11Results(personaExamenID, personaProcesoID); break;
                case "P12": objInBiComp.CalculateP12Results(personaExamenID, personaProcesoID); break;
                case "P13": objInBiComp.CalculateP13Results(personaExamenID, personaProcesoID); break;
                case "P14": objInBiComp.CalculateP14Results(personaExamenID, personaProcesoID); break;
                case "P15": objInBiComp.CalculateP15Results(personaExamenID, personaProcesoID); break;
            }
        }

        /// <summary>
        /// Adds nothing beyond creating ModelCompetences and passing a fixed false as the third
        /// argument.
        /// </summary>
        public void ResultadoCompetenciasSave(int personProcessID, int companyID)
        {
            var objModelCompetences = new ModelCompetences();
            objModelCompetences.CalculateCompetencesResults(personProcessID, companyID, false);
        }

        public void CalculateRendimientoIntegral(int personProcessID)
        {
            var objInteractiveController = new InteractiveBusinessComponent();
            objInteractiveController.CalculateIntegralResults(personProcessID);
        }

        /// <summary>
        /// Returns non-generic positions linked to the company at the given organisational level,
        /// keyed by position id. If Puesto_Empresa links the same position to the company twice,
        /// the join yields a duplicate key and ToDictionary throws.
        /// </summary>
        public Dictionary<string, string> GetPositionsByCompanyAndLevelOrg(int companyID, int levelOrgID)
        {

            using (PyxoomDataContext dc = new PyxoomDataContext())
            {
               var lstPositions  = from p in dc.Puesto
                                   join EP in dc.Puesto_Empresa on p.id_puesto equals EP.id_puesto
                                   where (EP.id_empresa == companyID)
                                   && p.id_nivel_organizacional == levelOrgID
                                   && p.bit_generico == false 
                                   select new
                                   {
                                       // The id is turned into a string in the projection so the
                                       // dictionary keys are strings, e.g. 42 becomes "42".
                                       id_puesto = p.id_puesto.ToString(),
                                       nombre = p.nombre
                                   };

                // The query runs here, while the context is still open; enumerating it after the
                // using block would fail.
                return lstPositions.ToDictionary(r => r.id_puesto, r => r.nombre);
            }
        }

        public DataTable GetConfigCompByPuesto(int positionID, int companyId)
        {
            using (PyxoomDataContext dc = new PyxoomDataContext())
            {
                // SingleOrDefault gives null when the position is not linked to the company, and
                // throws if it is linked more than once.
                var puesto = (from PTO in dc.Puesto
                              join EP in dc.Puesto_Empresa
                              on PTO.id_puesto equals EP.id_puesto
                              where PTO.id_puesto == positionID && EP.id_empresa == companyId
                              select new { EP.id_empresa, PTO.id_nivel_organizacional }).SingleOrDefault();

                // With no matching position, both filters fall back to 0, so only configuration
                // rows stored with company 0 and level 0 can match.
                var lstConfigComp = from ncc in dc.Nivel_Configuracion_Comp
                                    join cc in dc.Configuracion_Comp on ncc.id_configuracion_comp equals cc.id_configuracion_comp
                                    where ncc.id_empresa == (puesto == null ? 0 : puesto.id_empresa)
                                          && ncc.id_nivel_organizacional == (puesto == null ? 0 : puesto.id_nivel_organizacional)
                                          && ncc.bit_activa == true
                                    select new
                                    {
                                        // A null configuration id becomes 0, and the grid name is
                                        // passed through Decrypt before it reaches the table.
                                        id_config_comp = (ncc.id_configuracion_comp == null ? 0 : Convert.ToInt32(ncc.id_configuracion_comp)),
                                        parrilla = Decrypt(cc.nombre)
                                    };

                // AsDataTable enumerates the query inside the using block, so the returned table
                // no longer depends on the context.
                return lstConfigComp.AsDataTable();
            }
        }

        /// <summary>
        /// Only configurations whose deactivation date equals MaxDate are returned, so MaxDate
        /// marks a configuration that is still active.
        /// </summary>
        public DataTable GetConfigPsiPuestoByIdPuesto(int? positionID)
        {
            using (DataContext dc = new PyxoomDataContext())
            {
                Table<Configuracion_Psi> dtConfigPsi = dc.GetTable<Configuracion_Psi>();
                Table<Puesto_Configuracion_Psi> dtPuestoConfigPsi = dc.GetTable<Puesto_Configuracion_Psi>();

                var lstConfigPsi = from con in dtConfigPsi
                                   join pcp in dtPuestoConfigPsi on con.id_configuracion_psi equals pcp.id_configuracion_psi
                                   where pcp.id_Puesto == positionID && con.fecha_desactivacion == this.MaxDate
                                   select new { id_configuracion_psi = con.id_configuracion_psi, bit_prorrateada = con.bit_prorrateada };

                return lstConfigPsi.AsDataTable();
            }
        }
        #endregion

        /// <summary>
        /// Returns true only when the level exists, is not generic, and is either private
        /// (bit_publico 0) or public with a creator from companyId. Example: a public level created
        /// by a company-7 user gives true for companyId 7 and false for 5. Any other bit_publico
        /// value gives false.
        /// </summary>
        public bool VerifyLevelType(int levelId, int companyId)
        {
            using (PyxoomDataContext dc = new PyxoomDataContext())
            {

                bool lvlCompanyFlag = false;
                int levelCompanyID;
                // Verifico si el nivel id_nivel_organizacional es generico o es de tipo compañía
                var objCurrentLevel = dc.Nivel_Organizacional.
                                         SingleOrDefault(n => n.id_nivel_organizacional == levelId);

                if (objCurrentLevel != null)
                {
                    //obtengo el id de compania
                    levelCompanyID = (from PER in dc.Persona
                                      where (PER.id_persona == objCurrentLevel.id_persona_crea)
                                      select PER.id_empresa).ToList()[0];

                    // bit_generico is nullable, so a level with a null value makes .Value throw.
                    if (objCurrentLevel.bit_generico.Value)
                        lvlCompanyFlag = false;
                    else
                        if ((objCurrentLevel.bit_publico == 1 && companyId == levelCompanyID) || objCurrentLevel.bit_publico == 0)
                            lvlCompanyFlag = true;
                }
                return lvlCompanyFlag;
            }
        }

        /// <summary>
        /// Each test in profileTests is cast to ConfigExamenPersona by the foreach, so any other
        /// element type throws. Retaken tests go to the retake path with the company, and new tests
        /// go to the new-test path with the Cleaver flag.
        /// </summary>
        public void SavePsychometricTest(int[] peopleProcesses, ArrayList profileTests, bool useCleaverOperative, int companyID, bool isMultipleProgramming)
        {
            // The id list is the same for every person, so it is built once outside the loops.
            int[] idList = GetTestsIDs(profileTests);
            string abreviature;

            foreach (var userID in peopleProcesses)
            {
                foreach (ConfigExamenPersona test in profileTests)
                {
                    // The abbreviation is looked up again for each person and test pair, e.g. 3
                    // people × 4 tests gives 12 lookups.
                    abreviature = GetAbreviatureByTestId(test.TestID);
                                        
                    if (test.Retaked)
                    {                        
                        operationRetakeTests(test, userID, abreviature, companyID);
                    }
                    else
                    {
                        operationNewTests(test, userID, abreviature, useCleaverOperative);
                    }

                }
                // DeleteTestsUnused runs once per person with the full id list only when
                // isMultipleProgramming is false. When it is true, nothing is pruned here.
                if (!isMultipleProgramming)
                {                    
                    DeleteTestsUnused(userID, idList);
                }
            }
        }
    }
}
