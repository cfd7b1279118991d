using System.Linq;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// The user's recruiter/responsible roles over all vacancies and a one-status change of a process.
    /// </summary>
    public partial class ModelTracking : ModelBase
    {
        /// <summary>
        /// The user's recruiter id in any vacancy, 0 when the user recruits for none.
        /// </summary>
        public int IsRecruiterAuthorized(int userID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return (from u in context.Usuario
                        join r in context.Reclutador on u.id_persona equals r.id_persona
                        where u.id_usuario == userID
                        select r.id_reclutador).FirstOrDefault();
            }
        }

        /// <summary>
        /// The user's person id when the user is the general responsible of any vacancy, else null.
        /// </summary>
        public int? IsResponsibleAuthorized(int userID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return (from u in context.Usuario
                        join v in context.Vacante on u.id_persona equals v.id_responsable
                        where u.id_usuario == userID
                        select (int?)u.id_persona).FirstOrDefault();
            }
        }

        /// <summary>
        /// Sets the process status (isProcessStatus) or the person status of the process to statusID, keeping
        /// the other status and the dictamen.
        /// </summary>
        public void StatusSave(int statusID, int? recruiterID, int personProcessID, bool isProcessStatus, int userID)
        {
            Persona_Proceso pp;
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                pp = context.Persona_Proceso.Single(p => p.id_persona_proceso == personProcessID);
            }
            StatusSave(isProcessStatus ? pp.id_estatus_persona : statusID, isProcessStatus ? statusID : pp.id_estatus_proceso,
                personProcessID, recruiterID, userID, pp.Dictamen);
        }
    }
}
