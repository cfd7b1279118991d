/*
 * Reads one job opening into a DataTable together with its job position level and its company's
 * model, and answers yes/no questions about a person's selection process: whether it has valid
 * interviews, whether a given person is the opening's responsible, and whether a given person
 * conducts one of its interviews. Each method opens its own ElrerioDataContext and disposes it
 * before returning. The methods share no state and need no call order.
 */
using System;
using System.Linq;
using System.Web;
using System.Transactions;
using DORBETRA.Elrerio.Model.LINQExtensions;
using System.Linq.Expressions;
using System.Data.Linq;
using System.Data.Linq.SqlClient;
using System.Data;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelInterview : ModelBase
    {
        /// <summary>
        /// Builds a table of the opening's event and public flags, its position, the position's
        /// organizational level and the company's model ID, resolving the model in a first query
        /// and the row in a second.
        /// </summary>
        public DataTable GetVacantInfoByVacantID(int vacantID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // ToList()[0] throws ArgumentOutOfRangeException when the opening's company has no
                // Modelo row or the opening does not exist; with several models for the company,
                // the first one returned is used.
                var modeloId = (from v in context.Vacante
                                join m in context.Modelo on v.id_empresa equals m.id_empresa
                                where v.id_vacante == vacantID
                                select m).ToList()[0].id_modelo;

                // The left join through DefaultIfEmpty keeps an opening that has no matching
                // Puesto row; its level then comes out as 0 through the null check below.
                var query = from v in context.Vacante
                            from p in context.Puesto.Where(e => e.id_puesto == v.id_puesto).DefaultIfEmpty()
                            where v.id_vacante == vacantID
                            select new
                            {
                                // IsInterviewProgrammed and viewReport are constants here, always
                                // false and "false", and are not read from the database.
                                v.id_vacante,
                                v.bit_evento,
                                v.bit_publico,
                                v.id_puesto,
                                IsInterviewProgrammed = false,
                                id_nivel_organizacional = ((p.id_nivel_organizacional == null) ? (int?)0 : p.id_nivel_organizacional),
                                id_modelo = modeloId,
                                viewReport = "false"
                            };

                // The table is built while the context is still open, because the query runs only
                // when it is enumerated.
                return query.AsDataTable();
            }
        }

        public bool VerifyProgrammedInterviews(int personProcessID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Only interviews whose bit_invalido is false count here, so a process whose
                // interviews are all invalid returns false.
                var query = from ppe in context.Persona_Proceso_Entrevista
                            join e in context.Entrevista on ppe.id_entrevista equals e.id_entrevista
                            where ppe.id_persona_proceso == personProcessID
                            && e.bit_invalido == false
                            select ppe.id_entrevista;

                // Count() is translated into a SQL COUNT, so no interview rows are loaded into
                // memory.
                return query.Count() > 0;
            }
        }

        public bool EsResponsableGeneral(int idPersonaProceso, int idPersona)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                var query = from pp in context.Persona_Proceso
                            join va in context.Vacante on pp.id_vacante equals va.id_vacante
                            where pp.id_persona_proceso == idPersonaProceso && va.id_responsable == idPersona
                            select va;

                // Only openings whose id_responsable is this person match, so an unknown process
                // also returns false.
                if (query.ToList().Count() > 0) return true;
                else return false;
            }
        }

        public bool IsInterviewer(int idPersonaProceso, int idPersona)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // True when the person conducts any interview of this process, invalid interviews
                // included.
                var query = from PP in context.Persona_Proceso_Entrevista
                            join E in context.Entrevista on PP.id_entrevista equals E.id_entrevista
                            where PP.id_persona_proceso == idPersonaProceso && E.id_persona == idPersona
                            select new
                            {
                                id_entrevista = E.id_entrevista,
                            };
                // ToList loads every matching interview ID before counting them, whereas
                // VerifyProgrammedInterviews counts on the server.
                if (query.ToList().Count > 0) return true;
                else return false;
            }
        }
    }
}
