/*
 * Reads per-company settings and keeps each user's password history, where a user's current row is
 * the one whose fin_historico equals MaxDate. Setting names are stored encrypted, so lookups
 * encrypt the plain name and compare it with the stored text, then decrypt the matching value.
 * Saving a password closes the current history row and opens a new one; the expiry and reuse
 * checks then read those rows. Each method opens and disposes its own data context.
 */
using System;
using System.Linq;
using System.Web.UI;
using System.Data;
using DORBETRA.Elrerio.Model;
using System.Data.Linq;
using System.ServiceModel;
using System.Web.UI.WebControls;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Web;

using ModelIntermediateClasses;


namespace DORBETRA.Elrerio.Model
{
    public partial class ModelSecurityManager : ModelBase
    {
        public string ParameterPublicity()
        {
            string value = string.Empty;
            int url_service;

            using (ElrerioDataContext DB = new ElrerioDataContext())
            {
                // An id of 0 means no parameter row matched, because FirstOrDefault returns the
                // int default.
                url_service = DB.Parametros_Empresa.Where(PE => PE.nombre_parametro == "V/ivbJo/GXZ7SXqYSsbrnw==").Select(PE => PE.id_parametro).FirstOrDefault();

                if (url_service != 0)
                    value = DB.Empresa_Parametros_Empresa.Where(EPE => EPE.id_parametro == url_service).Select(EPE => Decrypt(EPE.valor)).FirstOrDefault();

                return value;
            }
        }

        public string[] ValidateVigencyPassUser(int companyId, int idUsuario)
        {
            ElrerioDataContext DB = new ElrerioDataContext();

            try
            {
                // The match only works if Encrypt gives the same text as the stored name.
                string parVigency = Encrypt("periodo_cambio_password");

                string[] result = new string[2];

                // result[1] stays null when the password is still valid.
                result[0] = "True";

                int dias;

                var par = (from P in DB.Parametros_Empresa join EPM in DB.Empresa_Parametros_Empresa on P.id_parametro equals EPM.id_parametro 
                           where EPM.id_empresa == companyId && P.nombre_parametro == parVigency select EPM).SingleOrDefault();

                // int.Parse throws if the decrypted value is not an integer. A value of -1 turns
                // the expiry check off.
                dias = int.Parse(Decrypt(par.valor));

                if (dias == -1)
                {
                    result[0] = "True";
                    result[1] = "OFF";

                    return result;
                }

                // Only the open history row counts for expiry.
                var historico = (from HU in DB.Historia_Usuario where HU.id_usuario == idUsuario && HU.fin_historico == MaxDate select HU).FirstOrDefault();

                if (historico == null)
                {
                    result[0] = "False";
                    result[1] = "Primer Inicio de Sesión";
                }
                else
                {
                    // Status 2 is checked before age, so a forced change wins over expiry.
                    if (historico.id_estatus_cuenta == 2)
                    {
                        result[0] = "False";
                        result[1] = "Cambio de Contraseña Requerido";
                    }
                    else if (((DateTime.Now - historico.inicio_historico).Days >= dias))
                    {
                        result[0] = "False";
                        result[1] = "Contraseña Expirada";
                    }
                }

                return result;
            }
            finally
            {
                if (DB != null)
                    DB.Dispose();
            }
        }

        public void UpdatePassword(int idUsuario, string password)
        {
            ElrerioDataContext DB = new ElrerioDataContext();

            try
            {
                var postUser = from p in DB.Usuario where p.id_usuario == idUsuario select p;

                var user = postUser.Select(p => p).FirstOrDefault();
                // Only the user record changes here; no history row is written.
                user.password = Encrypt(password);

                DB.SubmitChanges();
            }
            finally
            {
                if (DB != null)
                    DB.Dispose();
            }
        }

