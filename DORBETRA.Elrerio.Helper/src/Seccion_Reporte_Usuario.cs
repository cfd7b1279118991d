/*
 * Links a user to a report section, with an optional date.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    public class Seccion_Reporte_Usuario
    {
        public int id_usuario { get; set; }
        public int id_seccion_reporte { get; set; }
        public Nullable<System.DateTime> fecha { get; set; }
    }
}
