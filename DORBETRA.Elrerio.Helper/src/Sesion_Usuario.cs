/*
 * Holds one user's first and latest login times, plus an exit time that stays null until it is
 * set.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Sesion_Usuario
    {
        public int id_usuario { get; set; }
        public System.DateTime fecha_primer_ingreso { get; set; }
        public System.DateTime fecha_ultimo_ingreso { get; set; }
        public Nullable<System.DateTime> fecha_sale { get; set; }
    
        public virtual Usuario Usuario { get; set; }
    }
}
