/*
 * A person's current language entry, keyed by id_idioma and id_persona together with no id of its
 * own, with the same value fields as Historia_Idioma_Persona but no history bounds.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Idioma_Persona
    {
        public int id_idioma { get; set; }
        public int id_persona { get; set; }
        public Nullable<int> id_evaluacion { get; set; }
        public Nullable<int> puntaje { get; set; }
        public Nullable<bool> EsPorcentaje { get; set; }
        public Nullable<bool> EsNativo { get; set; }
    
        public virtual Idioma_Catalogo Idioma_Catalogo { get; set; }
        public virtual Idioma_Evaluaciones Idioma_Evaluaciones { get; set; }
        public virtual Persona Persona { get; set; }
    }
}
