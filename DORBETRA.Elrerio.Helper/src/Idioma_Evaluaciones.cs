/*
 * Language evaluation entry with a description and an optional language id, plus collections of
 * current and snapshot person-language records that the constructor starts empty.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Idioma_Evaluaciones
    {
        public Idioma_Evaluaciones()
        {
            this.Idioma_Persona = new HashSet<Idioma_Persona>();
            this.Historia_Idioma_Persona = new HashSet<Historia_Idioma_Persona>();
        }
    
        public int id_evaluacion { get; set; }
        public string descripcion { get; set; }
        /// <summary>
        /// id_idioma is nullable and has no Idioma_Catalogo reference in this class.
        /// </summary>
        public Nullable<int> id_idioma { get; set; }
    
        public virtual ICollection<Idioma_Persona> Idioma_Persona { get; set; }
        public virtual ICollection<Historia_Idioma_Persona> Historia_Idioma_Persona { get; set; }
    }
}
