/*
 * Links a plaza to a persona by their integer ids, with an active flag, optional start and end
 * dates, and the related Persona object.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Models {
    public class Plaza_Persona {
        public int id_plaza { get; set; }
        public int id_persona { get; set; }
        public bool bit_activo { get; set; }
        public Nullable<System.DateTime> fecha_inicio { get; set; }
        public Nullable<System.DateTime> fecha_fin { get; set; }
        
        public virtual Persona Persona { get; set; }
    }
}
