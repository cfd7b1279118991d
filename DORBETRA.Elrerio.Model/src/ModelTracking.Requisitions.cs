using System;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;
using DORBETRA.Olympus.Model.BusinessLogic;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// Requisitions of the recruiter dashboard. A requisition goes from person to person as flow rows (sender,
    /// receiver, status: 1 pending, 2 authorized, 3 vacancy created, 4 rejected); its status is that of its last row.
    /// </summary>
    public partial class ModelTracking : ModelBase
    {
        /// <summary>
        /// The hiring types, id and name.
        /// </summary>
        public DataTable GetRecruitmentTypes()
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return context.Tipo_Contratacion.OrderBy(t => t.id_tipo_contratacion).Select(t => new { t.id_tipo_contratacion, t.contratacion }).ToList().AsDataTable();
            }
        }

        /// <summary>
        /// The people of the company a requisition can be sent to, id and name: those who authorize (approvers) or
        /// those of human resources, the sender left out.
        /// </summary>
        public DataTable GetReceiversPersons(int companyID, int personID, bool approvers)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return context.Persona.Where(p => p.id_empresa == companyID && p.id_persona != personID && !p.bit_candidato && p.eliminado != true
                                                  && (approvers ? p.bit_autoriza == true : p.bit_RH)).ToList()
                       .Select(p => new { p.id_persona, nombre = GetFullName(p.primer_nombre, p.segundo_nombre, p.apellido_paterno, p.apellido_materno) })
                       .OrderBy(p => p.nombre).AsDataTable();
            }
        }

        /// <summary>
        /// The company's requisitions the person received (sentItems false) or sent, newest first: job position, goal
        /// date, status, whether the person's own last row of it (GetLastRequisitionDetail) is read and the other person
        /// of that row (the sender of a received one, the receiver of a sent one). Unless all, those whose status is one
        /// of the given ones.
        /// </summary>
        public DataTable GetRequisitionsList(int personID, int companyID, bool sentItems, bool all, int? actives, int? authorized, int? rejected, int? created)
        {
            int?[] statuses = { actives, authorized, rejected, created };
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                var requisitions = (from R in context.Requisicion
                                    join C in context.Persona on R.id_persona_crea equals C.id_persona
                                    join PU in context.Puesto on R.id_puesto equals PU.id_puesto
                                    where C.id_empresa == companyID && context.Requisicion_Flujo.Any(f => f.id_requisicion == R.id_requisicion
                                          && (sentItems ? f.id_persona_remitente : f.id_persona_destinatario) == personID)
                                    orderby R.id_requisicion descending
                                    select new { R.id_requisicion, puesto = PU.nombre, R.fecha_meta }).ToList();

                return (from r in requisitions
                        let flowID = GetLastRequisitionDetail(r.id_requisicion, personID, sentItems)
                        let own = context.Requisicion_Flujo.SingleOrDefault(f => f.id_requisicion_flujo == flowID)
                        let status = context.Requisicion_Flujo.Where(f => f.id_requisicion == r.id_requisicion).OrderByDescending(f => f.id_requisicion_flujo).First().id_estatus
                        where own != null && (all || statuses.Contains(status))
                        select new
                        {
                            r.id_requisicion,
                            r.puesto,
                            nombre_persona = sentItems ? (own.id_persona_destinatario.HasValue ? GetFullNameByPersonID(own.id_persona_destinatario.Value) : string.Empty)
                                                       : GetFullNameByPersonID(own.id_persona_remitente),
                            r.fecha_meta,
                            id_estatus = status,
                            own.bit_leido
                        }).AsDataTable();
            }
        }

        /// <summary>
        /// The requisition's general information, with whether the person's own last row of it is read and the
        /// receiver of its last row (0 when none).
        /// </summary>
        public DataTable GetRequisitionByID(int requisitionID, int personID, bool sentItems)
        {
            DataTable data = new TrackingBusinessComponent().GetRequisitionGeneralInformation(requisitionID);
            int? flowID = GetLastRequisitionDetail(requisitionID, personID, sentItems);
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                Requisicion_Flujo own = context.Requisicion_Flujo.SingleOrDefault(f => f.id_requisicion_flujo == flowID);
                Requisicion_Flujo last = context.Requisicion_Flujo.Where(f => f.id_requisicion == requisitionID).OrderByDescending(f => f.id_requisicion_flujo).FirstOrDefault();
                data.Columns.Add("bit_leido", typeof(bool));
                data.Columns.Add("id_persona_destinatario", typeof(int));
                foreach (DataRow row in data.Rows)
                {
                    row["bit_leido"] = own != null && own.bit_leido;
                    row["id_persona_destinatario"] = (last == null ? null : last.id_persona_destinatario) ?? 0;
                }
            }
            return data;
        }

        /// <summary>
        /// The requisition's flow, oldest first: date, sender, receiver, status and whether the sender authorized it.
        /// </summary>
        public DataTable GetRequisitionFlow(int requisitionID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return (from F in context.Requisicion_Flujo
                        join E in context.Estatus_Requisicion on F.id_estatus equals E.id_estatus
                        where F.id_requisicion == requisitionID
                        orderby F.id_requisicion_flujo
                        select new { F.fecha_registro, F.id_persona_remitente, F.id_persona_destinatario, E.estatus, F.bit_autoriza }).ToList()
                       .Select(f => new
                       {
                           f.fecha_registro,
                           remitente = GetFullNameByPersonID(f.id_persona_remitente),
                           destinatario = f.id_persona_destinatario.HasValue ? GetFullNameByPersonID(f.id_persona_destinatario.Value) : string.Empty,
                           f.estatus,
                           f.bit_autoriza
                       }).AsDataTable();
            }
        }

        /// <summary>
        /// Saves the requisition (a new one, created by the person, when requisitionID is null) and sends it on: a flow
        /// row from the person to the receiver (none once the vacancy is created or the requisition reset) with the
        /// status, whether the person authorized it and whether it is read. The rows the person had received of it are
        /// read from then on. Returns the requisition's id.
        /// </summary>
        public int UpdateRequisition(int? requisitionID, int jobPositionID, int personID, int? receiverPersonID, int? recruitmentTypeID, DateTime endDate,
            int numberOfResources, string salary, string benefits, string requirements, string justification, bool isAuthorized, int statusID, bool isRead)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                Requisicion requisition = requisitionID.HasValue ? context.Requisicion.Single(r => r.id_requisicion == requisitionID.Value) : null;
                if (requisition == null)
                {
                    requisition = new Requisicion { id_persona_crea = personID, fecha_registro = DateTime.Now };
                    context.Requisicion.InsertOnSubmit(requisition);
                }
                requisition.id_puesto = jobPositionID;
                requisition.id_tipo_contratacion = recruitmentTypeID;
                requisition.fecha_meta = endDate;
                requisition.no_recursos = numberOfResources;
                requisition.sueldo = salary;
                requisition.prestaciones = benefits;
                requisition.requerimientos = requirements;
                requisition.justificacion = justification;

                foreach (Requisicion_Flujo received in context.Requisicion_Flujo.Where(f => f.id_requisicion == requisition.id_requisicion && f.id_persona_destinatario == personID))
                    received.bit_leido = true;
                requisition.Requisicion_Flujo.Add(new Requisicion_Flujo
                {
                    id_persona_remitente = personID,
                    id_persona_destinatario = receiverPersonID,
                    id_estatus = statusID,
                    bit_autoriza = isAuthorized,
                    bit_leido = isRead,
                    fecha_registro = DateTime.Now
                });
                context.SubmitChanges();
                return requisition.id_requisicion;
            }
        }

        /// <summary>
        /// Adds the person's comment to the requisition when isUpdate (and the comment is not empty); the requisition's
        /// comments, oldest first, with their authors' names.
        /// </summary>
        public DataTable UpdateRequisitionComments(int requisitionID, string comment, int personID, bool isUpdate)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                DataTable comments = context.ExecuteProcedure("ElrerioUser.Requisicion_Comentarios_UpdateComments_SP",
                    "REQUISITION_ID", requisitionID, "PERSON_ID", personID, "COMMENT", comment, "IS_UPDATE", isUpdate);
                foreach (DataRow row in comments.Rows)
                    row["nombre_persona"] = GetDecryptFullName(row["nombre_persona"].ToString()).Trim();
                return comments;
            }
        }
    }
}
