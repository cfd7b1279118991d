/*
 * Carries the keys needed to copy a person within a process: person, person-process, job,
 * recruiter, both statuses and an event.
 */
namespace DORBETRA.Elrerio.Helper.Classes.ViewModels
{
    /// <summary>
    /// Modelo de vista para copiar personas
    /// </summary>
    public class CopyPersons
    {
        public int PersonaID { get; set; }
        public int PeronProcesoID { get; set; }
        public int PuestoID { get; set; }
        /// <summary>
        /// Nullable, unlike the other keys, so a copy may carry no recruiter.
        /// </summary>
        public int? ReclutadorID { get; set; }
        public int EstatusPersonaID { get; set; }
        public int EstatusProcesoID { get; set; }
        public int EventoID { get; set; }
    }
}
