/*
 * Reads and removes per-user session data for a company, and picks a page option for a user's
 * company. Two data paths are used: the LINQ data context `ElrerioDataContext` for the `Usuario`,
 * `Persona`, `Sesiones`, `Corporativo` and `Paginas_Web` tables, and plain ADO.NET calls to stored
 * procedures through a connection string read from application settings. Each method opens and
 * disposes its own context or connection, so no state is shared between calls and they can run in
 * any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Web.Configuration;
using DORBETRA.Elrerio.Model.LINQExtensions;


namespace DORBETRA.Elrerio.Model
{
    #region Model

    public partial class ModelSecurityManager : ModelBase
    {

      
        #region metodos

        /// <summary>
        /// Only the dictionary keys are used as user ids, and their string values are ignored. A
        /// key whose user belongs to another company yields no row.
        /// </summary>
        public DataTable GetActiveSessionsInfo(Dictionary<int, string> Users, int CompanyID)
        {
            using (ElrerioDataContext wElrerioDB = new ElrerioDataContext())
            {

                // The user-person join is projected to an anonymous row and turned into a
                // `DataTable` by `AsDataTable` before the context is disposed.
                return (from U in wElrerioDB.Usuario
                        join P in wElrerioDB.Persona
                        on U.id_persona equals P.id_persona
                        where Users.Keys.Contains(U.id_usuario) && U.id_empresa == CompanyID
                        select new
                        {
                            id_usuario = U.id_usuario,
                            id_persona = U.id_persona,
                            id_empresa = U.id_empresa,
                            nombre = GetFullName (P.primer_nombre, P.segundo_nombre, P.apellido_paterno, P.apellido_materno)
                        }
                       ).AsDataTable();
            }           
            }

        private string ConnStrDBElrerio
        {
            get
            {
                // The setting is looked up again on every access, and its value is passed directly
                // as the connection string.
                return WebConfigurationManager.AppSettings["CONNECTION_STRING_KEY"];
            }
        }
        /// <summary>
        /// Obtiene las sesiones activas particulas para cada empresa por usuario
        /// </summary>
        /// <param name="companyId">Id de la empresa</param>
        public DataTable GetActiveSessionsNewInteractive(int companyId)
        {
            // Rows below are added by position, so the column order here must match the argument
            // order in `Rows.Add`.
            DataTable dtActiveSessions = new DataTable();
            dtActiveSessions.Columns.Add("id_empresa", Type.GetType("System.Int32"));
            dtActiveSessions.Columns.Add("id_usuario", Type.GetType("System.Int32"));
            dtActiveSessions.Columns.Add("nombre", Type.GetType("System.String"));

            using (SqlConnection spcn = new SqlConnection(ConnStrDBElrerio))
            {
                spcn.Open();

                using (SqlCommand spcmd = new SqlCommand("ElrerioUser.NewInterSesionUserGet", spcn))
                {
                    spcmd.CommandType = CommandType.StoredProcedure;
                    // The company id is the only input, and the procedure decides which sessions
                    // are returned.
                    spcmd.Parameters.AddWithValue("@piIdEmpresa", companyId);

                    using (SqlDataReader spdr = spcmd.ExecuteReader())
                    {
                        while (spdr.Read())
                        {
                            // Columns are looked up by name for each row, and a NULL value in any
                            // of them makes the typed getter throw.
                            dtActiveSessions.Rows.Add(
                                spdr.GetInt32(spdr.GetOrdinal("id_empresa")),
                                spdr.GetInt32(spdr.GetOrdinal("id_usuario")),
                                spdr.GetString(spdr.GetOrdinal("nombre"))
                            );
                        }
                    }
                }
            }

            return dtActiveSessions;
        }
        /// <summary>
        /// Elimina las sesiones ya no utilizadas de la tabla NewInteractiveSessions
        /// </summary>
       public bool DeleteNewInteractiveSessions( int userId)
        {
            using (SqlConnection spcn = new SqlConnection(ConnStrDBElrerio))
            {
                spcn.Open();

                using (SqlCommand spcmd = new SqlCommand("ElrerioUser.NewInterSesionUserDel", spcn))
                {
                    spcmd.CommandType = CommandType.StoredProcedure;
                    spcmd.Parameters.AddWithValue("@piIdUsuario", userId);

                    // This returns true only when the procedure reports at least one affected row.
                    return spcmd.ExecuteNonQuery() > 0;
                }
            }

        }
        public bool DeleteInteractiveSessions(int UserId)
        {
            using (ElrerioDataContext wElrerioDB = new ElrerioDataContext())
            {

                // Sessions are matched on the text form of the id, so user 42 matches `Valor`
                // "42".
                var Sesion = from ses in wElrerioDB.Sesiones
                             where ses.Valor == UserId.ToString()
                             select ses;

                // The count and the `ToList` call each run a separate query. When several rows
                // match, only the first is deleted.
                if (Sesion.Count() > 0)
                {
                    wElrerioDB.Sesiones.DeleteOnSubmit(Sesion.ToList()[0]);
                    wElrerioDB.SubmitChanges();
                    return true;
                }
                else
                    return false;

            }
        }

        public string GetOpcionEmpresa(string pagina, int UserId)
        {
            using (ElrerioDataContext wElrerioDB = new ElrerioDataContext())
            {
                // "H" is the default result, returned when the company has no corporate record or
                // the page option comes back empty.
                var opcion = "H";
               // An unknown user gives 0 here, and more than one matching row makes
               // `SingleOrDefault` throw.
               int empresa = (from u in wElrerioDB.Usuario
                                where u.id_usuario == UserId
                                    select u.id_empresa).SingleOrDefault();

                    int corporativo = (from co in wElrerioDB.Corporativo
                                       where co.id_empresa == empresa
                                       select co.id_corporativo).SingleOrDefault();
                    // A corporate id of 0, whether from `SingleOrDefault` finding nothing or
                    // stored, counts as not corporate.
                    if (corporativo!=0)
                    {

                        // With a corporate company, the first `Paginas_Web` row whose description
                        // equals the page name supplies the option text.
                        opcion = (from pw in wElrerioDB.Paginas_Web
                                             where pw.descripcion == pagina  
                                             select pw.opcion_corporativo).FirstOrDefault().ToString();
                    }
                    else
                    {
                        return opcion;
                    }
                // A null or empty option text falls back to "H".
                return string.IsNullOrEmpty(opcion) ? "H" : opcion;
            }
        }
        


        #endregion
    }

    #endregion

   
}