        public bool SaveNewPasswordWithHistoric(int idUsuario, string password, bool isRecovery)
        {
            ElrerioDataContext DB = new ElrerioDataContext();

            try
            {
                var postUser = from p in DB.Historia_Usuario where p.id_usuario == idUsuario && p.fin_historico == MaxDate select p;
                var user = postUser.Select(p => p).FirstOrDefault();
                int estatus = 0;

                if (user != null)
                {
                    // Closing the current row before inserting the new one keeps a single open row
                    // per user.
                    user.fin_historico = DateTime.Now;
                    estatus = user.id_estatus_cuenta;
                }

                Historia_Usuario h_user = new Historia_Usuario();
                h_user.fin_historico = MaxDate;
                h_user.inicio_historico = DateTime.Now;
                h_user.password = Encrypt(password);
                // A user with no history passes status 0 to GetStatusHistoricNext.
                h_user.id_estatus_cuenta = isRecovery ? 2 : GetStatusHistoricNext(estatus);
                h_user.id_usuario = idUsuario;

                DB.Historia_Usuario.InsertOnSubmit(h_user);

                // The closed old row and the new row are committed in one SubmitChanges.
                DB.SubmitChanges();

                // The method either returns true or throws.
                return true;
            }
            finally
            {
                if (DB != null)
                    DB.Dispose();
            }
        }

        public int GetStatusHistoricNext(int idEstatus)
        {
            ElrerioDataContext DB = new ElrerioDataContext();

            try
            {
                // This runs on its own context, separate from the caller's.
                var codigo = DB.Estatus_Cuenta.Where(EC => EC.id_estatus_cuenta == idEstatus).Select(EC => EC.codigo).FirstOrDefault();

                // A null code means no status row has this id. That is the case when no
                // Estatus_Cuenta row has id 0 and the user has no history.
                if (codigo == null)
                    return 1;
                else if (codigo == "PI" || codigo == "CT")
                    return 3;
                else
                    return 2;
            }
            finally
            {
                if (DB != null)
                    DB.Dispose();
            }
        }

        public bool ValidateContraseñaAnterior(int companyId, int idUsuario, string pass)
        {
            ElrerioDataContext DB = new ElrerioDataContext();

            try
            {
                // Stored passwords are compared in encrypted form, so this relies on Encrypt
                // giving the same output for the same input.
                var password = Encrypt(pass);
                string parHistory = Encrypt("historico_cantidad_permitida");

                int dias;

                var par = (from P in DB.Parametros_Empresa
                           join EPM in DB.Empresa_Parametros_Empresa on P.id_parametro equals EPM.id_parametro
                           where EPM.id_empresa == companyId && P.nombre_parametro == parHistory
                           select EPM).SingleOrDefault();

                // dias is a window in days; -1 allows any previous password.
                dias = int.Parse(Decrypt(par.valor));

                if (dias == -1)
                    return true;

                var query = from HU in DB.Historia_Usuario where HU.id_usuario == idUsuario select HU;
                var historic = query.ToList();

                if (historic.Count == 0)
                    return true;

                var actual = DateTime.Now;
                // With dias = 90, a row that ended 30 days ago is inside the window, and one that
                // ended 120 days ago is outside.
                var permitido = DateTime.Now.AddDays(-dias);

                // The open row ends at MaxDate, which is always inside the window. So reusing the
                // current password is rejected even when dias is 0.
                var result = (from p in historic where p.fin_historico >= permitido && p.password == password select p).FirstOrDefault();

                if (result == null)
                    return true;
                else
                    return false;
            }
            finally
            {
                if (DB != null)
                    DB.Dispose();
            }
        }

        public bool ParameterUnificarEmail(int companyId)
        {
            ElrerioDataContext DB = new ElrerioDataContext();

            try
            {
                string parUnifiedEmail = Encrypt("cuenta_correo_unificado");

                bool unificar;

                var par = (from P in DB.Parametros_Empresa join EPM in DB.Empresa_Parametros_Empresa on P.id_parametro equals EPM.id_parametro
                           where EPM.id_empresa == companyId && P.nombre_parametro == parUnifiedEmail select EPM).SingleOrDefault();

                // bool.Parse accepts "true" or "false" in any letter case and throws on any other
                // text.
                unificar = bool.Parse(Decrypt(par.valor));

                return unificar;
            }
            finally
            {
                if (DB != null)
                    DB.Dispose();
            }
        }
    }
}
