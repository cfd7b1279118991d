/*
 * Maps each person id, as text, to a display name. It covers the company's active users with no
 * role row of id 4, and reads name parts through Decrypt in memory.
 */
using System.Collections.Generic;
using System.Linq;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelEvents : ModelBase
    {
        /// <summary>
        /// The company's active users that are not candidates (role 4), by person id, with the
        /// full name built as in GetAssociatedPeopleByVacancyID.
        /// </summary>
        public Dictionary<string, string> GetPeopleForAssociating(int companyID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // A user holding role 4 among several roles is still left out.
                var people = (from u in context.Usuario
                              join per in context.Persona on u.id_persona equals per.id_persona
                              where u.id_empresa == companyID && u.bit_activo && !context.Usuario_Roles.Any(r => r.id_usuario == u.id_usuario && r.id_rol == 4)
                              select new { per.id_persona, per.primer_nombre, per.segundo_nombre, per.apellido_paterno, per.apellido_materno }).ToList();
                Dictionary<string, string> result = new Dictionary<string, string>();
                // The indexer overwrites, so a person with two accounts yields one entry.
                // Empty-check on the stored values: with middle and maternal names empty, the name
                // is Decrypt(first) + " " + Decrypt(paternal).
                foreach (var per in people)
                    result[per.id_persona.ToString()] = Decrypt(per.primer_nombre) + (per.segundo_nombre == null || per.segundo_nombre.Length == 0 ? string.Empty : " " + Decrypt(per.segundo_nombre)) + " " + Decrypt(per.apellido_paterno) + (per.apellido_materno == null || per.apellido_materno.Length == 0 ? string.Empty : " " + Decrypt(per.apellido_materno));
                return result;
            }
        }
    }
}
