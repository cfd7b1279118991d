using System;
using System.Linq;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.Utility;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class MassivePersonModel
    {
        /// <summary>
        /// Name of the company parameter with the days an account stays valid.
        /// </summary>
        private const string KeyExpirationDays = "KeyExpirationDays";

        /// <summary>
        /// The recruiter account named in the row, which must belong to the company.
        /// </summary>
        private static void SetUserOwner(Entities context, int companyId, MassivePersonInfo mp)
        {
            // The stored login is compared with the encrypted form of the row's value, so the
            // row's name is encrypted first.
            var login = Encryption.Encrypt(mp.UserOwner);
            // Only an active user of this company counts. A login from another company is treated
            // as not found.
            var owner = context.Usuario.Where(u => u.login == login && u.id_empresa == companyId && u.bit_activo)
                .Select(u => new { u.id_usuario, u.id_persona }).FirstOrDefault();
            if (owner == null)
                throw new Exception(LngElrerioHelper.MassivePersonMsgRecluiterAccountNotFound);
            mp.UserOwnerUserId = owner.id_usuario;
            mp.UserOwnerPersonId = owner.id_persona;
        }

        /// <summary>
        /// The event (vacancy) named in the row and the recruiter's assignment to it, added when
        /// missing.
        /// </summary>
        private static void SetVacancy(Entities context, int companyId, MassivePersonInfo mp)
        {
            // The event is found by its name (observacion) among the company's vacancies that are
            // not deleted. If several share the name, the first one returned is used.
            var vacancyId = context.Vacante.Where(v => v.id_empresa == companyId && !v.Eliminado && v.observacion == mp.CompanyNameToEvent)
                .Select(v => v.id_vacante).FirstOrDefault();
            // FirstOrDefault yields 0 when nothing matches, and 0 is taken as not found.
            if (vacancyId == 0)
                throw new Exception(string.Format(LngElrerioHelper.MassivePersonMsgEventNotFoundFrmt, mp.CompanyNameToEvent));
            mp.VacancyId = vacancyId;

            // Reuses the owner's recruiter row for this event, so that repeated rows for the same
            // owner and event add no duplicates.
            var recruiter = context.Reclutador.FirstOrDefault(r => r.id_vacante == vacancyId && r.id_persona == mp.UserOwnerPersonId);
            if (recruiter == null)
            {
                recruiter = new Reclutador { id_vacante = vacancyId, id_persona = mp.UserOwnerPersonId, fecha_inicio = DateTime.Now, fecha_meta = MaxDate };
                context.Reclutador.Add(recruiter);
                // Saved here so that id_reclutador holds the stored value when it is read below.
                context.SaveChanges();
            }
            mp.RecruiterId = recruiter.id_reclutador;
        }

        /// <summary>
        /// Schedules the tests of the position's profile in the new process, to answer on line.
        /// </summary>
        private static void PersonProcessTestsSave(Entities context, MassivePersonInfo mp, int companyId)
        {
            foreach (var test in ProcessModel.GetTestsProfile(context, mp.JobPositionId, companyId))
            {
                bool cleaverOp = test.cleaverOp ?? false;
                // Picks the questionnaire whose operator flag matches the test's flag, where null
                // counts as false on both sides. If none matches, the id is 0.
                int questionnaireId = context.Cuestionario.Where(c => c.id_prueba == test.id_prueba && (c.useCleaverOperario ?? false) == cleaverOp)
                    .Select(c => c.id_cuestionario).FirstOrDefault();
                var exam = new Examen_persona
                {
                    id_cuestionario = questionnaireId,
                    fecha_programacion = DateTime.Now,
                    completada = false,
                    activa = true,
                    veces_contestado = 0,
                    interactive = true,
                    calculado = false,
                    contador_ediciones = 0
                };
                context.Examen_persona.Add(exam);
                // Saved before the link is added, so that exam.id_examen_persona is filled.
                context.SaveChanges();
                context.Persona_Proceso_Examen.Add(new Persona_Proceso_Examen
                {
                    id_persona_proceso = (int)mp.PersonProcessId,
                    id_examen_persona = exam.id_examen_persona,
                    fecha_registro = DateTime.Now,
                    bit_retomado = false
                });
                context.SaveChanges();
            }
        }
    }
}
