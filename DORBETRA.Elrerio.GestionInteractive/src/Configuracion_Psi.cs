namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    using System.Collections.Generic;
    
    public class Configuracion_Psi
    {
        /// <summary>
        /// All three collections start empty rather than null, so a new configuration can be filled
        /// before it is saved.
        /// </summary>
        public Configuracion_Psi()
        {
            this.Nivel_Configuracion_Psi = new HashSet<Nivel_Configuracion_Psi>();
            this.Prueba_Configuracion_Psi = new HashSet<Prueba_Configuracion_Psi>();
            this.Puesto_Configuracion_Psi = new HashSet<Puesto_Configuracion_Psi>();
        }
    
        public int id_configuracion_psi { get; set; }
        public string nombre { get; set; }
        public Nullable<bool> bit_prorrateada { get; set; }
        public Nullable<bool> useCleaverOperario { get; set; }
        public Nullable<System.DateTime> fecha_creacion { get; set; }
        /// <summary>
        /// Unlike fecha_creacion this date is not nullable, so an unset value reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public System.DateTime fecha_desactivacion { get; set; }
        public Nullable<int> id_persona_crea { get; set; }
        public Nullable<int> id_persona_desactiva { get; set; }
    
        public virtual ICollection<Nivel_Configuracion_Psi> Nivel_Configuracion_Psi { get; set; }
        public virtual ICollection<Prueba_Configuracion_Psi> Prueba_Configuracion_Psi { get; set; }
        public virtual ICollection<Puesto_Configuracion_Psi> Puesto_Configuracion_Psi { get; set; }
    }
}
