using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Model.WebServices;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// The actions of the dashboard's warnings: reminding, discarding, sending to the pool and reactivating
    /// candidates (by person process), concluding or cancelling vacancies, deactivating documents, and the
    /// shared documents notice.
    /// </summary>
    public partial class ModelTracking : ModelBase
    {
        /// <summary>
        /// The ids of the page's selection ('|' separated values); empty values (nothing selected) are left out.
        /// </summary>
        private static List<int> GetSelectedIDs(string[] ids)
        {
            return ids.Where(id => !string.IsNullOrEmpty(id)).Select(int.Parse).ToList();
        }

        /// <summary>
        /// The account data of each person process for its mail (login, password, nombre_persona, puesto,
        /// correo_electronico, id_persona_proceso...); processes whose person has no login give no row.
        /// </summary>
        public DataTable GetAccesByPersonProcess(string[] personProcesses)
        {
            ModelEnterpriseDesign enterprise = new ModelEnterpriseDesign();
            DataTable access = new DataTable();
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                foreach (int personProcessID in GetSelectedIDs(personProcesses))
                {
                    int companyID = (from pp in context.Persona_Proceso
                                     join p in context.Persona on pp.id_persona equals p.id_persona
                                     where pp.id_persona_proceso == personProcessID
                                     select p.id_empresa).Single();
                    access.Merge(enterprise.GetAccesByPersonProcess(personProcessID, companyID, false));
                }
            }
            return access;
        }

        /// <summary>
        /// The address of the company's interactive site (candidates' tests), from its mail configuration.
        /// </summary>
        public string GetUbicacionInteractive(int companyID)
        {
            return new ModelEnterpriseDesign().GetUbicacionInt(companyID);
        }

        /// <summary>
        /// The address of the company's administration site, from its mail configuration.
        /// </summary>
        public string GetUbicacion(int companyID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return Decrypt(context.Configuracion_Correo.Where(cc => cc.id_empresa == companyID).Select(cc => cc.ubicacion).FirstOrDefault());
            }
        }

        /// <summary>
        /// Marks the person processes as reminded of their evaluation.
        /// </summary>
        public void UpdateRecordado(string[] personProcesses)
        {
            List<int> ids = GetSelectedIDs(personProcesses);
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                foreach (Persona_Proceso pp in context.Persona_Proceso.Where(p => ids.Contains(p.id_persona_proceso)))
                    pp.bit_recordado = true;
                context.SubmitChanges();
            }
        }

        /// <summary>
        /// Discards the candidates of the person processes (person status DES) and closes their processes.
        /// </summary>
        public void DescartarProceso(string[] personProcesses)
        {
            ClosePersonProcesses(personProcesses, "DES");
        }

        /// <summary>
        /// Sends the candidates of the person processes to the pool (person status BOL) and closes their processes.
        /// </summary>
        public void MandarABolsa(string[] personProcesses)
        {
            ClosePersonProcesses(personProcesses, "BOL");
        }

        /// <summary>
        /// Gives the processes the person status of the code and the closed process status (CER), each with a
        /// new history row.
        /// </summary>
        private void ClosePersonProcesses(string[] personProcesses, string personStatusCode)
        {
            List<int> ids = GetSelectedIDs(personProcesses);
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                int personStatusID = context.Estatus_Persona.Single(e => e.codigo == personStatusCode).id_estatus;
                int processStatusID = context.Estatus_Proceso.Single(e => e.codigo == "CER").id_estatus_proceso;
                foreach (Persona_Proceso pp in context.Persona_Proceso.Where(p => ids.Contains(p.id_persona_proceso)).ToList())
                {
                    pp.id_estatus_persona = personStatusID;
                    pp.id_estatus_proceso = processStatusID;
                    context.SubmitChanges();
                    new ModelProcessWS().UpdatePersonProcessHistory(context, pp);
                }
            }
        }

        /// <summary>
        /// Reactivates the accounts of the person processes' people: active again and expiring after the company's
        /// reactivation days from now.
        /// </summary>
        public void ReactivarUsuario(string[] personProcesses, int companyId)
        {
            List<int> ids = GetSelectedIDs(personProcesses);
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                string days = (from pe in context.Parametros_Empresa
                               join epe in context.Empresa_Parametros_Empresa on pe.id_parametro equals epe.id_parametro
                               where pe.nombre_parametro == "CHGPf3aaBU71gbJAwE8zRhrYjEHf6mkkec97iz9M9pA=" && epe.id_empresa == companyId
                               select epe.valor).SingleOrDefault();
                DateTime expiration = DateTime.Now.AddDays(days == null ? 0 : int.Parse(Decrypt(days)));
                foreach (Usuario u in context.Usuario.Where(u => context.Persona_Proceso.Any(pp => ids.Contains(pp.id_persona_proceso) && pp.id_persona == u.id_persona)).ToList())
                {
                    u.bit_activo = true;
                    u.fecha_actualizacion = DateTime.Now;
                    u.fecha_expiracion = expiration;
                }
                context.SubmitChanges();
            }
        }

        /// <summary>
        /// Gives the vacancies the status (3 concluded, 4 cancelled), closing their open history row and opening
        /// one with the new status.
        /// </summary>
        public void UpdateTrackingNotifications(string[] vacancyIDs, int status)
        {
            List<int> ids = GetSelectedIDs(vacancyIDs);
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                foreach (Vacante vacancy in context.Vacante.Where(v => ids.Contains(v.id_vacante)).ToList())
                {
                    vacancy.id_estatus = status;
                    Historia_Vacante open = context.Historia_Vacante.SingleOrDefault(h => h.id_vacante == vacancy.id_vacante && h.fin_historico == MaxDate);
                    if (open != null) open.fin_historico = DateTime.Now;
                    context.Historia_Vacante.InsertOnSubmit(new Historia_Vacante
                    {
                        id_vacante = vacancy.id_vacante, id_puesto = vacancy.id_puesto, id_estatus = status, id_responsable = vacancy.id_responsable,
                        id_jefe_vacante = vacancy.id_jefe_vacante, fecha_activacion = vacancy.fecha_activacion, fecha_meta = vacancy.fecha_meta,
                        observacion = vacancy.observacion, fast_tracking = vacancy.fast_tracking, inicio_historico = DateTime.Now, fin_historico = MaxDate
                    });
                }
                context.SubmitChanges();
            }
        }

        /// <summary>
        /// Deactivates the people's attached documents (Documento_Vinculado_Persona) of the ids.
        /// </summary>
        public void UpdateDocuments(string[] documentIDs)
        {
            List<int> ids = GetSelectedIDs(documentIDs);
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                foreach (Documento_Vinculado_Persona document in context.Documento_Vinculado_Persona.Where(d => ids.Contains(d.id_documento)))
                    document.bit_activo = false;
                context.SubmitChanges();
            }
        }

        /// <summary>
        /// Marks the user's shared documents notice as seen (estatus 1; 0 is set when documents are shared with the
        /// user).
        /// </summary>
        public void UpdateNotificationDocuments(int userID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                List<Notificacion_Documento> notices = context.Notificacion_Documento.Where(n => n.id_usuario == userID).ToList();
                if (notices.Count == 0)
                    context.Notificacion_Documento.InsertOnSubmit(new Notificacion_Documento { id_usuario = userID, estatus = 1 });
                foreach (Notificacion_Documento notice in notices)
                    notice.estatus = 1;
                context.SubmitChanges();
            }
        }
    }
}
