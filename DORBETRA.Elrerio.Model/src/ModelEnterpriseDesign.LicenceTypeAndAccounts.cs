/*
 * Helpers for licence seat counts, licence type, user lookup, login and personal-data updates,
 * each opening its own ElrerioDataContext and disposing it before returning. The two seat methods
 * work only on DataTables passed in and fill columns of the contract table in place. Login and
 * password are written in Encrypt form by UpdUserPwsByUserId and matched in that same form by
 * GetUserIdByLoginPwd, so both must use the same Encrypt. Name parts and birth date are stored
 * encrypted, while email and personal identifier stay as given, which is why the lookups compare
 * and return those two directly.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Web.Security;
using System.Data;
using System.ServiceModel;
using wsCookie = System.Net;


using System.Web;


namespace DORBETRA.Elrerio.Model
{
    public partial class ModelEnterpriseDesign : ModelBase
    {
        /// <summary>
        /// Método para obtener la disponibilidad de usuarios por tipo de licencia y versiones
        /// </summary>
        public DataTable GetInfoRolesByCompany_Candado(DataTable dtContrato, DataTable dtUsuariosBd, string DatosCandado)
        {
            if (dtContrato.Rows.Count > 0)
            {
                // The comma list is matched to contract rows by position: entry N is the seat
                // limit for row N. For example, "10,5" with rows whose users number 3, 2 and 1
                // gives available seats of 7, 3 and 0, because the third row has no entry.
                string[] arrCandado = DatosCandado.Split(new char[] { ',' });
                string codigoRoles = "";
                int numUsuarios = 0;
                int index = 0;
                bool eval = true;
                foreach (DataRow dr in dtContrato.Rows)
                {
                  // Once the rows outrun the list, eval stays false for every later row, so those
                  // rows get 0 available seats and the list is never indexed past its end.
                  if(index>= arrCandado.Count()){ eval = false;}
                  codigoRoles = dr["codigo"].ToString();
                  // Doubling single quotes keeps a code that contains a quote from breaking the
                  // DataTable.Select filter string; the match count is the number of users holding
                  // this role code.
                  numUsuarios = dtUsuariosBd.Select("codigo = '" + codigoRoles.Replace("'", "''") + "' ").Length;
                  dr["usuarios_contratados"] = numUsuarios;
                  // An entry that is not a number makes Convert.ToInt32 throw, and the result goes
                  // negative when more users hold the role than the limit allows.
                  dr["usuarios_disponibles"] = (eval==true) ? Convert.ToInt32(arrCandado[index]) - numUsuarios : 0;
                  index++;
                }
            }
            return dtContrato;
        }

        /// <summary>
        ///  Metodo para obtener la disponibilidad de usuarios por tipo de licencia
        /// </summary>
        public DataTable GetInfoRolesByCompany_Candado_Corporative(DataTable dtContrato,DataTable dtUsuariosBd, string DatosCandado)
        {
            if (dtContrato.Rows.Count > 0)
            {
                string[] arrCandado = DatosCandado.Split(new char[] { ',' });
                string codigoRoles = "";
                int numUsuarios = 0;
                int index = 0;
                bool eval = true;
                foreach (DataRow dr in dtContrato.Rows)
                {
                  if(index>= arrCandado.Count()){ eval = false;}
                  codigoRoles = dr["codigo"].ToString();
                  numUsuarios = dtUsuariosBd.Select("codigo = '" + codigoRoles.Replace("'", "''") + "' ").Length;
                  // Unlike the method above, the used seats come from the row's existing
                  // usuarios_contratados value rather than from the count of users in
                  // dtUsuariosBd, so that column must already hold a number.
                  dr["usuarios_disponibles"] = (eval==true) ? Convert.ToInt32(arrCandado[index]) - Convert.ToInt32(dr["usuarios_contratados"]) : 0;
                  index++;
                }
            }
            return dtContrato;
        }

        /// <summary>
        /// Obtiene la informacion sobre una licencia eneterprise o corporative / TipaLicencia
        /// </summary>
        public int LicenseType()
        {
            int iTipoLicencia;
            using (ElrerioDataContext pDC = new ElrerioDataContext())
            {
                var iList = from m in pDC.Corporativo select m.id_corporativo;
                // Returns 1 as soon as the Corporativo table has any row and 0 when it is empty;
                // the ids themselves are not used.
                if (iList.ToList().Count > 0)
                    iTipoLicencia = 1;
                else
                    iTipoLicencia = 0;
            }
            return iTipoLicencia;
        }

        /// <summary>
        /// Method to verify if exists or not a user in the DB, with the criteries passed.
        /// </summary>
        public bool VerifyExistingUser(string personalIdentifier, string email, int companyID, int personID)
        {
            using (ElrerioDataContext pContext = new ElrerioDataContext())
            {
                // A different person in the same company who shares either the identifier or the
                // email counts as a clash; excluding personID lets a person being edited keep
                // their own values.
                return (from USR in pContext.Usuario
                        join PER in pContext.Persona on USR.id_persona equals PER.id_persona
                        where USR.id_empresa == companyID &&
                        (PER.identificador_personal == personalIdentifier || PER.correo_electronico == email) &&
                        PER.id_persona != personID
                        select 1).Any();
            }
        }

        /// <summary>
        /// Obtener el mail, login y password de un usuario dado su id.
        /// </summary>
        public string GetEmailData(int userID)
        {
            using (ElrerioDataContext pContext = new ElrerioDataContext())
            {
                string result = string.Empty;
                // The inner join with Configuracion_Correo means a user whose company has no mail
                // configuration yields no row, and the method then returns an empty string.
                var emailData = (from USR in pContext.Usuario
                                 join CC in pContext.Configuracion_Correo on USR.id_empresa equals CC.id_empresa
                                 where USR.id_usuario == userID
                                 select new 
                                 { 
                                   correo_electronico = USR.Persona.correo_electronico,
                                   login = USR.login,
                                   password = USR.password,
                                   primer_nombre = Decrypt(USR.Persona.primer_nombre),
                                   ubicacion = Decrypt(CC.ubicacion),
                                   ubicacion_int = Decrypt(CC.ubicacion_int)
                                 });

                // Only the first matching row is used, joined with "|" as
                // email|login|password|first name|ubicacion|ubicacion_int; login and password are
                // decrypted here, and the name and both locations inside the projection.
                if(emailData.ToList().Count() > 0)
                    result = emailData.ToList()[0].correo_electronico + "|" +
                             Decrypt(emailData.ToList()[0].login) + "|" +
                             Decrypt(emailData.ToList()[0].password) + "|" +
                             emailData.ToList()[0].primer_nombre + "|" +
                             emailData.ToList()[0].ubicacion + "|" +
                             emailData.ToList()[0].ubicacion_int;

                return result;
            }
        }

        /// <summary>
        /// Metodo para verificar la validez de un usuario para iniciar session
        /// </summary>
        public int GetUserIdByLoginPwd(string sLogin, string sPwd)
        {
            using (ElrerioDataContext pDc = new ElrerioDataContext())
            {
                string userLogin = Encrypt(sLogin);
                string userPwd = Encrypt(sPwd);

                // The inputs are encrypted and compared against the stored encrypted values. The
                // first matching id is returned, and 0 means no match, so callers must treat 0 as
                // a failed login.
                List<int> iList = (from u in pDc.Usuario where u.login == userLogin && u.password == userPwd select u.id_usuario).ToList();

                if (iList.Count > 0)
                    return iList[0];
                else
                    return 0;
            }
        }

        /// <summary>
        /// Method to update User's login and password.
        /// </summary>
        public void UpdUserPwsByUserId(int userID, string sUser, string sPws)
        {
            using (ElrerioDataContext pContext = new ElrerioDataContext())
            {
                // SingleOrDefault throws if more than one user has this id; when none is found,
                // nothing is changed and no error is raised.
                Usuario usr = pContext.Usuario.SingleOrDefault(f => f.id_usuario == userID);

                if (usr != null && usr.id_usuario > 0)
                {
                    usr.login = Encrypt(sUser);
                    usr.password = Encrypt(sPws);
                    pContext.SubmitChanges();
                }
            }
        }

        /// <summary>
        /// Actualor Informacion de la persona con codigo de usuario
        /// </summary>
        public int UpdPersonInformationByUserId(int userID, Persona personUpd)
        {
            using (ElrerioDataContext pDc = new ElrerioDataContext())
            {
                // The user-to-person join finds the person record; a missing user returns 0 and
                // nothing is written.
                Persona cPer = (from u in pDc.Usuario
                                join p in pDc.Persona on u.id_persona equals p.id_persona
                                where u.id_usuario == userID
                                select p
                                ).SingleOrDefault();

                if (cPer != null && cPer.id_persona > 0)
                {
                    cPer.primer_nombre = Encrypt(personUpd.primer_nombre);
                    cPer.segundo_nombre = Encrypt(personUpd.segundo_nombre);
                    cPer.apellido_paterno = Encrypt(personUpd.apellido_paterno);
                    cPer.apellido_materno = Encrypt(personUpd.apellido_materno);
                    // Sex, phone, email and identifier are stored without Encrypt, so
                    // VerifyExistingUser and GetEmailData can compare and return them as plain
                    // values.
                    cPer.sexo = personUpd.sexo;
                    cPer.fecha_nacimiento = Encrypt(personUpd.fecha_nacimiento);
                    cPer.telefono_particular = personUpd.telefono_particular;
                    cPer.correo_electronico = personUpd.correo_electronico;
                    cPer.identificador_personal = personUpd.identificador_personal;
                    pDc.SubmitChanges();
                    // The history call runs only after SubmitChanges succeeds; if saving throws,
                    // no history entry is made and the exception leaves the method.
                    ModelTracking oMT = new ModelTracking();
                    oMT.Historia_Persona_UpdateHistory(cPer.id_persona);
                    return cPer.id_persona;
                }
                else
                    return 0;
            }
        }
    }
}
