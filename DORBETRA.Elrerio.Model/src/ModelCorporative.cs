/*
 * Wraps stored-procedure calls and one LINQ query for the companies under a corporate account,
 * reading and writing company lists, contracts, user accounts and company actions. Each
 * procedure-based method first calls ResetParameters, then adds its own parameters with
 * AddParameter, then ends in GetData, which returns a DataTable, or ExecuteAction. Contract dates,
 * user counts, logins and passwords cross this boundary encrypted: they are passed through Encrypt
 * before sending and through Decrypt after reading. getCompaniesFromCorporative also rewrites each
 * returned row, deriving a status text and a highlight color from the decrypted dates and the
 * active-user count.
 */
using System;
using System.Data;
using System.Linq;
using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    public class ModelCorporative : BaseBusinessComponent
    {
        /// <summary>
        /// Fetches the companies, then edits each row in place: it decrypts the usuarios column and
        /// both contract dates, and fills estatus and color before returning the same table.
        /// </summary>
        public DataTable getCompaniesFromCorporative(int? corpCompanyId, string companyName, DateTime? beginDate, DateTime? endDate, int? structureId)
        {
            DataTable dtRequests;
            string color = string.Empty;
            string estatus = string.Empty;

            this.ResetParameters();

            this.AddParameter("COMPANY_ID", corpCompanyId, false);
            this.AddParameter("COMPANY_NAME", this.VerifyEmptyString(companyName), true);
            this.AddParameter("B_DATE", beginDate, true);
            this.AddParameter("E_DATE", endDate, true);
            this.AddParameter("STRUCTURE_ID", structureId, true);            

            dtRequests = this.GetData("Empresa_GetCompanies_SP");

            DateTime startDate, finishDate;

            string availableAdminUsers = string.Empty;
            string[] profiles;

            foreach (DataRow dr in dtRequests.Rows)
            {
                // An empty usuarios value is left as is. Otherwise each '|'-separated profile must
                // look like "prefix:x,y" with x and y encrypted, or the indexing throws
                // IndexOutOfRangeException; "FA:a,b|SP:c,d" becomes
                // "FA:dec(a),dec(b)|SP:dec(c),dec(d)".
                if (!(dr["usuarios"].ToString()).Equals(string.Empty))
                {
                    // The accumulator is declared outside the row loop, so it must be cleared here
                    // or the previous row's profiles would prefix this one.
                    availableAdminUsers = string.Empty;
                    profiles = dr["usuarios"].ToString().Split('|');
                    foreach (string profile in profiles)
                    {
                        availableAdminUsers = availableAdminUsers + profile.Split(':')[0] + ":" + this.Decrypt((profile.Split(':')[1]).Split(',')[0]) + ",";
                        availableAdminUsers = availableAdminUsers + this.Decrypt((profile.Split(':')[1]).Split(',')[1]) + "|";
                    }
                    // Drops the trailing '|' that the loop appends after the last profile.
                    availableAdminUsers = availableAdminUsers.Substring(0,availableAdminUsers.Length - 1);
                    dr["usuarios"] = availableAdminUsers;
                }


                // Keeps only the text before the first space of the decrypted value, discarding
                // any time part; DateTime.Parse below then reads it with the current culture.
                dr["fecha_inicio"] = (this.Decrypt(dr["fecha_inicio"].ToString())).Split(' ')[0];
                dr["fecha_fin"] = (this.Decrypt(dr["fecha_fin"].ToString())).Split(' ')[0];
                startDate = DateTime.Parse(dr["fecha_inicio"].ToString());
                finishDate = DateTime.Parse(dr["fecha_fin"].ToString());

                // A company with zero active users is marked "Inactivo" in red, whatever its
                // contract dates.
                if (int.Parse(dr["usuarios_activos"].ToString()) == 0)
                {
                    estatus = "Inactivo";
                    color = "#e22121";
                }
                else
                {
                    // color is reused across rows, so it is cleared here; only the "Por Vencer"
                    // branch sets it again.
                    color = string.Empty;
                    // The checks run in order: a start date still ahead of now, then an end date
                    // already past, then an end date within 15 days. An end date ten days from now
                    // gives "Por Vencer" in yellow, while one twenty days away gives "OK".
                    if (startDate > DateTime.Now)
                    {
                        estatus = "OK (Por Iniciar)";
                    }
                    else if (finishDate < DateTime.Now)
                    {
                        estatus = "Vencido";
                    }
                    else if (finishDate <= DateTime.Now.AddDays(15))
                    {
                        estatus = "Por Vencer";
                        color = "#ffff40";
                    }
                    else
                    {
                        estatus = "OK";
                    }
                }

                dr["estatus"] = estatus;
                dr["color"] = color;
            }
            // Marks the in-place edits as accepted, so the returned table carries no pending row
            // changes.
            dtRequests.AcceptChanges();
            return dtRequests;
        }

        /// <summary>
        /// Get the structure values only for the companies view
        /// </summary>
        /// <param name="companyId">The company id.</param>
        /// <returns></returns>
        public DataTable GetStructureElements(int companyId)
        {
            // The query must be turned into a DataTable inside this using block, because the
            // context is disposed on leaving it.
            using (var db = new PyxoomDataContext())
            {
                // Each element is "id,name,parentId", with 0 in place of a null parent; for
                // example, id 7 named Ventas with no parent gives "7,Ventas,0".
                var elements = from ESN in db.Estructura_Negocio
                                where ESN.id_empresa == companyId
                                orderby ESN.id_estructura_negocio
                                select new { elemento = ESN.id_estructura_negocio + "," + ESN.nombre_estructura + "," + (ESN.id_estructura_negocio_padre == null ? 0 : ESN.id_estructura_negocio_padre), id_estructura_negocio = ESN.id_estructura_negocio };

                return elements.AsDataTable();
            }
        }

        /// <summary>
        /// This method sets the off state of a company
        /// </summary>
        /// <param name="active">The state that will be updated</param>
        /// <param name="companyId">The id from the company to update</param>
        public void SetOffCompany(bool active, int companyId)
        {
            this.ResetParameters();

            this.AddParameter("COMPANY_ID", companyId, false);
            this.AddParameter("ACTIVE", active, false);

            this.ExecuteAction("Empresa_Off_Company");
        }

        /// <summary>
        /// Creates a company under a corporate account. The contract dates are formatted dd/MM/yyyy
        /// and encrypted, as are the three user counts and the next profile date. The table
        /// returned by the procedure is passed back unchanged.
        /// </summary>
        public DataTable AddCompanyForCorp(int corpCompanyId, string companyName,
                                           string contactName, string contactMiddleName, string contactLastName, string contactSecondLastName,
                                           string contactEmail, DateTime beginDate, DateTime endDate,
                                           int structureId, bool bitIPM,
                                           string usernameAdmin, string passwordAdmin,
                                           string accountSA, string nextProfileDate, bool undefinedPeriod,
                                           string fa_users, string sp_users, string cn_users)
        {
            using (var db = new PyxoomDataContext())
            {
                //Encryption/////////////////////////////////////////////////////////
                string a_FA_Users = (int.Parse(fa_users) - 1).ToString();
                // Holds fa_users minus one as text, so "5" becomes "4" before encryption. A
                // non-numeric fa_users throws FormatException before any parameter is added.
                a_FA_Users = this.Encrypt(a_FA_Users);

                this.ResetParameters();
                
                this.AddParameter("CORP_COMPANY_ID", corpCompanyId, false);                
                this.AddParameter("COMPANY_NAME", companyName, false);
                // The registration date is always today's date, formatted day-first and encrypted
                // like the contract dates.
                this.AddParameter("CONTRACT_REGISTER_DATE", this.Encrypt(DateTime.Now.ToString("dd/MM/yyyy")), false);
                this.AddParameter("CONTRACT_BEGIN_DATE", this.Encrypt(beginDate.ToString("dd/MM/yyyy")), false);
                this.AddParameter("CONTRACT_END_DATE", this.Encrypt(endDate.ToString("dd/MM/yyyy")), false);
                this.AddParameter("AVAILABLE_FA_USERS", a_FA_Users, false);
                this.AddParameter("STRUCTURE_ID", structureId, false);                                
                this.AddParameter("USERNAME_ADMIN", usernameAdmin, false);
                this.AddParameter("PASSWORD_ADMIN", passwordAdmin, false);
                this.AddParameter("CONTACT_NAME", contactName, false);
                this.AddParameter("CONTACT_MIDDLE_NAME", this.VerifyEmptyString(contactMiddleName), true);
                this.AddParameter("CONTACT_LAST_NAME", contactLastName, false);
                this.AddParameter("CONTACT_S_LAST_NAME", this.VerifyEmptyString(contactSecondLastName), false);
                this.AddParameter("CONTACT_EMAIL", contactEmail, false);
                this.AddParameter("WITH_IPM", bitIPM, true);
                this.AddParameter("SA_LOG", accountSA, false);
                this.AddParameter("NEXT_PROFILE_DATE", this.Encrypt(nextProfileDate), false);
                this.AddParameter("UNDEFINED_PERIOD", undefinedPeriod, false);
                //////////Enumerate the data for product based billing
                this.AddParameter("FA_USERS", this.Encrypt(fa_users), false);
                this.AddParameter("SP_USERS", this.Encrypt(sp_users), false);
                this.AddParameter("CN_USERS", this.Encrypt(cn_users), false);
                // Sends a date exactly ten years before today, formatted and encrypted the same
                // way as the other dates.
                this.AddParameter("FechaNacimiento", Encrypt(DateTime.Today.AddYears(-10).ToString("dd/MM/yyyy")), false);
                /////////////////////////////////////////////////////////////////
                return this.GetData("Empresa_AddCompanyForCorp_SP");
            }
        }

        public DataTable GetRecentUsers(int companyId, int personId)
        {
            this.ResetParameters();
            this.AddParameter("COMPANY_ID", companyId, false);
            this.AddParameter("PERSON_ID", personId, false);
            return this.GetData("Empresa_GetUsers_SP");
        }

        /// <summary>
        /// Runs one update per row, passing id_usuario as-is together with the encrypted login and
        /// password. id_usuario must hold a boxed int or the cast throws, and rows before a failing
        /// one have already been saved. The table itself is not modified.
        /// </summary>
        public void UpdateRecentUsers(DataTable users)
        {
            foreach (DataRow row in users.Rows)
            {
                this.ResetParameters();
                this.AddParameter("USER_ID", (int)row["id_usuario"], false);
                this.AddParameter("LOGIN", this.Encrypt(row["login"].ToString()), false);
                this.AddParameter("PASSWORD", this.Encrypt(row["password"].ToString()), false);
                this.ExecuteAction("Usuario_UpdateAccount_SP");
            }
        }

        /// <summary>
        /// Decrypts the action name on every row. The description is decrypted only when
        /// id_accion_empresa is present; otherwise it is left as stored.
        /// </summary>
        public DataTable GetCompanyAcctions()
        {
            this.ResetParameters();

            DataTable dtActions = this.GetData("Accion_Empresa_GetCompanyActions_SP");

            foreach (DataRow dr in dtActions.Rows)
            {
                if (dr["id_accion_empresa"] != DBNull.Value) {
                    dr["nombre_accion"] = this.Decrypt(dr["nombre_accion"].ToString());
                    dr["descripcion_accion"] = this.Decrypt(dr["descripcion_accion"].ToString());
                }
                else
                    dr["nombre_accion"] = this.Decrypt(dr["nombre_accion"].ToString());
            }
            dtActions.AcceptChanges();
            return dtActions;
        }

        /// <summary>
        /// companyAvailableUsers must hold at least three '|'-separated profiles in the form
        /// "prefix:first,second", and the prefixes are ignored. The first value goes to the a_
        /// variable and the second to the plain one, so "FA:3,5|SP:1,2|CN:0,4" gives fa_users "5"
        /// and a_fa_users "3". Fewer than three profiles throws IndexOutOfRangeException.
        /// </summary>
        public void UpdateCompanyActions(int companyId, bool undefinedPeriod, string beginDate, string endDate, int structureId, string companyAvailableUsers)
        {
            string fa_users, a_fa_users, sp_users, a_sp_users, cn_users, a_cn_users;

            //Encryption of users
            fa_users = companyAvailableUsers.Split('|')[0].Split(':')[1].Split(',')[1];
            a_fa_users = companyAvailableUsers.Split('|')[0].Split(':')[1].Split(',')[0];
            sp_users = companyAvailableUsers.Split('|')[1].Split(':')[1].Split(',')[1];
            a_sp_users = companyAvailableUsers.Split('|')[1].Split(':')[1].Split(',')[0];
            cn_users = companyAvailableUsers.Split('|')[2].Split(':')[1].Split(',')[1];
            a_cn_users = companyAvailableUsers.Split('|')[2].Split(':')[1].Split(',')[0];            

            this.ResetParameters();
            this.AddParameter("COMPANY_ID", companyId, false);
            this.AddParameter("UNDEFINED_PERIOD", undefinedPeriod, false);
            this.AddParameter("BEGIN_DATE", this.Encrypt(beginDate), true);
            this.AddParameter("END_DATE", this.Encrypt(endDate), true);
            this.AddParameter("STRUCTURE_ID", structureId, false);
            this.AddParameter("FA_USERS", this.Encrypt(fa_users), false);
            this.AddParameter("A_FA_USERS", this.Encrypt(a_fa_users), false);
            this.AddParameter("SP_USERS", this.Encrypt(sp_users), false);
            this.AddParameter("A_SP_USERS", this.Encrypt(a_sp_users), false);
            this.AddParameter("CN_USERS", this.Encrypt(cn_users), false);
            this.AddParameter("A_CN_USERS", this.Encrypt(a_cn_users), false);
            this.ExecuteAction("Accion_Empresa_SaveCompanyActions_SP");
        }

        /// <summary>
        /// Sends the same six counts as UpdateCompanyActions, but taken directly as arguments, each
        /// one encrypted. No dates, period or structure are sent.
        /// </summary>
        public void UpdateCorpContract(int companyId,
                                            string fa_users, string a_fa_users,
                                            string sp_users, string a_sp_users,
                                            string cn_users, string a_cn_users)
        {
            this.ResetParameters();
            this.AddParameter("COMPANY_ID", companyId, false);
            this.AddParameter("FA_USERS", this.Encrypt(fa_users), false);
            this.AddParameter("A_FA_USERS", this.Encrypt(a_fa_users), false);
            this.AddParameter("SP_USERS", this.Encrypt(sp_users), false);
            this.AddParameter("A_SP_USERS", this.Encrypt(a_sp_users), false);
            this.AddParameter("CN_USERS", this.Encrypt(cn_users), false);
            this.AddParameter("A_CN_USERS", this.Encrypt(a_cn_users), false);
            this.ExecuteAction("Contratos_UpdateCorpContract_SP");
        }
    }
}
