/*
 * Reads and writes per-company values that are stored in encrypted form, and answers questions
 * about the roles defined for a company. Each method opens its own ElrerioDataContext in a using
 * block and disposes it before returning, so no query state carries over between calls;
 * GetCurrentRoles also reads objModelSecurity. SaveData and GetMailConfiguration are counterparts.
 * SaveData runs Encrypt on each text field before storing it, and GetMailConfiguration runs
 * Decrypt on those fields after reading them. The role methods filter the Rol table by company,
 * code and active or visible flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Linq;

using System.Timers;
using DORBETRA.Elrerio.Model.LINQExtensions;
namespace DORBETRA.Elrerio.Model
{
    public partial class ModelEnterpriseDesign : ModelBase
	{
        public string GetParamLinks(int CompanyID,string strKey)
		{
            // The lookup matches nombre_parametro against this literal exactly as written, so the
            // stored parameter name must be in this same form.
            string par = "jkJ1CdJuZSE4PBlaCpcu+4VeOT4gGPYBa0czZDOAyMA=";
            string Link;
            using(ElrerioDataContext db = new ElrerioDataContext()){
                // Joins parameter definitions to their per-company values. Indexing with [0] needs
                // at least one matching row; with none, the list indexer throws
                // ArgumentOutOfRangeException.
                Link = (from P in db.Parametros_Empresa join PEP in db.Empresa_Parametros_Empresa
                        on P.id_parametro equals PEP.id_parametro where PEP.id_empresa == CompanyID 
                        && P.nombre_parametro == par select PEP.valor).ToList()[0].ToString();
            }
            // The stored value is kept encrypted, so callers receive the result of Decrypt rather
            // than the raw column.
            return Decrypt(Link);
		}

        public DataTable GetMailConfiguration(int CompanyID, string strKey)
        {
            using (ElrerioDataContext db = new ElrerioDataContext())
            {
                // When the company belongs to a corporate group, the configuration of the
                // corporate's own company (Corp.id_empresa) is used instead of the requested one.
                var Corpo = (from Corp in db.Corporativo join CE in db.Corporativo_Empresa
                         on Corp.id_corporativo equals CE.id_corporativo where CE.id_empresa == CompanyID
                         select Corp.id_empresa);
                if (Corpo.ToList().Count > 0)
                {
                    // If several corporate links exist, the first is taken. With none, the
                    // requested CompanyID is kept.
                    CompanyID = Corpo.First();
                }
                // AsDataTable turns the projection into a DataTable, so the loop below can
                // overwrite the encrypted columns in place before the table is returned.
                var Query = (from CC in db.Configuracion_Correo where CC.id_empresa == CompanyID
                              select new { CC.host, CC.usuario, CC.password, CC.sender, CC.ssl, CC.puerto, CC.ubicacion, CC.ubicacion_int }).AsDataTable();
                foreach (DataRow row in Query.Rows)
                {
                    row["host"] = Decrypt(row["host"].ToString());
                    row["usuario"] = Decrypt(row["usuario"].ToString());
                    row["password"] = Decrypt(row["password"].ToString());
                    row["sender"] = Decrypt(row["sender"].ToString());
                    // The two location columns may be null. Null becomes an empty string, while
                    // the other columns are decrypted unconditionally.
                    row["ubicacion"] = row["ubicacion"] != DBNull.Value ? Decrypt(row["ubicacion"].ToString()) : string.Empty;
                    row["ubicacion_int"] = row["ubicacion_int"] != DBNull.Value ? Decrypt(row["ubicacion_int"].ToString()) : string.Empty;
                }
                return Query;
            }
        }

        public void SaveData(int CompanyID, string puerto, string host, string usuario, string password, Boolean ssl, string sender, string strKey, string ubicacion, string ubicacion_int)
        {
            using (ElrerioDataContext db = new ElrerioDataContext())
            {
                // Every existing configuration row for the company is updated with the same
                // values, so duplicates stay identical.
                var Query = (from CC in db.Configuracion_Correo where CC.id_empresa == CompanyID select CC).ToList();
                if (Query.Count > 0)
                {
                    foreach (var QCC in Query)
                    {
                        // int.Parse throws FormatException on a non-numeric port before
                        // SubmitChanges runs, so nothing is written in that case.
                        QCC.puerto = int.Parse(puerto);
                        QCC.host = Encrypt(host);
                        QCC.usuario = Encrypt(usuario);
                        QCC.password = Encrypt(password);
                        QCC.ssl = ssl;
                        QCC.sender = Encrypt(sender);
                        QCC.ubicacion = Encrypt(ubicacion);
                        QCC.ubicacion_int = Encrypt(ubicacion_int);

                    }
                }
                else
                {
                    Configuracion_Correo objC = new Configuracion_Correo
                    {
                        id_empresa = CompanyID,
                        password = Encrypt(password),
                        puerto = int.Parse(puerto),
                        sender = Encrypt(sender),
                        ssl = ssl,
                        usuario = Encrypt(usuario),
                        host = Encrypt(host),
                        ubicacion = Encrypt(ubicacion),
                        ubicacion_int = Encrypt(ubicacion_int)
                    };
                    // InsertOnSubmit only queues the new row. It reaches the database at the
                    // SubmitChanges below.
                    db.Configuracion_Correo.InsertOnSubmit(objC);
                }
                // One SubmitChanges commits either the updates or the insert.
                db.SubmitChanges();
            }
        }
        public string VerifyRol(int id_rol, int company)
        {
            using (ElrerioDataContext db = new ElrerioDataContext())
            {
                var roles = from ROL in db.Rol
                            where 
                            ROL.id_empresa == company &&
                            ROL.id_rol == id_rol && ROL.bit_activo == true
                            select ROL.codigo;
                // Returns the code of the active role with this id in this company, or an empty
                // string when none matches.
                return roles.ToList().Count > 0 ? roles.ToList()[0].ToString() : "" ;
            }
        }
        public Boolean VerifyRolesToRH(int companyID)
        {
            using (ElrerioDataContext db = new ElrerioDataContext())
            {
                // Only roles coded FA or SP for the company are checked.
                var roles = from R in db.Rol
                            where R.id_empresa == companyID && (R.codigo == "FA" || R.codigo == "SP")
                            select new { bit = R.bit_activo };
                if (roles.ToList().Count > 0)
                {
                    DataTable dtTable = roles.AsDataTable();
                    foreach (DataRow dr in dtTable.Rows)
                    {
                        // Compares the text form of the flag, so any inactive FA or SP role gives
                        // false. For example, FA active and SP inactive returns false. True needs
                        // at least one match with all of them active.
                        if (dr["bit"].ToString() == "False")
                        {
                            return false;
                        }
                    }
                    return true;
                }           
                return false;
            }
        }

        public int GetIdMovil()
        {
            using (ElrerioDataContext db = new ElrerioDataContext())
            {
                // Searches every company for code MB and returns the first id found, or 0 when
                // there is none.
                var roles = from R in db.Rol
                            where R.codigo == "MB"
                            select R.id_rol;
                List<int> IDs = roles.ToList();
                return IDs.Count > 0 ? IDs[0] : 0;
            }
        }

        public Dictionary<string, string> GetCurrentRoles(int companyID)
        {
            using (ElrerioDataContext dtaContext = new ElrerioDataContext())
            {
                // Only roles with bit_mostrar set are listed. When ProductLite is set, the CN role
                // is also left out.
                var roles = objModelSecurity.ProductLite ?
                            from ROL in dtaContext.Rol
                            where ROL.bit_mostrar == true && ROL.id_empresa == companyID && ROL.codigo != "CN"
                            select new { id_rol = ROL.id_rol.ToString(), descripcion = ROL.descripcion } :
                            from ROL in dtaContext.Rol
                            where ROL.bit_mostrar == true && ROL.id_empresa == companyID
                            select new { id_rol = ROL.id_rol.ToString(), descripcion = ROL.descripcion };
                // Keys are role ids as strings and values are descriptions.
                return roles.ToDictionary(r => r.id_rol, r => r.descripcion);
            }
        }

        public void UpdateActiveStatus(int intPersonID, int intCompanyID, Boolean active)
        {
            using (ElrerioDataContext db = new ElrerioDataContext())
            {
                // At most one user should match the person and company. More than one makes
                // SingleOrDefault throw InvalidOperationException.
                Usuario U = db.Usuario.SingleOrDefault(u => u.id_persona == intPersonID && u.id_empresa == intCompanyID);
                U.bit_activo = active;
                db.SubmitChanges();
            }
        }
	}
}
