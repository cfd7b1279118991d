/*
 * Describes a psychometric configuration with its name, prorating and Cleaver flags, and creation
 * and deactivation data. It links to level, test and job-position rows.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Configuracion_Psi
    {
        /// <summary>
        /// The three link collections start empty, not null, when an instance is built.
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
        /// Unlike the nullable creation date, fecha_desactivacion is a non-nullable DateTime, so an
        /// unset value is DateTime.MinValue rather than null.
        /// </summary>
        public System.DateTime fecha_desactivacion { get; set; }
        public Nullable<int> id_persona_crea { get; set; }
        public Nullable<int> id_persona_desactiva { get; set; }
    
        public virtual ICollection<Nivel_Configuracion_Psi> Nivel_Configuracion_Psi { get; set; }
        public virtual ICollection<Prueba_Configuracion_Psi> Prueba_Configuracion_Psi { get; set; }
        public virtual ICollection<Puesto_Configuracion_Psi> Puesto_Configuracion_Psi { get; set; }
    }
}
