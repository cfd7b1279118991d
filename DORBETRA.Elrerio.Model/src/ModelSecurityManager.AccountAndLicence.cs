/*
 * Handles stored credentials, contract validity and concurrent-session licensing for companies.
 * Every method opens its own ElrerioDataContext and disposes it before returning. Credential reads
 * decrypt the stored login and password, while the contract checks decrypt the stored dates.
 * Session rows tie each company to its logged-in users. UsuariosLicencia adds rows up to the
 * contract's user cap, and SesionActiva deletes rows past their age limits before reporting
 * whether the user still has one.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Data.Odbc;
using System.Linq.Expressions;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelSecurityManager : ModelBase
    {
        /// <summary>
        /// Returns one row per matching user, with login and password columns both decrypted. A
        /// null login makes the filter compare U.login with itself, so it keeps every user. The
        /// login argument is compared with the stored value as it is.
        /// </summary>
        public DataTable GetSettings(object UserID, string login, string strKey)
        {

            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                if (UserID == null)
                {
                    var usuarios = from U in context.Usuario
                                   where U.login == (login == null ? U.login : login )
                                   select new
                                   {
                                       login = Decrypt(U.login),
                                       password = Decrypt(U.password)
                                   };
                    return usuarios.AsDataTable();
                }
                else
                {

                    // UserID is cast to int, so a boxed value of any other type throws
                    // InvalidCastException.
                    var usuarios = from U in context.Usuario
                                   where U.id_usuario == (int)UserID && U.login == (login == null ? U.login : login)
                                   select new
                                   {
                                       login = Decrypt(U.login),
                                       password = Decrypt(U.password)
                                   };
                    return usuarios.AsDataTable();
                }
            }

        }

        /// <summary>
        /// Writes StrLogin and StrDorbetra to the user's row exactly as they are passed in. Single
        /// throws unless exactly one row has this id.
        /// </summary>
        public void ChangeUserAccount(int UserID, string StrLogin, string StrDorbetra, string strKey)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                Usuario usuario =
                    context.Usuario.Where(U => U.id_usuario == UserID).Single();

                if (usuario != null)
                {
                    usuario.login = StrLogin;
                    usuario.password = StrDorbetra;
                    context.SubmitChanges();
                }
            }
        }

        /// <summary>
        /// True when the current time lies within the active contract's decrypted start and end
        /// dates.
        /// </summary>
        private bool isActiveContract(int companyID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // SingleOrDefault throws if more than one row for the company matches the fixed
                // bit_activo value.
                var ActiveContract = (from C in context.Contratos
                                      where C.id_empresa == companyID && C.bit_activo == "DqY5fsGLUXZ/TGbzoeTi/A=="
                                      select new
                                      {
                                          fecha_vencimiento = C.fecha_vencimiento,
                                          fecha_inicio = C.fecha_inicio
                                      }).SingleOrDefault();
                
                //Convertimos en Fortmato fecha las fechas que vienen como string. Quitamos "a.m." DateTime lo carga como PM por defecto.
                Nullable<DateTime> vencimiento = DateTime.Parse(Decrypt(ActiveContract.fecha_vencimiento).Replace("a.m.", "").Replace("p.m.", "").Replace("a. m.", "").Replace("p. m.", ""));
                Nullable<DateTime> fecInicio = DateTime.Parse(Decrypt(ActiveContract.fecha_inicio).Replace("a.m.", "").Replace("p.m.", "").Replace("a. m.", "").Replace("p. m.", ""));

                // Both ends are inclusive. For a contract running 1 Jan to 31 Jan, a check on 15
                // Jan returns true and one on 1 Feb returns false.
                if (!(vencimiento >= DateTime.Now && fecInicio <= DateTime.Now))
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// Enforces the contract's concurrent-user limit. It returns false when the company already
        /// holds that many session rows. Otherwise it records a new session row for this login and
        /// returns true.
        /// </summary>
        private bool UsuariosLicencia(int companyID, string Login)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                int? usuariosContrato = (from contrato in context.Contratos
                                         where contrato.id_empresa == companyID && contrato.bit_activo == "DqY5fsGLUXZ/TGbzoeTi/A=="
                                         select contrato.usuarios_concurrentes).Single();

                // A cap of null or zero fails this test, because comparing a null int? gives
                // false. That case returns true, so the company is unlimited.
                if (usuariosContrato > 0)
                {
                    var ses = from sesiones in context.Sesiones
                              where sesiones.Id_Empresa == companyID
                              select sesiones.Valor;

                    int totalSesiones = ses.Count();
                    // With a cap of 5 and 5 existing session rows, the count reaches the cap and
                    // the login is refused.
                    if (totalSesiones >= usuariosContrato)
                        return false;

                    var User = (from us in context.Usuario
                                where us.login == Login
                                select us.id_usuario).ToList();

                    Sesiones ses_ = new Sesiones();

                    ses_.Id_Empresa = companyID;
                    // Valor stores the user id as text, which is how SesionActiva later finds this
                    // row.
                    ses_.Sesion = "USUARIO_INTERACTIVE";
                    // If no user has this login, the list is empty and indexing it throws.
                    ses_.Valor = User[0].ToString();
                    ses_.Fecha_Registro = DateTime.Now;
                    context.Sesiones.InsertOnSubmit(ses_);
                    context.SubmitChanges();
                }
                else
                   return true; 
            }
            return true;
        }

        /// <summary>
        /// Deletes expired session rows, then reports whether this user still holds a session in
        /// the company. Single throws unless the login and password match exactly one user.
        /// </summary>
        private bool SesionActiva(string Login, int companyID, string password)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                var idUsuario = (from u in context.Usuario
                              where u.login == Login && u.password == password
                              select u.id_usuario).Single();

                var ses = from s in context.Sesiones
                          where s.Valor == idUsuario.ToString()
                          select s;

                var sesionesEmp = from s in context.Sesiones
                                  where s.Id_Empresa == companyID
                                  select s;

                // The user's own rows expire after 15 minutes. Deletions are only queued until
                // SubmitChanges runs.
                foreach (Sesiones v in ses)
                {
                    TimeSpan span = System.DateTime.Now - v.Fecha_Registro;
                    if (span.TotalMinutes >= 15)
                    {
                        Sesiones ses_ = context.Sesiones.Single(s => s.Id_Sesion == v.Id_Sesion);
                        context.Sesiones.DeleteOnSubmit(ses_);
                    }
                }

                // The company's rows use a longer 120-minute limit, so a row is removed by
                // whichever limit it reaches first.
                foreach (Sesiones v in sesionesEmp)
                {
                    TimeSpan span = System.DateTime.Now - v.Fecha_Registro;
                    if (span.TotalMinutes >= 120)
                    {
                        Sesiones ses_ = context.Sesiones.Single(s => s.Id_Sesion == v.Id_Sesion);
                        context.Sesiones.DeleteOnSubmit(ses_);
                    }
                }
                // Applies all queued deletions at once, so the check below sees only the rows that
                // remain.
                context.SubmitChanges();

                List<int> UserID = (from us in context.Usuario
                                    where us.login == Login && us.password == password
                                    select us.id_usuario).ToList();

                if (UserID.Count() > 0)
                {
                    var RecUser = from s in context.Sesiones
                                  where s.Id_Empresa == companyID && s.Valor == UserID[0].ToString()
                                  select s;

                    // A row registered 20 minutes ago was deleted above, so the result is false.
                    if (RecUser.Count() > 0)
                        return true;
                    else
                        return false;
                }
                else
                    return true;
            }
        }
    }
}
