/*
 * Links an Entrevistador, a Persona and a Vacante by id and by object reference for a span set by
 * two required DateTime bounds.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Historia_Entrevistador
    {
        public int id_historia_entrevistador { get; set; }
        public int id_entrevistador { get; set; }
        public int id_persona { get; set; }
        public int id_vacante { get; set; }
        /// <summary>
        /// Neither bound is nullable, so both must be set to be meaningful; each defaults to
        /// DateTime.MinValue otherwise.
        /// </summary>
        public System.DateTime inicio_historico { get; set; }
        public System.DateTime fin_historico { get; set; }
    
        public virtual Entrevistador Entrevistador { get; set; }
        public virtual Vacante Vacante { get; set; }
        public virtual Persona Persona { get; set; }
    }
}
