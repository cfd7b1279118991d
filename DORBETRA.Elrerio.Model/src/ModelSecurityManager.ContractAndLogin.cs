/*
 * Reads a company's contract and its active users' names, picks a login error message from an XML
 * stream, and chooses the start page for an interactive user. The contract and user queries build
 * anonymous rows, pass stored values through Decrypt or GetFullName, and return them as a
 * DataTable. The start-page method decrypts a company parameter value and parses it as a boolean
 * to choose between two page routes. Each database method opens and disposes its own data context,
 * so the methods share no state and need no call order.
 */
namespace DORBETRA.Elrerio.Model {
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using DORBETRA.Elrerio.Model.LINQExtensions;
    using System.Xml.Linq;
    using System.IO;
    using System.Linq;
    
    /// <summary>
    /// ModelSecurityManager usado.
    /// </summary>
    public partial class ModelSecurityManager : ModelBase {
        /// <summary>
        /// Get contract info
        /// </summary>
        /// <param name="companyID"></param>
        /// <returns></returns>
        public DataTable GetContractInfo(int companyID) {
            // The DataTable is built inside the using block, so the data context is still open
            // while the query runs.
            using (ElrerioDataContext dataContext = new ElrerioDataContext()) {
                // Yields one row per contract whose id_empresa matches; a company with no
                // contracts gives a table with no rows.
                var contractsInfo = from CON in dataContext.Contratos
                                    where CON.id_empresa == companyID
                                    select new {
                                        // The registration, start, expiry and temporary expiry
                                        // dates and bit_activo are stored encrypted and come back
                                        // through Decrypt. The two counts are turned to text and
                                        // parsed back to int, so each must hold a whole number
                                        // within Int32 range.
                                        CON.id_contrato,
                                        CON.id_tipo_licencia,
                                        CON.id_empresa,
                                        CON.nombre_vendedor,
                                        CON.email_vendedor,
                                        CON.telefono_vendedor,
                                        CON.primer_nombre_contacto,
                                        CON.segundo_nombre_contacto,
                                        CON.apellido_paterno_contacto,
                                        CON.apellido_materno_contacto,
                                        CON.email_contacto,
                                        CON.telefono_contacto,
                                        fecha_registro = Decrypt(CON.fecha_registro),
                                        fecha_inicio = Decrypt(CON.fecha_inicio),
                                        fecha_vencimiento = Decrypt(CON.fecha_vencimiento),
                                        fecha_vencimiento_temporal = Decrypt(CON.fecha_vencimiento_temporal),
                                        no_evaluaciones_contratadas = int.Parse(CON.no_evaluaciones_contratadas.ToString()),
                                        no_evaluaciones_disponibles = int.Parse(CON.no_evaluaciones_disponibles.ToString()),
                                        bit_activo = Decrypt(CON.bit_activo),
                                        CON.bit_cancelado
                                    };
                return contractsInfo.AsDataTable();
            }
        }
        
        /// <summary>
        /// ModelSecurityManager usado recupera Nombre completo de Usuarios
        /// </summary>
        public DataTable GetActiveUsersNames(int companyID) {
            using (ElrerioDataContext dataContext = new ElrerioDataContext()) {
                // The join with Persona supplies the company filter and the four name parts; only
                // users with bit_activo set to true are kept.
                var usersData = from USR in dataContext.Usuario
                                join PER in dataContext.Persona on USR.id_persona equals PER.id_persona
                                where PER.id_empresa == companyID && USR.bit_activo == true
                                select new {
                                    // GetFullName builds the single nombre column from the first,
                                    // second, paternal and maternal name parts.
                                    nombre =
                                        GetFullName(
                                        PER.primer_nombre,
                                        PER.segundo_nombre,
                                        PER.apellido_paterno,
                                        PER.apellido_materno)
                                };
                return usersData.AsDataTable();
            }
        }
        
        /// <summary>
        /// Manda mensaje de bloqueo o Expiracion de licencia
        /// </summary>
        /// <param name="IsInteractive"></param>
        /// <param name="xml"></param>
        /// <returns></returns>
        public string ErrorLoginMessage(Boolean IsInteractive, StreamReader xml) {
            String mensaje = string.Empty;
            // XDocument.Load reads the whole stream, so the caller supplies a reader positioned at
            // the XML.
            var ProgramParameters = XDocument.Load(xml);
            // bool.ToString gives "True" or "False", so lowering it matches IsInteractive text of
            // "true" or "false". Each InvalidUser must have IsInteractive and Mensaje children,
            // otherwise Value on the missing element throws.
            var messages = from InvalidUser in ProgramParameters.Descendants("InvalidUser")
                           where InvalidUser.Element("IsInteractive").Value == IsInteractive.ToString().ToLower()
                           select new {
                               MensajeError = InvalidUser.Element("Mensaje").Value
                           };
            
            // With several matches the last one wins; with none the empty string from the start is
            // returned.
            foreach (var errorMessage in messages)
                mensaje = errorMessage.MensajeError;
            
            return mensaje;
        }

        /// <summary>
        /// Obtiene la pagina default del usuario interactivo
        /// </summary>
        /// <param name="UserID">ID del usuario que esta loggeado</param>
        /// <returns>pagina por default</returns>
        public String GetDefaultPageForInteractive(int UserID) {
            string avisoActivo;
            string pageDefault;
            string pagDefaultInteractive;
            int AvisoPrivacidad;
            int id_empresa;
            
            using (ElrerioDataContext dataContext = new ElrerioDataContext()) {
                // The parameter is found by its stored name; FirstOrDefault gives 0 when no row
                // matches, and the later lookup then searches for id 0.
                AvisoPrivacidad =
                    (from PE in dataContext.Parametros_Empresa
                     where PE.nombre_parametro == "W/V2FcGDD+fNTCg5a23i+rTwzAnfV+FXnOIcvCPQuX8="
                     select PE.id_parametro).FirstOrDefault();

                //Obtenemos el Id de la Empresa del Usuario
                id_empresa =
                    (from U in dataContext.Usuario
                     where U.id_usuario == UserID
                     select U.id_empresa
                    ).FirstOrDefault();

                // Takes the company's decrypted value for that parameter. With no matching row
                // this is null, and bool.Parse below then throws.
                avisoActivo =
                    (from EPE in dataContext.Empresa_Parametros_Empresa
                     where EPE.id_empresa == id_empresa &&
                           EPE.id_parametro == AvisoPrivacidad
                     select Decrypt(EPE.valor)).FirstOrDefault();

                //Obtenemos la página de aviso
                pageDefault =
                    (from P in dataContext.Paginas_Web
                     where P.descripcion == "Privacy.aspx"
                     select P.ruta).FirstOrDefault();

                // Both routes are read from Paginas_Web by description; a missing page gives a
                // null route.
                pagDefaultInteractive =
                    (from P in dataContext.Paginas_Web
                     where P.descripcion == "Welcome.aspx"
                     select P.ruta).FirstOrDefault();

                // A decrypted value of "true" sends the user to the privacy page route; "false"
                // sends them to the welcome route.
                return (bool.Parse(avisoActivo)) ? pageDefault :
                                                   pagDefaultInteractive;
            }
        }
    }
}
