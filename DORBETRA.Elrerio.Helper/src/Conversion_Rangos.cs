/*
 * Names a range conversion that can be tied to a test and to up to two psychometric variables, and
 * owns its detail rows.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Conversion_Rangos
    {
        /// <summary>
        /// The detail collection starts empty, so rows can be added right away.
        /// </summary>
        public Conversion_Rangos()
        {
            this.Conversion_Rangos_Detalle = new HashSet<Conversion_Rangos_Detalle>();
        }
    
        public int id_conversion_rangos { get; set; }
        public string nombre { get; set; }
        public Nullable<int> id_prueba { get; set; }
        public Nullable<int> id_var_psicometrica { get; set; }
        public Nullable<int> id_var_psicometrica2 { get; set; }
    
        public virtual ICollection<Conversion_Rangos_Detalle> Conversion_Rangos_Detalle { get; set; }
    }
}
