/*
 * Links one Prueba to one Configuracion_Psi through their int keys, with an optional decimal peso.
 */
using System;
using DORBETRA.Elrerio.Utility.Enums;


namespace DORBETRA.Elrerio.Helper.Models
{
    using System;

    public class Prueba_Configuracion_Psi
    {
        public int id_configuracion_psi { get; set; }
        public int id_prueba { get; set; }
        /// <summary>
        /// Null means no peso; arithmetic on null yields null.
        /// </summary>
        public Nullable<decimal> peso { get; set; }

        public virtual Configuracion_Psi Configuracion_Psi { get; set; }
        public virtual Prueba Prueba { get; set; }
    }
}
