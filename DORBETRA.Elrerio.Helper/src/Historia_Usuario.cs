/*
 * Snapshot of a user's password string and account status id between required bounds, tied to
 * Usuario by id_usuario.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Historia_Usuario
    {
        public int id_historia_usuario { get; set; }
        public int id_usuario { get; set; }
        public string password { get; set; }
        public System.DateTime inicio_historico { get; set; }
        public System.DateTime fin_historico { get; set; }
        public int id_estatus_cuenta { get; set; }
    
        public virtual Usuario Usuario { get; set; }
    }
}
