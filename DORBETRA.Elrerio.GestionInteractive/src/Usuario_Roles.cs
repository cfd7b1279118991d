/*
 * Links one id_usuario to one id_rol, with navigation to the Usuario and to two further
 * Usuario_Roles instances.
 */
using System.Web;
using System.Data.Entity;
using DORBETRA.Elrerio.GestionInteractive.Controllers;
using DORBETRA.Elrerio.GestionInteractive.CrystalReports;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.Utility;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public class Usuario_Roles
    {
        public int id_usuario { get; set; }
        public int id_rol { get; set; }
    
        public virtual Usuario Usuario { get; set; }
        /// <summary>
        /// Both point to this same type; the class assigns neither, so they stay null until set or
        /// loaded.
        /// </summary>
        public virtual Usuario_Roles Usuario_Roles1 { get; set; }
        public virtual Usuario_Roles Usuario_Roles2 { get; set; }
    }
}
