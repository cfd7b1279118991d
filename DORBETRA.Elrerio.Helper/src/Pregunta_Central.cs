/*
 * A central question with long and short wording, an active flag, an optional Elemento_Clave link
 * and a collection of Pregunta_Complementaria items. Each Pregunta_Complementaria also has its own
 * Pregunta_Central reference, but neither class sets the other side.
 */
using System;
using System.Collections.Generic;

namespace DORBETRA.Elrerio.Helper.Models {
    public class Pregunta_Central {
        public Pregunta_Central() {
            // Starts the collection empty instead of null, so items can be added right after
            // construction.
            this.Pregunta_Complementaria = new HashSet<Pregunta_Complementaria>();
        }
    
        public int id_pregunta_central { get; set; }
        public Nullable<int> id_elemento_clave { get; set; }
        public string pregunta_larga { get; set; }
        public string pregunta_corta { get; set; }
        public bool bit_activo { get; set; }
    
        public virtual Elemento_Clave Elemento_Clave { get; set; }
        public virtual ICollection<Pregunta_Complementaria> Pregunta_Complementaria { get; set; }
    }
}
