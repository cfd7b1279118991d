/*
 * Data class for a Perfil row: creator, creation date, classic flag and name, optional parent id,
 * and active and default flags. It also has five virtual collections of rows tied to the profile.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Perfil
    {
        /// <summary>
        /// All five collections start empty rather than null.
        /// </summary>
        public Perfil()
        {
            this.Historia_Puesto = new HashSet<Historia_Puesto>();
            this.Detalle_Competencias = new HashSet<Detalle_Competencias>();
            this.Detalle_Psicometria = new HashSet<Detalle_Psicometria>();
            this.Puesto = new HashSet<Puesto>();
            this.Detalle_Cuestionario = new HashSet<Detalle_Cuestionario>();
        }
    
        public int id_perfil { get; set; }
        public int id_persona_crea { get; set; }
        public System.DateTime fecha_creacion { get; set; }
        public Nullable<bool> bit_Clasico { get; set; }
        public string nombre_clasico { get; set; }
        /// <summary>
        /// Nullable, so a profile may have no parent.
        /// </summary>
        public Nullable<int> id_perfil_padre { get; set; }
        public Nullable<bool> bit_activo { get; set; }
        public Nullable<bool> isDefault { get; set; }
    
        public virtual ICollection<Historia_Puesto> Historia_Puesto { get; set; }
        public virtual ICollection<Detalle_Competencias> Detalle_Competencias { get; set; }
        public virtual ICollection<Detalle_Psicometria> Detalle_Psicometria { get; set; }
        public virtual ICollection<Puesto> Puesto { get; set; }
        public virtual ICollection<Detalle_Cuestionario> Detalle_Cuestionario { get; set; }
    }
}
