/*
 * Stores and reads psychometric test configurations through LINQ to SQL, with each method opening
 * its own ElrerioDataContext. SaveConfigPsi creates a configuration row and returns its generated
 * id. That id is then linked to an organizational level through SaveNivelConfigPsi or to a
 * position through SavePuestoConfigPsi, and test weights are attached with SavePruebasPsi. Before
 * inserting a new link, older links for the same company and level, or for the same position, have
 * bit_activa switched off, while configurations themselves are retired by setting
 * fecha_desactivacion. Equivalent baremo rows for a level are replaced as a whole set, and
 * encrypted text values pass through Decrypt before use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Web.Compilation;
using DORBETRA.Elrerio.Model.LINQExtensions;
using System.Data.Linq;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelPsychometric : ModelBase
    {
         #region grupoPruebas por Nivel o Puesto

        /// <summary>
        /// Returns the test ids for a position when IdPuesto is nonzero, otherwise for the
        /// company's organizational level, so an IdPuesto of 0 means no position; both lookups run
        /// on a fresh ModelPsychometric instance.
        /// </summary>
        public List<int> ObtieneConfiguracionActual(Int32 CompanyId, Int32 NivelOrganizacional, Int32 IdPuesto) 
        {
            using (var context = new ElrerioDataContext())
            {           

                    List<int> configuracion_prueba_puesto = new List<int>();
                    if (IdPuesto == 0)
                        configuracion_prueba_puesto = new ModelPsychometric().GetTestsListByLevelTrack(CompanyId, NivelOrganizacional);
                    else
                        configuracion_prueba_puesto = new ModelPsychometric().GetTestsListByPosition(CompanyId, IdPuesto);

                    return configuracion_prueba_puesto;                
            }
        }
        #endregion  grview por Nivel o Puesto

        /// <summary>
        /// Finds the name of an active competence configuration for a level, returning the first
        /// match's decrypted name or an empty string when no active row matches.
        /// </summary>
        public string GetIdConfigurationCompetence(int companyID, int levelOrgID)
        {
            using (var context = new ElrerioDataContext())
            {
                    Int32 company_parent_id = 0;
                    var currentLevel = (from l in context.Nivel_Organizacional
                                        where l.id_nivel_organizacional == levelOrgID
                                        select l).SingleOrDefault();

                    // The level's owning company is taken from the person who created the level,
                    // not from the level row itself.
                    company_parent_id = (from p in context.Persona
                                         where p.id_persona == currentLevel.id_persona_crea
                                         select p).SingleOrDefault().id_empresa;

                    int currentCompanyID = 0;

                    // Because && binds tighter than ||, a generic level always filters by
                    // companyID, and a public level filters only when companyID is the creator's
                    // company; for example, public level, companyID 5, creator company 3 leaves
                    // currentCompanyID at 0.
                    if (currentLevel.bit_generico.Value || currentLevel.bit_publico == 1 && companyID == company_parent_id)
                        currentCompanyID = companyID;

                    // When currentCompanyID is 0 the company condition compares the column with
                    // itself, so configurations of any company for this level match.
                    var query = (from NCC in context.Nivel_Configuracion_Comp
                                 join CON in context.Configuracion_Comp
                                     on NCC.id_configuracion_comp equals CON.id_configuracion_comp
                                 where NCC.id_empresa == (currentCompanyID == 0 ? NCC.id_empresa : currentCompanyID) &&
                                 NCC.id_nivel_organizacional == levelOrgID && NCC.bit_activa == true
                                 select new { NCC.id_configuracion_comp, NCC.id_empresa, nombre = Decrypt(CON.nombre) }
                                );

                    // Only the first row is read and the query sets no ordering.
                    foreach (var configPsi in query)
                        return configPsi.nombre;
                    return string.Empty;
                

            }
        }

        #region CONFIGURACION PSICOMETRICA

        /// <summary>
        /// Graba una configuracion psicometrica
        /// </summary>
        /// <param name="bitProrrateada"></param>
        /// <param name="useCleaverOperario"></param>
        /// <param name="personaID"></param>
        /// <param name="Fecha"></param>
        /// <returns>Retorna el id de Configuracion_Psi</returns>
        public Int32 SaveConfigPsi(Boolean bitProrrateada, Boolean useCleaverOperario, Int32 personaID, DateTime Fecha, int configPsiID)
        {
            using (var context = new ElrerioDataContext())
            {
                //Desactiva la configuracion en caso de panel de configuracion
                if (configPsiID > 0)
                {
                    // For a positive configPsiID the previous configuration is closed by stamping
                    // the current time as its deactivation date, and it is saved in its own submit
                    // before the new row is inserted.
                    Configuracion_Psi oldConfigPsi = (from r in context.Configuracion_Psi
                                                        where r.id_configuracion_psi == configPsiID
                                                        select r).SingleOrDefault();
                    oldConfigPsi.fecha_desactivacion = DateTime.Now;
                    context.SubmitChanges();
                }

                Configuracion_Psi configPsi = new Configuracion_Psi();
                configPsi.id_persona_crea = personaID;
                configPsi.fecha_creacion = DateTime.Now;
                configPsi.bit_prorrateada = bitProrrateada;
                configPsi.useCleaverOperario = useCleaverOperario;
                // MaxDate as the deactivation date marks the new configuration as open-ended until
                // a later deactivation overwrites it.
                configPsi.fecha_desactivacion = MaxDate;
                context.Configuracion_Psi.InsertOnSubmit(configPsi);
                context.SubmitChanges();

                // After SubmitChanges LINQ to SQL writes the database-generated key into the
                // entity, so the new id can be returned for linking levels, positions and test
                // weights.
                return configPsi.id_configuracion_psi;
            }            
        }

        /// <summary>
        /// Desactiva la configuracion actual
        /// </summary>
        /// <param name="configPsiID"></param>
        public void DeactivateConfigPsi(Int32 configPsiID, Int32 personaID, DateTime fecha)
        {
            using (var context = new ElrerioDataContext())
            {
                // Ids of zero or less are ignored; unlike the deactivation in SaveConfigPsi, this
                // path records who deactivated the configuration and uses the caller's date.
                if (configPsiID > 0)
                {
                    Configuracion_Psi configPsi = (from r in context.Configuracion_Psi
                                                  where r.id_configuracion_psi == configPsiID
                                                  select r).SingleOrDefault();
                    configPsi.fecha_desactivacion = fecha;
                    configPsi.id_persona_desactiva = personaID;
                    context.SubmitChanges();
                }
            }
        }
               
        /// <summary>
        /// Guarda la configuracion de niveles organizacionales
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="levelOrgID"></param>
        public void SaveNivelConfigPsi(Int32 companyID, Int32 levelOrgID, Int32 configPsiID)
        {
            using (var context = new ElrerioDataContext())
            {
                // If this exact company, level and configuration link already exists the method
                // does nothing, so repeating a call with the same values leaves the active flags
                // as they are.
                bool exist = (from ncp in context.Nivel_Configuracion_Psi
                              where ncp.id_empresa == companyID &&
                              ncp.id_nivel_organizacional == levelOrgID &&
                              ncp.id_configuracion_psi == configPsiID
                              select ncp).Count() > 0;

                if (!exist)
                {
                    var sqlQuery = (from ncp in context.Nivel_Configuracion_Psi
                                    where ncp.id_empresa == companyID &&
                                    ncp.id_nivel_organizacional == levelOrgID &&
                                    ncp.bit_activa == true
                                    select ncp);

                    // Links still active for the company and level are passed to UpdateBatch with
                    // bit_activa set to false, so the row inserted next becomes the active one.
                    if (sqlQuery.ToList().Count() > 0)
                    {
                        context.Nivel_Configuracion_Psi.UpdateBatch(sqlQuery, e => new Nivel_Configuracion_Psi() { bit_activa = false });
                    }
                    
                    Nivel_Configuracion_Psi nivelConfigPsi = new Nivel_Configuracion_Psi();
                    nivelConfigPsi.id_empresa = companyID;
                    nivelConfigPsi.id_configuracion_psi = configPsiID;
                    nivelConfigPsi.id_nivel_organizacional = levelOrgID;
                    nivelConfigPsi.bit_activa = true;

                    context.Nivel_Configuracion_Psi.InsertOnSubmit(nivelConfigPsi);
                    context.SubmitChanges();
                }
            }
        }

        /// <summary>
        /// Guarda la configuracion de puestos
        /// </summary>
        /// <param name="configPsiID"></param>
        /// <param name="puestoID"></param>
        public void SavePuestoConfigPsi(Int32 configPsiID, Int32 puestoID)
        {
            using (var context = new ElrerioDataContext())
            {

                // SingleOrDefault expects at most one active link per position: with none the
                // insert still proceeds, and with more than one it throws before anything is
                // changed.
                Puesto_Configuracion_Psi puestoPsi = (from r in context.Puesto_Configuracion_Psi
                                                     where r.id_Puesto == puestoID && r.bit_activa == true
                                                     select r).SingleOrDefault();
                if (puestoPsi != null)
                {
                    puestoPsi.bit_activa = false;
                }

                Puesto_Configuracion_Psi puestoConfigPsi = new Puesto_Configuracion_Psi();
                puestoConfigPsi.id_configuracion_psi = configPsiID;
                puestoConfigPsi.id_Puesto = puestoID;
                puestoConfigPsi.bit_activa = true;
                context.Puesto_Configuracion_Psi.InsertOnSubmit(puestoConfigPsi);
                // The flag change on the old link and the insert of the new one reach the database
                // in this one SubmitChanges.
                context.SubmitChanges();
            }
        }

        /// <summary>
        /// Almacena los pesos de cada prueba para la configuracion
        /// </summary>
        /// <param name="configPsiID"></param>
        /// <param name="pruebaID"></param>
        /// <param name="peso"></param>
        public Boolean SavePruebasPsi(Int32 configPsiID, Int32 pruebaID, Decimal peso)
        {
            using (var context = new ElrerioDataContext())
            {
                // Acts as an upsert keyed on configuration and test: an existing row gets its
                // weight overwritten, otherwise a new row is inserted; saving weight 0.4 and then
                // 0.6 for the same pair leaves one row holding 0.6.
                bool exist = (from pcPsi in context.Prueba_Configuracion_Psi
                              where pcPsi.id_configuracion_psi == configPsiID &&
                              pcPsi.id_prueba == pruebaID
                              select pcPsi).Count() > 0;

                Prueba_Configuracion_Psi pruebaConfigPsi = exist 
                    ? (from r in context.Prueba_Configuracion_Psi
                       where r.id_configuracion_psi == configPsiID &&
                       r.id_prueba == pruebaID
                       select r).SingleOrDefault()
                   : new Prueba_Configuracion_Psi();

                pruebaConfigPsi.id_configuracion_psi = configPsiID;
                pruebaConfigPsi.id_prueba = pruebaID;
                pruebaConfigPsi.peso = peso;
                
                if (!exist)
                    context.Prueba_Configuracion_Psi.InsertOnSubmit(pruebaConfigPsi);
                context.SubmitChanges();
                
                // The result is true whenever the method returns; failures surface as exceptions
                // from the queries or SubmitChanges.
                return true;
            }
        }
        #endregion
        #region Baremos por Nivel
        public void DeleteBaremosConfig(int companyID, int levelOrgID)
        {
            using (var context = new ElrerioDataContext())
            {
                // Every equivalent baremo row for the company and level is removed in one submit;
                // when none exist the submit has nothing to delete.
                List<Baremo_Equivalente_Nivel> objBaremosEquivalentes = (from ben in context.Baremo_Equivalente_Nivel
                                                                         where ben.id_empresa == companyID &&
                                                                         ben.id_nivel_organizacional == levelOrgID
                                                                         select ben).ToList();

                context.Baremo_Equivalente_Nivel.DeleteAllOnSubmit(objBaremosEquivalentes);


                context.SubmitChanges();
            }
        }

        /// <summary>
        /// Delete baremos config for one register
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="levelOrgID"></param>
        /// <param name="baremoEqID"></param>
        public void DeleteBaremoConfig(int companyID, int levelOrgID, int baremoEqID)
        {
            using (var context = new ElrerioDataContext())
            {
                // Only a row matching all three keys is deleted, and a missing row is ignored
                // without error.
                Baremo_Equivalente_Nivel baremoEqNvl = (from r in context.Baremo_Equivalente_Nivel
                                                        where r.id_empresa == companyID &&
                                                        r.id_nivel_organizacional == levelOrgID &&
                                                        r.id_baremos_equivalente == baremoEqID
                                                        select r).SingleOrDefault();
                if (baremoEqNvl != null)
                {
                    context.Baremo_Equivalente_Nivel.DeleteOnSubmit(baremoEqNvl);                
                    context.SubmitChanges();
                }
            }
        }

        /// <summary>
        /// Real save for Baremos config for levels
        /// </summary>
        /// <param name="dtBaremos"></param>
        /// <param name="companyID"></param>
        /// <param name="levelOrgID"></param>
        public void SaveOrgLevelBaremos(DataTable dtBaremos, int companyID, int levelOrgID)
        {
            // All existing rows for the given company and level are removed first, so the table's
            // rows replace the level's previous set.
            DeleteBaremosConfig(companyID, levelOrgID);
            
            List<Baremo_Equivalente_Nivel> list = new List<Baremo_Equivalente_Nivel>();
            foreach (DataRow item in dtBaremos.Rows)
            {
                // Each column must hold a boxed Int32, because the unboxing cast throws on DBNull
                // or on any other numeric type.
                int baremoCompanyID = (int)item["id_empresa"];
                int baremoLevelOrgID = (int)item["id_nivel_organizacional"];
                int baremoEqID = (int)item["id_baremo_equivalente"];

                // The row's own company and level are used here, and they can differ from the
                // method parameters, so a matching row under another level is also removed before
                // reinsertion; each such delete runs in its own context and submit.
                DeleteBaremoConfig(baremoCompanyID, baremoLevelOrgID, baremoEqID);               
                
                Baremo_Equivalente_Nivel baremoEqNvl = new Baremo_Equivalente_Nivel();
                baremoEqNvl.id_empresa = baremoCompanyID;
                baremoEqNvl.id_nivel_organizacional = baremoLevelOrgID;
                baremoEqNvl.id_baremos_equivalente = baremoEqID;
                
                list.Add(baremoEqNvl);
            }
            // The new rows are inserted together in one final context, after all the deletions
            // above have already been committed.
            using (var context = new ElrerioDataContext())
            {
                context.Baremo_Equivalente_Nivel.InsertAllOnSubmit(list);
                context.SubmitChanges();
            }
        }

        #endregion

        /// <summary>
        /// Reads one company parameter, chosen by a fixed encrypted parameter name, then decrypts
        /// its stored value and parses it as an integer.
        /// </summary>
        public int ObtenerTopeRendimiento(int CompanyId) 
        {
            int resultado = 0;

            using (var context = new ElrerioDataContext())
            {
                // Single throws when the company has no such parameter or has it more than once.
                string parameter = (from p in context.Empresa_Parametros_Empresa
                         join pe in context.Parametros_Empresa
                             on p.id_parametro equals pe.id_parametro
                         where 
                            pe.nombre_parametro == "QJCnQZQmDzpcp6ia/MTp5Fd7YKwThxphf2Dm1QhKWqM=" &&
                            p.id_empresa == CompanyId
                         select p.valor).Single();
                // Int32.Parse throws if the decrypted text is not a whole number, so a failed read
                // never falls back to the initial zero.
                resultado = Int32.Parse(Decrypt(parameter));
            }

            return resultado;
        
        }

    }
}
