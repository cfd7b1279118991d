/*
 * Links a page section to a role, with an active flag.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    public class Secciones_Rol
    {
        public int id_seccion { get; set; }
        public int id_rol { get; set; }
        public bool bit_activo { get; set; }
    }
}
