/*
 * Document group type catalog with a code, a description and a required active flag.
 * Documento_Vinculado and Reporte_Compartido rows refer to it, and both collections start empty.
 */
using System.Collections.Generic;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Tipo_Grupo_Documento
    {
        public Tipo_Grupo_Documento()
        {
            this.Documento_Vinculado = new HashSet<Documento_Vinculado>();
            this.Reporte_Compartido = new HashSet<Reporte_Compartido>();
        }
    
        public int id_tipo_grupo { get; set; }
        public string codigo { get; set; }
        public string descripcion { get; set; }
        /// <summary>
        /// bit_activo is a plain bool, so it is false on a new instance until set.
        /// </summary>
        public bool bit_activo { get; set; }
    
        public virtual ICollection<Documento_Vinculado> Documento_Vinculado { get; set; }
        public virtual ICollection<Reporte_Compartido> Reporte_Compartido { get; set; }
    }
}
