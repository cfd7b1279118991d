/*
 * Describes a temporary position with its creating company, updating user, code, name, description
 * and text profile fields. The optional id_puesto can link it to a permanent Puesto. A string
 * status and a date are also kept. The constructor only creates an empty Historia_Puesto_Temporal
 * set. The Empresa, Puesto, status and Usuario references start null.
 */
using System;
using System.Collections.Generic;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class Puesto_Temporal
    {
        public Puesto_Temporal()
        {
            this.Historia_Puesto_Temporal = new HashSet<Historia_Puesto_Temporal>();
        }
    
        public int id_puesto_temporal { get; set; }
        public int id_empresa_crea { get; set; }
        public int id_usuario_actualiza { get; set; }
        public string codigo { get; set; }
        public string nombre { get; set; }
        public string descripcion { get; set; }
        /// <summary>
        /// id_puesto and id_elemento_ua are nullable, so a record can exist without them.
        /// id_nivel_organizacional is a plain int and reads 0 until set.
        /// </summary>
        public Nullable<int> id_puesto { get; set; }
        public Nullable<int> id_elemento_ua { get; set; }
        public int id_nivel_organizacional { get; set; }
        public string perfilPSI { get; set; }
        public string perfilCOMP { get; set; }
        public string perfilQuest { get; set; }
        public string estatus { get; set; }
        /// <summary>
        /// fecha is not nullable, so a new instance holds DateTime.MinValue until it is assigned.
        /// </summary>
        public System.DateTime fecha { get; set; }
    
        public virtual Empresa Empresa { get; set; }
        public virtual ICollection<Historia_Puesto_Temporal> Historia_Puesto_Temporal { get; set; }
        public virtual Puesto Puesto { get; set; }
        public virtual Puesto_Temporal_Estatus Puesto_Temporal_Estatus { get; set; }
        public virtual Usuario Usuario { get; set; }
    }
}
