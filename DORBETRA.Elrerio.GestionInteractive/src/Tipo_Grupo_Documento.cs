/*
 * Entity with an int key, codigo, descripcion and an active flag, plus collections of the
 * Documento_Vinculado and Reporte_Compartido rows linked to it.
 */
using System.Collections.Generic;
using System.Web;
using System.Data.Entity;
using DORBETRA.Elrerio.GestionInteractive.Controllers;
using DORBETRA.Elrerio.GestionInteractive.CrystalReports;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.Utility;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public class Tipo_Grupo_Documento
    {
        /// <summary>
        /// Both collections start as empty HashSets, so enumeration or Add on a new instance needs
        /// no null check.
        /// </summary>
        public Tipo_Grupo_Documento()
        {
            this.Documento_Vinculado = new HashSet<Documento_Vinculado>();
            this.Reporte_Compartido = new HashSet<Reporte_Compartido>();
        }

        public int id_tipo_grupo { get; set; }
        public string codigo { get; set; }
        public string descripcion { get; set; }
        /// <summary>
        /// Only a stored flag; nothing in this class filters rows by it.
        /// </summary>
        public bool bit_activo { get; set; }
    
        public virtual ICollection<Documento_Vinculado> Documento_Vinculado { get; set; }
        public virtual ICollection<Reporte_Compartido> Reporte_Compartido { get; set; }
    }
}
