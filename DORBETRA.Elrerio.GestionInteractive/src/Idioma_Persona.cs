/*
 * Links one person to one language by their two integer ids, with an optional evaluation, score
 * and flags, and references to the matching objects.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    
    public class Idioma_Persona
    {
        public int id_idioma { get; set; }
        public int id_persona { get; set; }
        public Nullable<int> id_evaluacion { get; set; }
        public Nullable<int> puntaje { get; set; }
        /// <summary>
        /// A null here leaves open whether the score is a percentage.
        /// </summary>
        public Nullable<bool> EsPorcentaje { get; set; }
        public Nullable<bool> EsNativo { get; set; }
    
        public virtual Idioma_Evaluaciones Idioma_Evaluaciones { get; set; }
        public virtual Idioma_Catalogo Idioma_Catalogo { get; set; }
        public virtual Persona Persona { get; set; }
    }
}
