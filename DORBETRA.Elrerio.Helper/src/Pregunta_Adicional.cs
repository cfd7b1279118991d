/*
 * An extra question text with an optional id_elemento_clave and the matching Elemento_Clave
 * object.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Models {
    public class Pregunta_Adicional
    {
        public int id_pregunta_adicional { get; set; }
        public Nullable<int> id_elemento_clave { get; set; }
        public string pregunta_adicional1 { get; set; }
    
        public virtual Elemento_Clave Elemento_Clave { get; set; }
    }
}
