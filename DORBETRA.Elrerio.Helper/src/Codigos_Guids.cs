namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Data row storing a codigo_guid string for a user, with its registration time, an active flag
    /// and the related Usuario row.
    /// </summary>
    public class Codigos_Guids
    {
        public int id_guid { get; set; }
        public int id_usuario { get; set; }
        public string codigo_guid { get; set; }
        public System.DateTime fecha_registro { get; set; }
        public bool bit_activo { get; set; }
        public virtual Usuario Usuario { get; set; }
    }
}
