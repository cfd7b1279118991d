/*
 * Data class linking id_puesto to id_perfil with nullable active flag and creation date, and no
 * navigation properties.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Perfil_Puesto
    {
        public int id_puesto { get; set; }
        public int id_perfil { get; set; }
        public Nullable<bool> bit_activo { get; set; }
        public Nullable<System.DateTime> fecha_creacion { get; set; }
    }
}
