/*
 * Named group with an integer key and an owning id_empresa, plus optional audit fields for who
 * created or modified it and when. It also keeps three collections of related records.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Grupo_Puestos
    {
        /// <summary>
        /// Filling every collection here means a new, unloaded instance can be added to or
        /// enumerated without first checking for null.
        /// </summary>
        public Grupo_Puestos()
        {
            this.Historia_Puesto = new HashSet<Historia_Puesto>();
            this.Puesto = new HashSet<Puesto>();
            // Puesto and Puesto1 are separate sets of the same element type, and nothing here
            // shows how their members differ.
            this.Puesto1 = new HashSet<Puesto>();
        }
    
        public int id_grupo_puesto { get; set; }
        public int id_empresa { get; set; }
        public string nombre { get; set; }
        public Nullable<int> id_persona_crea { get; set; }
        public Nullable<System.DateTime> fecha_creacion { get; set; }
        public Nullable<int> id_persona_modifica { get; set; }
        public Nullable<System.DateTime> fecha_modificacion { get; set; }
        /// <summary>
        /// Being nullable, bit_activo has three states: true, false and unset.
        /// </summary>
        public Nullable<bool> bit_activo { get; set; }
    
        public virtual ICollection<Historia_Puesto> Historia_Puesto { get; set; }
        public virtual ICollection<Puesto> Puesto { get; set; }
        public virtual ICollection<Puesto> Puesto1 { get; set; }
    }
}
