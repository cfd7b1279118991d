/*
 * Represents a model that may belong to a company. It links to its competencies and to
 * professional-summary domain ranges.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public class Modelo
    {
        /// <summary>
        /// Starting with empty sets keeps the collections non-null on a new instance, so items can
        /// be added before it is saved.
        /// </summary>
        public Modelo()
        {
            this.Resumen_Profesional_Rangos_Dominio = new HashSet<Resumen_Profesional_Rangos_Dominio>();
            this.Modelo_Competencias = new HashSet<Modelo_Competencias>();
        }
    
        #region Properties
        public int id_modelo { get; set; }
        public Nullable<int> id_empresa { get; set; }
        public string nombre { get; set; }
        public string descripcion { get; set; }
        public Nullable<System.DateTime> fecha_creacion { get; set; }
        public Nullable<bool> bit_generico { get; set; }
        

        #endregion 
        #region Associations
        public virtual Empresa Empresa { get; set; }
        public virtual ICollection<Resumen_Profesional_Rangos_Dominio> Resumen_Profesional_Rangos_Dominio { get; set; }
        public virtual ICollection<Modelo_Competencias> Modelo_Competencias { get; set; }

        #endregion
    }
}
