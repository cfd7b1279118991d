/*
 * Pairs a long id_persona_proceso with an optional id_persona.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Models {
    public class Procesos_GetPersonProcessFilter_SP_Result
    {
        public long id_persona_proceso { get; set; }
        public Nullable<int> id_persona { get; set; }
    }
}
