/*
 * A follow-up question text tied to a Pregunta_Central through a nullable id and an object
 * reference.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Models {
    public class Pregunta_Complementaria
    {
        public int id_pregunta_complementaria { get; set; }
        public Nullable<int> id_pregunta_central { get; set; }
        public string pregunta_complementaria1 { get; set; }
    
        public virtual Pregunta_Central Pregunta_Central { get; set; }
    }
}
