/*
 * An area of the professional summary: its id, name, active flag and registration date.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    public class Resumen_Profesional_Areas
    {
        public int id_area { get; set; }
        public string nombre { get; set; }
        public bool bit_activo { get; set; }
        public System.DateTime fecha_registro { get; set; }
    }
}
