/*
 * Data-access methods on the partial ModelCompetences class, each opening its own
 * ElrerioDataContext and disposing it when its using block ends. They map a company to the model
 * ids of its corporate group, pick a Cleaver zone for a score, test whether a person-process has
 * competence results, and load report section key-name pairs filtered by ProductLite.
 * CalculateTemporalCompetencesResults first resolves which company, level and configuration apply,
 * then hands the calculation to InteractiveBusinessComponent.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using DORBETRA.Olympus.Model.BusinessLogic;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelCompetences : ModelBase
    {
        public List<int> GetCompanyByCorporative(int IdEmpresa)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // ToList()[0] throws if the company has no Corporativo row, and takes the first
                // match if it has several.
                int idCorporativo = (from c in context.Corporativo
                                     where c.id_empresa == IdEmpresa
                                     select c.id_corporativo).ToList()[0];

                // Joins every member company of that corporate with its models, so a company with
                // several models adds several ids and one without models adds none.
                var query =
                    from e in context.Corporativo_Empresa
                    join m in context.Modelo on e.id_empresa equals m.id_empresa
                    where e.id_corporativo == idCorporativo
                    select new { m.id_modelo };

                return query.Select(f => f.id_modelo).ToList();
            }
        }

        public int GetCompetencesCleaverZone(double value)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Returns the largest id_zona among zones whose upper bound is strictly above
                // value. For example, with bounds 20, 40 and 60 and a value of 35, only the zones
                // bounded by 40 and 60 qualify, and the higher of their ids wins.
                return (from CZC in context.Cleaver_Zonas_Comp
                           where CZC.rango_sup > value
                           select CZC.id_zona).Max();
            }
        }

        public bool HasCompetencesResult(int PersonProcessID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                IQueryable<Resultado_Competencia_Persona_Proceso> query = (from RCPP in context.Resultado_Competencia_Persona_Proceso
                                                                           where RCPP.id_persona_proceso == PersonProcessID
                                                                           select RCPP);
                // Count() runs a server-side count, and any row at all gives true.
                if (query.Count() > 0)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// companyID, levelID and configID are only starting values, and the lookups below may
        /// replace them before the calculation runs.
        /// </summary>
        public void CalculateTemporalCompetencesResults(int processID, int userID, int configID, int companyID, int levelID, int comparedProfileID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                bool emptypos, emptylevel;

                var PuestoNivel = from PTO in context.Puesto
                                  join NIV in context.Nivel_Organizacional on PTO.id_nivel_organizacional equals NIV.id_nivel_organizacional
                                  where PTO.id_perfil == comparedProfileID && NIV.id_nivel_organizacional == levelID
                                  select new { niv_bit_publico = NIV.bit_publico, niv_bit_gen = NIV.bit_generico, pto_bit_publico = PTO.bit_publico, pto_bit_gen = PTO.bit_generico };

                // When the profile has no position at this level, companyID stays as passed in.
                if (PuestoNivel.ToList().Count() > 0)
                {
                    // Each ToList() runs the query again. Convert.ToBoolean treats a null bit as
                    // false, so a level counts as public or generic when either flag is set.
                    emptylevel = (Convert.ToBoolean(PuestoNivel.ToList()[0].niv_bit_publico) || Convert.ToBoolean(PuestoNivel.ToList()[0].niv_bit_gen)) ? true : false;
                    emptypos = (Convert.ToBoolean(PuestoNivel.ToList()[0].pto_bit_publico) || Convert.ToBoolean(PuestoNivel.ToList()[0].pto_bit_gen)) ? true : false;

                    // A public or generic level swaps companyID for the id_empresa of the
                    // corporate that owns the company, so the configuration below is read from the
                    // corporate.
                    if (emptylevel)
                    {
                        //Se busca cuál es el corporativo de la empresa actual
                        var CorporativoID = from CE in context.Corporativo_Empresa
                                            join C in context.Corporativo on CE.id_corporativo equals C.id_corporativo
                                            where CE.id_empresa == companyID
                                            select C.id_empresa;

                        //Si el corporativo existe, se valida si cuenta con una configuración
                        if (CorporativoID.ToList().Count > 0)
                            companyID = CorporativoID.ToList()[0];
                    }
                }

                // Only active configurations of the company resolved above are considered.
                IQueryable<Nivel_Configuracion_Comp> NivelConfig = from NIV in context.Nivel_Configuracion_Comp
                                                                   where NIV.id_empresa == companyID && NIV.bit_activa == true
                                                                   select NIV;

                var Configuration = (from NIV in NivelConfig
                                     select new { NIV.id_empresa, NIV.id_configuracion_comp, NIV.id_nivel_organizacional }).Distinct();

                // The first distinct row overrides both levelID and configID. The caller's
                // configID is kept only when no active configuration exists.
                if (Configuration.ToList().Count() > 0)
                {
                    levelID = Configuration.ToList()[0].id_nivel_organizacional;
                    configID = Configuration.ToList()[0].id_configuracion_comp;
                }

                // A configID of zero or less skips the calculation without any error.
                if (configID > 0)
                {
                    InteractiveBusinessComponent ibc = new InteractiveBusinessComponent();
                    ibc.CalculateCompetencesTemporalResult(processID, userID, comparedProfileID, configID, companyID, levelID);
                }
            }
        }

        public Dictionary<string, string> GetReportSections(int CompanyId)
        {
            Dictionary<string, string> reporteSeccionList;

            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // In the lite product, the sections keyed CUR, CURT and ACC are left out.
                if (ProductLite)
                {
                    // ToDictionary throws if two sections share a clave_seccion.
                    reporteSeccionList = context.Seccion_Reporte
                        .Where(s => s.clave_seccion != "CUR" && s.clave_seccion != "CURT" && s.clave_seccion != "ACC")
                                    .Select(s => new
                                    {
                                        clave_seccion = s.clave_seccion,
                                        nombre_seccion = s.nombre_seccion
                                    })
                            .ToDictionary(f => f.clave_seccion, g => g.nombre_seccion);
                }
                else
                {
                    reporteSeccionList = context.Seccion_Reporte
                                    .Select(s => new
                                    {
                                        clave_seccion = s.clave_seccion,
                                        nombre_seccion = s.nombre_seccion
                                    })
                            .ToDictionary(f => f.clave_seccion, g => g.nombre_seccion);
                }
            }
            return reporteSeccionList;
        }
    }
}
