/*
 * A user role with Spanish and English descriptions, a code, active and display flags, its company
 * and its default page. Role checks compare codigo with RolEnum names, so changing a code changes
 * which checks the role passes.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    public class Rol
    {
        public int id_rol { get; set; }
        public string descripcion { get; set; }
        public bool bit_activo { get; set; }
        public Nullable<System.DateTime> fecha_actualizacion { get; set; }
        public string description_eng { get; set; }
        public int Id_Pagina_Default { get; set; }
        public string codigo { get; set; }
        public bool bit_mostrar { get; set; }
        public int id_empresa { get; set; }
    }
}
