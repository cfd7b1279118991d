namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    
    public class Codigos_Guids
    {
        public int id_guid { get; set; }
        public int id_usuario { get; set; }
        public string codigo_guid { get; set; }
        public System.DateTime fecha_registro { get; set; }
        /// <summary>
        /// This is a plain bool, so a code is always either active or inactive, with no unset
        /// state.
        /// </summary>
        public bool bit_activo { get; set; }
    
        public virtual Usuario Usuario { get; set; }
    }
}
