/*
 * Builds the users administration list. The database join of users, people and roles applies the
 * company, role and flag filters. The name, identifier and mail fields then pass through Decrypt
 * in memory, and the text filters run on those values, so they can only apply after ToList. The
 * row count and the page both call FilteredUsers, so they share the same filters and order.
 * VerifyIsProcessAssociated is a separate check against vacancies and recruiters.
 */
using System;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// The users administration list: the company's users filtered by name parts, identifier,
    /// mail (contained, any case; empty matches all), role (0 any) and the authorizer and human
    /// resources flags (false does not filter).
    /// </summary>
    public partial class ModelEnterpriseDesign : ModelBase
    {
        /// <summary>
        /// Counts rows, not distinct users: with userType 0, a user holding two roles counts twice.
        /// </summary>
        public int GetFilteredUsersRowCount(int companyID, string firstName, string middleName, string firstLastName, string secondLastName,
                                            string personalIdentifier, string email, int userType, bool isAuthorizer, bool isHumanResources)
        {
            // The whole filtered list is built and then counted in memory.
            return FilteredUsers(companyID, firstName, middleName, firstLastName, secondLastName, personalIdentifier, email, userType, isAuthorizer, isHumanResources).Count();
        }

        /// <summary>
        /// One page (1 first) of the filtered users, by name.
        /// </summary>
        public DataTable GetFilteredUsersByPage(int companyID, string firstName, string middleName, string firstLastName, string secondLastName,
                                                string personalIdentifier, string email, int userType, bool isAuthorizer, bool isHumanResources,
                                                int currentPage, int pageSize)
        {
            // Paging runs in memory on the full sorted list, and a page below 1 is read as 1. For
            // example, page 3 with size 20 skips 40 rows and returns rows 41 to 60.
            return FilteredUsers(companyID, firstName, middleName, firstLastName, secondLastName, personalIdentifier, email, userType, isAuthorizer, isHumanResources)
                   .Skip((Math.Max(currentPage, 1) - 1) * pageSize).Take(pageSize).AsDataTable();
        }

        /// <summary>
        /// Returns a materialized List sorted by apellido_paterno, then primer_nombre, so nothing
        /// reads from the context after it is disposed.
        /// </summary>
        private System.Collections.Generic.List<UserRow> FilteredUsers(int companyID, string firstName, string middleName, string firstLastName, string secondLastName,
                                                                       string personalIdentifier, string email, int userType, bool isAuthorizer, bool isHumanResources)
        {
            using (var context = new ElrerioDataContext())
            {
                // isAuthorizer keeps only rows where bit_autoriza compares equal to true, and
                // isHumanResources requires bit_RH; a false flag filters nothing. A role of 0
                // matches every role.
                var users = (from U in context.Usuario
                             join P in context.Persona on U.id_persona equals P.id_persona
                             join UR in context.Usuario_Roles on U.id_usuario equals UR.id_usuario
                             join R in context.Rol on UR.id_rol equals R.id_rol
                             where U.id_empresa == companyID && (userType == 0 || R.id_rol == userType)
                                   && (!isAuthorizer || P.bit_autoriza == true) && (!isHumanResources || P.bit_RH)
                             select new { U.id_usuario, U.id_persona, U.login, U.bit_activo, R.id_rol, R.codigo, R.descripcion, P.primer_nombre, P.segundo_nombre, P.apellido_paterno, P.apellido_materno, P.identificador_personal, P.correo_electronico })
                            .ToList()
                            .Select(u => new UserRow
                            {
                                id_usuario = u.id_usuario,
                                id_persona = u.id_persona,
                                login = u.login,
                                bit_activo = u.bit_activo,
                                id_rol = u.id_rol,
                                codigo_rol = u.codigo,
                                rol = u.descripcion,
                                primer_nombre = Decrypt(u.primer_nombre),
                                segundo_nombre = Decrypt(u.segundo_nombre),
                                apellido_paterno = Decrypt(u.apellido_paterno),
                                apellido_materno = Decrypt(u.apellido_materno),
                                identificador_personal = Decrypt(u.identificador_personal),
                                correo_electronico = Decrypt(u.correo_electronico)
                            });
                // A null or empty filter matches everything, and a null value is treated as empty.
                // Otherwise the filter must occur anywhere in the value, ignoring case: "ana"
                // matches "Mariana".
                Func<string, string, bool> matches = (value, filter) => string.IsNullOrEmpty(filter) || (value ?? string.Empty).IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0;
                // Sorting comes after Decrypt, so the order follows the Decrypt values and not the
                // stored ones.
                return users.Where(u => matches(u.primer_nombre, firstName) && matches(u.segundo_nombre, middleName) && matches(u.apellido_paterno, firstLastName)
                                        && matches(u.apellido_materno, secondLastName) && matches(u.identificador_personal, personalIdentifier) && matches(u.correo_electronico, email))
                            .OrderBy(u => u.apellido_paterno).ThenBy(u => u.primer_nombre).ToList();
            }
        }

        /// <summary>
        /// Whether the person takes part in the company's processes: responsible of a vacancy or
        /// one of its recruiters.
        /// </summary>
        public bool VerifyIsProcessAssociated(int personID)
        {
            using (var context = new ElrerioDataContext())
            {
                // True when any vacancy has this person as id_responsable or any Reclutador row
                // holds the person; the vacancy is checked first.
                return context.Vacante.Any(v => v.id_responsable == personID) || context.Reclutador.Any(r => r.id_persona == personID);
            }
        }

        /// <summary>
        /// A named type, so FilteredUsers can return its rows to both public methods.
        /// </summary>
        private class UserRow
        {
            public int id_usuario { get; set; }
            public int id_persona { get; set; }
            public string login { get; set; }
            public bool bit_activo { get; set; }
            public int id_rol { get; set; }
            /// <summary>
            /// codigo_rol holds Rol.codigo, while rol holds Rol.descripcion.
            /// </summary>
            public string codigo_rol { get; set; }
            public string rol { get; set; }
            public string primer_nombre { get; set; }
            public string segundo_nombre { get; set; }
            public string apellido_paterno { get; set; }
            public string apellido_materno { get; set; }
            public string identificador_personal { get; set; }
            public string correo_electronico { get; set; }
        }
    }
}
