/*
 * Writes a company's name, logo and nine general settings in one unit of work on a single
 * ElrerioDataContext. It loads the company row and changes its name and logo. It then resolves the
 * id of each setting from the Parametros_Empresa catalog by a fixed name. Next it loads this
 * company's matching Empresa_Parametros_Empresa row for each setting and sets its valor to the
 * text form of the argument, passed through Encrypt. Every change is only tracked in memory until
 * the single SubmitChanges call at the end.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// ModelEnterpriseDesign
    /// <para>ModelEnterpriseDesign holds objects that represent organizational and company descriptive group.</para>
    /// </summary>
    public partial class ModelEnterpriseDesign : ModelBase
    {
        //Parameters Management
        #region Parameters management
        /// <summary>
        /// SaveParameters
        /// Save one or more general parameters of the organization
        /// </summary>
        /// <param name="CompanyId">Id of the company.</param>
        /// <param name="CompanyName">Name of the company.</param>
        /// <param name="CompanyLogo">Logo of the company.</param>
        /// <param name="ShowDescriptors">Indicates if descriptors show up.</param>
        /// <param name="NextReview">Next date that profile review should go into action.</param>
        /// <param name="AutomaticCode">Further referenced</param>
        /// <param name="Prefix">Further referenced</param>
        /// <param name="InteractiveExpiration">Further referenced</param>
        /// <param name="Reactivate">Further referenced</param>
        /// <param name="CompBasic">Further referenced</param>
        /// <param name="ShowPrivacyMessage">Indicates if the privacy message will show up to the employees.</param>
        /// <param name="AskForPersonalInfo">True if ethic questions (birthday and blood type) should be asked to the employees.
        /// </param>
        public void SaveParameters(
            int CompanyId,
            string CompanyName, 
            byte[] CompanyLogo, 
            bool ShowDescriptors,
            DateTime NextReview, 
            bool AutomaticCode, 
            string Prefix,
            int InteractiveExpiration, 
            int Reactivate,
            bool CompBasic,
            bool ShowPrivacyMessage,
            bool AskForPersonalInfo)
        {
            // Everything below runs inside one try; any failure is handed to GuardarError and then
            // rethrown, so the caller sees that the save failed.
            try
            {
                // The context is created and disposed within this call, so all of the following
                // changes are tracked by one context and are sent together by SubmitChanges.
                using (ElrerioDataContext db = new ElrerioDataContext())
                {
                    // SingleOrDefault throws InvalidOperationException if more than one Empresa
                    // row has this id, and gives null if none has it.
                    var company = db.Empresa.SingleOrDefault(e => e.id_empresa == CompanyId);

                    // Name and logo go straight onto the entity without passing through Encrypt,
                    // unlike the setting values below.
                    company.nombre = CompanyName;
                    // The byte array is assigned as given, so a null CompanyLogo is stored as
                    // null.
                    company.logo = CompanyLogo;

                    //Parameters Ids
                    int Mostrar_descriptores = db.Parametros_Empresa.Where(pe => pe.nombre_parametro == "dBoz0G5GXCho0fVQxzunVg7VEzV5NECUUndNRI1lOBU=")
                        .Select(pe => pe.id_parametro).Single();
                    // Each lookup compares nombre_parametro with a fixed literal and takes
                    // id_parametro. Single throws if the catalog holds zero or several rows with
                    // that name, which aborts the save before anything is written.
                    int Prox_revision_Perfiles = db.Parametros_Empresa.Where(pe => pe.nombre_parametro == "bamwSfCWXFS/r7ooU9SJMc4k+Hlrcbj184yRFly1zE8=")
                        .Select(pe => pe.id_parametro).Single();
                    int Codigo_Puesto_automatico = db.Parametros_Empresa.Where(pe => pe.nombre_parametro == "KqAo92VvsmXOqhLQ8Siol+hcHi29AYSgkt1IJvP3U9I=")
                        .Select(pe => pe.id_parametro).Single();
                    int Prefijo_Codigo_Puesto = db.Parametros_Empresa.Where(pe => pe.nombre_parametro == "2G+HW+hLwPcRpjJN6/va6N4JiJMVTNQ7WHCZQFFoHAA=")
                        .Select(pe => pe.id_parametro).Single();
                    int Interactive_Expiration = db.Parametros_Empresa.Where(pe => pe.nombre_parametro == "uNgWEgNw71tAZ8Gg5jveHu7JdedaleXIfJaiEXGrxI4=")
                        .Select(pe => pe.id_parametro).Single(); 
                    int Interactive_React = db.Parametros_Empresa.Where(pe => pe.nombre_parametro == "CHGPf3aaBU71gbJAwE8zRhrYjEHf6mkkec97iz9M9pA=")
                        .Select(pe => pe.id_parametro).Single(); 
                    int Competencia_Basica = db.Parametros_Empresa.Where(pe => pe.nombre_parametro == "v8lRRdeoDJlW6oCF/vBbg7A6qo2krP09nTp+ZH+Lg68=")
                        .Select(pe => pe.id_parametro).Single();
                    int mostrar_aviso_privacidad = db.Parametros_Empresa.Where(pe => pe.nombre_parametro == "W/V2FcGDD+fNTCg5a23i+rTwzAnfV+FXnOIcvCPQuX8=")
                        .Select(pe => pe.id_parametro).Single();
                    int informacion_personal = db.Parametros_Empresa.Where(pe => pe.nombre_parametro == "nYWEAQc5Vr6tamNVBBdVf6C3etg/Xm/Fk4fvGpwDynk=")
                        .Select(pe => pe.id_parametro).Single();
                    //===============================================================//

                    Empresa_Parametros_Empresa parameter = db.Empresa_Parametros_Empresa
                        .Single(e => e.id_empresa == CompanyId && e.id_parametro == Mostrar_descriptores);

                    // bool.ToString yields "True" or "False", and that text is what goes to
                    // Encrypt. The same holds for AutomaticCode, CompBasic, ShowPrivacyMessage and
                    // AskForPersonalInfo below. Each per-company row is fetched with Single, so
                    // the company must already have exactly one row for every setting.
                    parameter.valor = Encrypt(ShowDescriptors.ToString());

                    // The parameter variable is reused for each setting. Each earlier entity stays
                    // tracked by the context after the variable moves on, so its new valor is
                    // still submitted.
                    parameter = db.Empresa_Parametros_Empresa
                        .Single(e => e.id_empresa == CompanyId && e.id_parametro == Prox_revision_Perfiles);

                    // Only month and year are kept: the full English month name, a slash and the
                    // four-digit year. The day and time of NextReview are dropped. Fixing en-US
                    // keeps the month name in English whatever the current culture is.
                    parameter.valor = Encrypt(NextReview.ToString("MMMM/yyyy", new CultureInfo("en-US")));

                    //=============================================================
                    parameter = db.Empresa_Parametros_Empresa
                        .Single(e => e.id_empresa == CompanyId && e.id_parametro == Codigo_Puesto_automatico);
                    
                    parameter.valor = Encrypt(AutomaticCode.ToString());
                    //=============================================================

                    //=============================================================
                    parameter = db.Empresa_Parametros_Empresa
                        .Single(e => e.id_empresa == CompanyId && e.id_parametro == Prefijo_Codigo_Puesto);
                    
                    // string.ToString returns the same string. A null Prefix therefore throws here
                    // and ends in the catch with nothing submitted.
                    parameter.valor = Encrypt(Prefix.ToString());
                    //=============================================================

                    //=============================================================
                    parameter = db.Empresa_Parametros_Empresa
                        .Single(e => e.id_empresa == CompanyId && e.id_parametro == Interactive_Expiration);

                    // int.ToString uses the current culture. For a value such as 30 this gives
                    // "30". InteractiveExpiration and Reactivate are not range-checked, so zero or
                    // negative values are stored as given.
                    parameter.valor = Encrypt(InteractiveExpiration.ToString());
                    //=============================================================

                    //=============================================================
                    parameter = db.Empresa_Parametros_Empresa
                        .Single(e => e.id_empresa == CompanyId && e.id_parametro == Interactive_React);

                    parameter.valor = Encrypt(Reactivate.ToString());
                    //=============================================================

                    //=============================================================
                    parameter = db.Empresa_Parametros_Empresa
                        .Single(e => e.id_empresa == CompanyId && e.id_parametro == Competencia_Basica);

                    parameter.valor = Encrypt(CompBasic.ToString());
                    //=============================================================

                    //=============================================================
                    parameter = db.Empresa_Parametros_Empresa
                        .Single(e => e.id_empresa == CompanyId && e.id_parametro == mostrar_aviso_privacidad);

                    parameter.valor = Encrypt(ShowPrivacyMessage.ToString());
                    //=============================================================

                    //=============================================================
                    parameter = db.Empresa_Parametros_Empresa
                        .Single(e => e.id_empresa == CompanyId && e.id_parametro == informacion_personal);

                    parameter.valor = Encrypt(AskForPersonalInfo.ToString());
                    //=============================================================
                    
                    db.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                // GuardarError receives the exception before it leaves the method. Because the
                // exception is thrown before SubmitChanges, none of the tracked edits reach the
                // database.
                this.GuardarError(ex);
                // A bare throw rethrows the same exception object, so the caller gets the original
                // type and stack trace.
                throw;
            }
        }
        #endregion
    }
}
