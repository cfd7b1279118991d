/*
 * Entity for an account, holding login and password strings, an active flag and several dates. It
 * links to one Persona and one Empresa by id. It also lists its Usuario_Roles,
 * Sesion_Usuario_Interactive and Codigos_Guids rows. The constructor makes those three collections
 * empty sets, so a new instance can gain related rows before it is saved.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.Entity;
using DORBETRA.Elrerio.GestionInteractive.Controllers;
using DORBETRA.Elrerio.GestionInteractive.CrystalReports;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.Utility;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public class Usuario
    {
        public Usuario()
        {
            this.Usuario_Roles = new HashSet<Usuario_Roles>();
            this.Sesion_Usuario_Interactive = new HashSet<Sesion_Usuario_Interactive>();
            this.Codigos_Guids = new HashSet<Codigos_Guids>();
        }

        public int id_usuario { get; set; }
        public int id_persona { get; set; }
        public int id_empresa { get; set; }
        public string login { get; set; }
        public string password { get; set; }
        public bool bit_activo { get; set; }
        public Nullable<System.DateTime> fecha_actualizacion { get; set; }
        /// <summary>
        /// Nullable bool: null is distinct from false, so checks need == true or
        /// GetValueOrDefault().
        /// </summary>
        public Nullable<bool> todas_empresas { get; set; }
        /// <summary>
        /// id_usuario_autoriza and fecha_autoriza are separate nullable columns; nothing here
        /// forces both to be set together.
        /// </summary>
        public Nullable<int> id_usuario_autoriza { get; set; }
        public Nullable<System.DateTime> fecha_autoriza { get; set; }
        /// <summary>
        /// Null means no expiry is stored; this class does not compare it with the current time or
        /// with bit_activo.
        /// </summary>
        public Nullable<System.DateTime> fecha_expiracion { get; set; }
        public string uid_facebook { get; set; }
    
        public virtual ICollection<Usuario_Roles> Usuario_Roles { get; set; }
        public virtual Empresa Empresa { get; set; }
        public virtual ICollection<Sesion_Usuario_Interactive> Sesion_Usuario_Interactive { get; set; }
        public virtual ICollection<Codigos_Guids> Codigos_Guids { get; set; }
        public virtual Persona Persona { get; set; }
    }
}
