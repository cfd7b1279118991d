using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// A candidate's person and process statuses (Persona_Proceso, its history Historia_Persona_Proceso).
    /// </summary>
    public partial class ModelTracking : ModelBase
    {
        /// <summary>
        /// The person statuses by id.
        /// </summary>
        public Dictionary<string, string> GetPeopleStatus()
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return context.Estatus_Persona.OrderBy(e => e.id_estatus).ToDictionary(e => e.id_estatus.ToString(), e => e.estatus);
            }
        }

        /// <summary>
        /// The active process statuses (id_estatus_proceso, nombre_estatus, codigo), the open one (ABT) first.
        /// </summary>
        public DataTable GetProcessStatus()
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return (from e in context.Estatus_Proceso
                        where e.bit_activo
                        orderby e.codigo == "ABT" descending, e.id_estatus_proceso
                        select new { e.id_estatus_proceso, e.nombre_estatus, e.codigo }).AsDataTable();
            }
        }

        /// <summary>
        /// Whether the company's parameter of the given (stored) name holds "True".
        /// </summary>
        public bool GetParametterReportEspecial(int companyID, string parameterName)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                string value = (from p in context.Empresa_Parametros_Empresa
                                join pe in context.Parametros_Empresa on p.id_parametro equals pe.id_parametro
                                where pe.nombre_parametro == parameterName && p.id_empresa == companyID
                                select p.valor).FirstOrDefault();
                bool result;
                return value != null && bool.TryParse(Decrypt(value), out result) && result;
            }
        }

        /// <summary>
        /// The open processes (ABT) the process's person has in other vacancies.
        /// </summary>
        public int GetOpenedProcess(int personProcessID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return (from current in context.Persona_Proceso
                        join pp in context.Persona_Proceso on current.id_persona equals pp.id_persona
                        join e in context.Estatus_Proceso on pp.id_estatus_proceso equals e.id_estatus_proceso
                        where current.id_persona_proceso == personProcessID && pp.id_vacante != current.id_vacante && e.codigo == "ABT"
                        select pp).Count();
            }
        }

        /// <summary>
        /// Saves the process's person and process statuses, its recruiter when given and its dictamen, and opens a
        /// history row for them.
        /// </summary>
        public void StatusSave(int personStatusID, int processStatusID, int personProcessID, int? recruiterID, int userID, string dictamen)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                Persona_Proceso pp = context.Persona_Proceso.Single(p => p.id_persona_proceso == personProcessID);
                pp.id_estatus_persona = personStatusID;
                pp.id_estatus_proceso = processStatusID;
                if (recruiterID.HasValue) pp.id_reclutador = recruiterID;
                pp.Dictamen = dictamen;
                Historia_Persona_Proceso open = context.Historia_Persona_Proceso.SingleOrDefault(h => h.id_persona_proceso == personProcessID && h.fin_historico == MaxDate);
                if (open != null) open.fin_historico = DateTime.Now;
                context.Historia_Persona_Proceso.InsertOnSubmit(new Historia_Persona_Proceso
                {
                    fecha_registro = pp.fecha_registro, fin_historico = MaxDate, inicio_historico = DateTime.Now, id_estatus_persona = pp.id_estatus_persona,
                    id_estatus_proceso = pp.id_estatus_proceso, id_persona_proceso = pp.id_persona_proceso, id_puesto = pp.id_puesto, id_reclutador = pp.id_reclutador, id_vacante = pp.id_vacante
                });
                context.SubmitChanges();
            }
        }
    }
}
