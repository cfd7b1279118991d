/*
 * Holds one history row of a person's language, with optional evaluation, score and flags, valid
 * between nullable start and end dates.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    
    public partial class Historia_Idioma_Persona
    {
        public int id_historia_idioma_persona { get; set; }
        public int id_idioma { get; set; }
        public int id_persona { get; set; }
        public Nullable<int> id_evaluacion { get; set; }
        public Nullable<int> puntaje { get; set; }
        /// <summary>
        /// Nullable, so whether puntaje is a percentage may be unknown as well as true or false.
        /// </summary>
        public Nullable<bool> EsPorcentaje { get; set; }
        public Nullable<bool> EsNativo { get; set; }
        public Nullable<System.DateTime> inicio_historico { get; set; }
        public Nullable<System.DateTime> fin_historico { get; set; }
    
        public virtual Idioma_Evaluaciones Idioma_Evaluaciones { get; set; }
        public virtual Idioma_Catalogo Idioma_Catalogo { get; set; }
        public virtual Persona Persona { get; set; }
    }
}
