/*
 * Links a user to a role by an id pair, with two self-references to other Usuario_Roles rows.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public class Usuario_Roles
    {
        public int id_usuario { get; set; }
        public int id_rol { get; set; }
    
        public virtual Usuario Usuario { get; set; }
        public virtual Usuario_Roles Usuario_Roles1 { get; set; }
        public virtual Usuario_Roles Usuario_Roles2 { get; set; }
    }
}
