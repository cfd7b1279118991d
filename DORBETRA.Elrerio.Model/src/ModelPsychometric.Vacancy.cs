/*
 * Reads one vacancy from the vacancy view and returns it as a DataTable for the given person.
 * GetVacancy filters the view by vacancy ID and projects each matching row into a flat shape. In
 * that shape, nullable columns are cast to nullable types and some missing names get placeholder
 * text. The row is then enriched with the administrative structure path from GetEstructurePath in
 * this class and with the person's recruiter and role data from ModelTracking. The data context
 * lives only for the call.
 */
namespace DORBETRA.Elrerio.Model
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;

    using ModelIntermediateClasses;
    using DORBETRA.Elrerio.Model.LINQExtensions;

    /// <summary>
    /// Model for Psychometrics Instruments
    /// </summary>
    public partial class ModelPsychometric : ModelBase
    {
        /// <summary>
        /// Gets the vacancy.
        /// </summary>
        /// <param name="vacancyID">The vacancy ID.</param>
        /// <param name="personID">The person ID.</param>
        /// <returns>vacancy</returns>
        public DataTable GetVacancy(int vacancyID, int personID)
        {
            // The context is created before the try block, so the finally block only ever disposes
            // a context that was actually constructed.
            ElrerioDataContext db = new ElrerioDataContext();

            // The try/finally disposes the context whether the query succeeds or throws;
            // AsDataTable runs inside the try, so the deferred query is enumerated while the
            // context is still open.
            try
            {
                // The result has one row per view row whose id_vacante equals vacancyID, or zero
                // rows if none match. Null puesto, element and level names become "-" and a null
                // boss name becomes "", while other nulls pass through as nullable values. A null
                // id_elemento is passed to GetEstructurePath as 0. For each row, three new
                // ModelTracking instances are created: one looks up the recruiter ID for personID,
                // and two look up the vacancy role with role arguments 0 and 2. Those results are
                // stored as responsable_general and jefe_vacante. candidatos_en_proceso is filled
                // from the candidatos_en_diagnostico column.
                return db.Vacante_View.Where(VVW => VVW.id_vacante == vacancyID)
                                                    .Select(item => new
                                                    {
                                                        item.id_vacante,
                                                        id_puesto = (int?)item.id_puesto,
                                                        id_requisicion = (int?)item.id_requisicion,
                                                        nombre_puesto = item.nombre_puesto == null ? "-" : item.nombre_puesto,
                                                        nombre_elemento_ua = item.nombre_elemento_ua == null ? "-" : item.nombre_elemento_ua,
                                                        nombre_nivel_organizacional = item.nombre_nivel_organizacional == null ? "-" : item.nombre_nivel_organizacional,
                                                        item.descripcion_vacante,                                                        
                                                        item.id_estatus,
                                                        item.estatus,  
                                                        id_responsable = (int?)item.id_responsable,
                                                        item.nombre_responsable_general,
                                                        id_jefe_vacante = (int?)item.id_jefe_vacante,
                                                        nombre_jefe_vacante = item.nombre_jefe_vacante == null ? "" : item.nombre_jefe_vacante,
                                                        item.fast_tracking,
                                                        plazas_activas = (int?)item.plazas_activas,
                                                        plazas_cubiertas = (int?)item.plazas_cubiertas,
                                                        total_plazas = (int?)item.total_plazas,
                                                        dias_transcurridos = (int?)item.dias_transcurridos,
                                                        dias_vencidos = (int?)item.dias_vencidos,
                                                        total_dias = (int?)item.total_dias,
                                                        candidatos_en_proceso = (int?)item.candidatos_en_diagnostico,
                                                        candidatos_descartados = (int?)item.candidatos_descartados,
                                                        candidatos_contratados = (int?)item.candidatos_contratados,
                                                        total_candidatos = (int?)item.total_candidatos,
                                                        item.fecha_activacion,
                                                        fecha_meta = (DateTime?)item.fecha_meta,
                                                        porcentaje_avance = (double?)item.porcentaje_avance,
                                                        porcentaje_excedente = (double?)item.porcentaje_excedente,
                                                        path_administrative_element = this.GetEstructurePath(item.id_elemento == null ? 0 : (int)item.id_elemento),                                                        
                                                        id_reclutador = new ModelTracking().GetRecluiterId(item.id_vacante, personID),
                                                        responsable_general = new ModelTracking().GetVacancyInRol(item.id_vacante, personID, 0),
                                                        jefe_vacante = new ModelTracking().GetVacancyInRol(item.id_vacante, personID, 2),
                                                        candidatos_en_bolsa = (int?)item.candidatos_en_bolsa
                                                        
                                                    }).AsDataTable();
            }
            finally
            {
                // Disposal happens after the DataTable has been built, so the returned table does
                // not depend on the context.
                db.Dispose();
            }
        }
    }
}
