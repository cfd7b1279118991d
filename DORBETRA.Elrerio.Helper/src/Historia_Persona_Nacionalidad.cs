/*
 * Minimal snapshot linking a person id to a nationality id. Every field except the key is
 * nullable, and there are no object references.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Historia_Persona_Nacionalidad
    {
        public int id_historia_persona_nacionalidad { get; set; }
        public Nullable<int> id_persona { get; set; }
        public Nullable<int> id_nacionalidad { get; set; }
        public Nullable<System.DateTime> inicio_historico { get; set; }
        public Nullable<System.DateTime> fin_historico { get; set; }
    }
}
