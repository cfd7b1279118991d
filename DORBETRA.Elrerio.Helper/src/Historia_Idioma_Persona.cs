/*
 * Snapshot of a person's language entry, linking Idioma_Catalogo, Idioma_Evaluaciones and Persona,
 * with an optional score and two optional flags.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Historia_Idioma_Persona
    {
        public int id_historia_idioma_persona { get; set; }
        public int id_idioma { get; set; }
        public int id_persona { get; set; }
        public Nullable<int> id_evaluacion { get; set; }
        /// <summary>
        /// puntaje, EsPorcentaje and EsNativo are stored side by side, and nothing here converts or
        /// checks the score.
        /// </summary>
        public Nullable<int> puntaje { get; set; }
        public Nullable<bool> EsPorcentaje { get; set; }
        public Nullable<bool> EsNativo { get; set; }
        /// <summary>
        /// Unlike most other snapshot records here, both bounds are nullable and may be missing.
        /// </summary>
        public Nullable<System.DateTime> inicio_historico { get; set; }
        public Nullable<System.DateTime> fin_historico { get; set; }
    
        public virtual Idioma_Catalogo Idioma_Catalogo { get; set; }
        public virtual Idioma_Evaluaciones Idioma_Evaluaciones { get; set; }
        public virtual Persona Persona { get; set; }
    }
}
