/*
 * Newsletter subscription by email, with an optional active flag, a last update time and an
 * optional company link.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Usuario_NewsLetter
    {
        public int id_usuarios_newsletter { get; set; }
        public string email { get; set; }
        public Nullable<bool> bit_activo { get; set; }
        public Nullable<System.DateTime> ultima_actualizacion { get; set; }
        public Nullable<int> id_empresa { get; set; }
    
        public virtual Empresa Empresa { get; set; }
    }
}
