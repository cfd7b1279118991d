/*
 * Handles sign-in, sign-out, language switching, session upkeep and the anonymous candidate
 * self-registration reached through short links. The credential post first checks the environment:
 * the cloud setting, or else the padlock key through SecurityModel. It may then check the user
 * against the external Autentication service and create a local user, validates the local account,
 * writes a forms ticket whose user data is the identity as JSON, and records the session start.
 * The gateway GUID and token actions build the same kind of ticket by other routes.
 * SavePersonalInformation stores the registered process id in Session["ShortUrlProcessId"], and
 * goCandidatetoInteractive accepts only that id, so a candidate must save before asking for the
 * interactive link in the same session. Identity comes from BaseController, which fills it in
 * Initialize only when the request identity is a PyxoomHelperIdentity.
 */
using DORBETRA.Elrerio.Helper.Classes;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Classes.Enums;
using DORBETRA.Elrerio.Helper.Classes.Security;
using DORBETRA.Elrerio.Helper.Classes.ViewModels;
using DORBETRA.Elrerio.Helper.Enums;
using DORBETRA.Elrerio.Helper.Models;
using DORBETRA.Elrerio.Helper.Models.Configuration;
using DORBETRA.Elrerio.Helper.ViewModels;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.Utility;
using DORBETRA.Elrerio.Utility.Entities;
using DORBETRA.Elrerio.Utility.ViewModels;
using System;
using System.Configuration;
using System.Globalization;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using Newtonsoft.Json;
using DORBETRA.Elrerio.Utility.Enums;
using JaltaNor;
using System.Collections.Generic;
using System.Threading;

namespace DORBETRA.Elrerio.Helper.Controllers
{
    /// <summary>
    /// Relies on BaseController for Identity, IsCloudEnvironment, IsNetFundationEnviroment,
    /// TimeRenewSessionMinutes, the mail template URIs and SQLKeyCode. All of these are read from
    /// configuration or the request each time the controller is created.
    /// </summary>
    public class HomeController : BaseController
    {
        /// <summary>
        /// Ends the stored session record and signs out, then answers with the GET Login page built
        /// in the same request.
        /// </summary>
        [Authorize]
        public ActionResult Logout()
        {
            if (HttpContext.User.Identity.IsAuthenticated)
            {
                try
                {
                    SecurityModel security = new SecurityModel();
                    // Uses Identity.UserId, so this depends on BaseController.Initialize having
                    // taken the identity from the request. The finally block still signs the user
                    // out when recording the session end throws, but the exception then propagates
                    // past this action.
                    security.UserSesionEnd(Identity.UserId);
                }
                finally
                {
                    FormsAuthentication.SignOut();
                }
            }

            // Calls the GET Login overload directly rather than redirecting, so that action's
            // branches run here with an empty returnUrl. Any of its redirects that depend on
            // returnUrl therefore fall back to Process Index.
            return Login(string.Empty);
        }

        [AllowAnonymous]
        public ActionResult Login(string returnUrl, string ShowMessageModel = null)
        {
            // Se incluye la alerta cuando se mandan los parametros por medio del gateway
            string messageAlert = ShowMessageModel ?? Request.QueryString["ShowMessageModel"];
            // The gateway can send the temporary GUID either as a form field or in the query
            // string. The form value wins when both are present.
            string EsGuid = Request.Form["EsGuid"];
            if (string.IsNullOrEmpty(EsGuid))
                EsGuid = Request.QueryString["EsGuid"];

            // En los ambientes en la nube se omite el proceso de revision del candado y se libera el acceso
            bool isCloudEnvironment = IsCloudEnvironment;
            // Stays false in the cloud, where the padlock check is skipped, and also when
            // CheckHaspKey throws. In that case the service error is added to ModelState and the
            // GUID branch below reports a padlock status message as well.
            bool isLocalEnvironment = false;
            if(!isCloudEnvironment)
            {
                try
                {
                    isLocalEnvironment = SecurityModel.CheckHaspKey();
                }
                catch (Exception)
                {
                    ModelState.AddModelError(string.Empty, LngGeneral.PadLockServiceNotFound);
                }
            }

            // The gateway sign-in runs only when a GUID came in. Without one, the action just
            // shows the login page, or signs an already authenticated user out.
            if (!string.IsNullOrEmpty(EsGuid))
            {
                if(isCloudEnvironment || isLocalEnvironment) // Se realiza el login desde el gateway
                {
                    SecurityModel security = new SecurityModel();
                    string usr = SecurityModel.GetUserByGuidTemp(EsGuid); // Ya no se revisa el password mediante el GUID, solo el usuario

                    // An unknown or expired GUID adds the user-not-found error. Execution then
                    // continues to the logo lookup and the page render.
                    if (string.IsNullOrEmpty(usr))
                        ModelState.AddModelError(string.Empty, LngGeneral.LoginMsgUserNotFound);
                    else
                    {

                        // The account is looked up by the user name resolved from the GUID. That
                        // name is passed as returned here, while the form post passes an encrypted
                        // name instead.
                        PyxoomHelperIdentity ph_identity = SecurityModel.GetUserAccount(usr);

                        FormsAuthentication.SetAuthCookie(ph_identity.Name, false);

                        string userData = Newtonsoft.Json.JsonConvert.SerializeObject(ph_identity);

                        // SetAuthCookie above is followed by a hand-built ticket cookie under the
                        // same FormsCookieName. The hand-built ticket carries the whole identity
                        // as JSON in UserData, expires 60 minutes after issue and is not
                        // persistent.
                        FormsAuthenticationTicket fat = new FormsAuthenticationTicket(1, ph_identity.Name, DateTime.Now, DateTime.Now.AddMinutes(60), false, userData);
                        string ticket = FormsAuthentication.Encrypt(fat);
                        HttpCookie authCookie = new HttpCookie(FormsAuthentication.FormsCookieName, ticket);
                        authCookie.HttpOnly = true;
                        // The cookie is marked Secure only when this request itself came over
                        // HTTPS. On a plain HTTP request it is sent without that flag.
                        authCookie.Secure = Request.IsSecureConnection;
                        Response.Cookies.Add(authCookie);

                        string ip = Network.GetVisitorIPAddress(ControllerContext.HttpContext.Request);
                        string host = Network.GetVisitorMachineName(ControllerContext.HttpContext.Request);
                        // Records the session start with the visitor's IP, machine name and
                        // ASP.NET session id. The form post later asks UserSesionActive about
                        // these records when deciding whether another session is open.
                        security.UserSesionInit(ph_identity.UserId, ip, host, Session.SessionID);

                        // Redirects only to a local path that starts with exactly one slash and is
                        // longer than one character. For example, "/Process/Index" is followed,
                        // while "/", "//host/x" and "/\\host" all fall back to Process Index, as
                        // does an empty value, which IsLocalUrl rejects.
                        if (Url.IsLocalUrl(returnUrl) && returnUrl.Length > 1 && returnUrl.StartsWith("/") && !returnUrl.StartsWith("//") && !returnUrl.StartsWith("/\\"))
                            return Redirect(returnUrl);
                        else
                            return RedirectToAction(ActionEnum.Process_Index,ControllerEnum.Process);
                    }
                }
                else
                {
                    // Only the exact status text "FEATUREEXPIRED" gives the expired-padlock
                    // message. Every other status is reported as a missing key.
                    if (SecurityModel.CheckHaspKeyStatus().Equals("FEATUREEXPIRED"))
                        ModelState.AddModelError(string.Empty, LngGeneral.PadLockExpired);
                    else
                        ModelState.AddModelError(string.Empty, LngGeneral.PadLockKeyNotFound);
                }

                // In the GET action the company-less logo is loaded only on the GUID path. The
                // plain login page therefore renders without ViewBag.Logo.
                byte[] logo = SecurityModel.GetLogo(0); // 0 = No company
                if (logo != null && logo.Length > 0)
                    ViewBag.Logo = Convert.ToBase64String(logo);
            }

            // An already signed-in user who opens the login page is logged out here. A successful
            // GUID sign-in never reaches this point because it returned a redirect above.
            if (HttpContext.User.Identity.IsAuthenticated)
            {
                ViewBag.ReturnUrl = returnUrl;
                try
                {
                    // The session end is recorded only when the network is reachable. The finally
                    // block still clears the cookie and signs out even if that call throws.
                    if(Network.HasConnection)
                    {
                        SecurityModel security = new SecurityModel();
                        security.UserSesionEnd(Identity.UserId);
                    }
                }
                finally
                {
                    // Drops any auth cookie already queued on this response, for example one set
                    // earlier in this request, before SignOut writes its own cookie.
                    Response.Cookies.Remove(System.Web.Security.FormsAuthentication.FormsCookieName);
                    FormsAuthentication.SignOut();
                    // Tras cerrar sesion se manda aviso de la misma.
                    FormsAuthentication.RedirectToLoginPage(((messageAlert == null) ? string.Empty: "ShowMessageModel=" + messageAlert));
                }
            }
            else if (null != messageAlert)
                ModelState.AddModelError(string.Empty, messageAlert);

            return View();
        }

        /// <summary>
        /// Handles the credential form. Every path that does not redirect or return early
        /// re-renders the login view with the posted model. Any exception ends in the outer catch,
        /// which shows its message as a model error.
        /// </summary>
        [HttpPost]
        [AllowAnonymous]
        [ValidateAntiForgeryToken]
        public ActionResult Login(LoginViewModel model, string returnUrl)
        {
            try
            {
                ViewBag.ReturnUrl = returnUrl;

                bool isCloudEnvironment = IsCloudEnvironment;

                if (ModelState.IsValid)
                {
                    // Both values are trimmed before they are encrypted, so the stored credentials
                    // are compared using text without surrounding spaces.
                    model.userName = model.userName.Trim();
                    model.password = model.password.Trim();

                    bool isLocalEnvironment = false;
                    if(!isCloudEnvironment)
                    {
                        try
                        {
                            isLocalEnvironment = SecurityModel.CheckHaspKey();
                        }
                        catch (Exception)
                        {
                            ModelState.AddModelError(string.Empty, LngGeneral.PadLockServiceNotFound);
                            // Unlike the GET action, a failing padlock service ends the request at
                            // once, without loading the logo.
                            return View(model);
                        }                        
                    }
                    if(isCloudEnvironment || isLocalEnvironment)
                    {
                        SecurityModel security = new SecurityModel();
                        // The local account checks all receive the encrypted user name and
                        // password, and the local user created from the external service is saved
                        // with these same encrypted values.
                        string encryptUser = Encryption.Encrypt(model.userName);
                        string encryptPass = Encryption.Encrypt(model.password);

                        Autentication netAut= new Autentication();
                        // Starts as true so that, when IsNetFundationEnviroment is off, the
                        // external step is skipped and the flow goes straight to the local account
                        // check.
                        bool isLogin = true;
                        string rol = string.Empty;
                        if(IsNetFundationEnviroment)
                        {
                            netAut.Login(model.userName, model.password);
                            // Se omite la validacion de credenciales de NetFundation para el usuario interno de soporte
                            if(model.userName.ToLower() == "sup00dev")
                                isLogin = true;
                            else
                            {
                                if(netAut.IsLoginOK)
                                {
                                    // Takes the role name from the response's RoleItem.
                                    // getStringRole returns an empty string for any name outside
                                    // the three admitted roles.
                                    rol = getStringRole(netAut.UserResponse.ValidateUserCredentialsResponse.businessResponse.DomaintItemsResult.UserRoles.RoleItem);
                                    if(rol != null && rol != string.Empty){
                                        // Sign-in then depends on creating the local person and
                                        // user. A failed NewUser sets isLogin to false, and the
                                        // error cases below decide the message.
                                        isLogin = CreatePersonObject(netAut.UserResponse, netAut.DefaultCompany, encryptUser, encryptPass, rol);
                                    }
                                    else
                                        isLogin = false;
                                }
                                else
                                    isLogin = netAut.IsLoginOK;
                            }
                        }

                        // The error cases are checked in order: the response was not received
                        // correctly, the credentials were rejected, or no admitted role was found.
                        // When none of them holds, for example after the local user could not be
                        // created, no message is added, but the collected errors are still logged.
                        if (!isLogin)
                        {
                            // Case I. Something went wrong recieving off the responses from NetFundation
                            if(!netAut.ItWasInformationSentCorrectly)
                                ModelState.AddModelError(string.Empty, LngElrerioHelper.NetFundationServerError);
                            // Case II. User login did not succeed, which can mean two things, wrong password or wrong username
                            else if (!netAut.IsLoginOK) 
                                ModelState.AddModelError(string.Empty, LngElrerioHelper.NetFundationLoginError);
                            // Case III. The user has no admitted role, and is, therefore, being rejected
                            else if(rol == null || rol == string.Empty)
                                ModelState.AddModelError(string.Empty, LngElrerioHelper.AccessDenied);

                            // Logging errors to DB
                            using (Entities context = new Entities())
                            {
                                // Each text in netAut.Errors is logged on its own, using the
                                // connection string of a short-lived Entities context that is
                                // disposed after the loop.
                                foreach(string error in netAut.Errors)
                                {
                                    CatchError.LogSQLExceptions(error, context.Database.Connection.ConnectionString);
                                }
                            }         
                        }
                        else if (security.ValidateUserAccount(encryptUser, encryptPass))
                        {   // acceso a la aplicacion => Autenticacion lograda
                            // The expired check runs before the open-session check. An expired
                            // user therefore sees only the expiry message, even if another session
                            // is also active.
                            PyxoomHelperIdentity ph_identity = SecurityModel.GetUserAccount(encryptUser);
                            // Se comprueba que SQL venga con la leyenda de Expirado del Usuario
                            bool validar = SecurityModel.ValidateUserExpired(ph_identity.UserId);
                            if(validar) // en caso de ser expirado, se envia el mensaje al usuario
                                ModelState.AddModelError(string.Empty, LngGeneral.LoginUserExpired);
                            // Se comprueba que el usuario no este logueado
                            else if (security.UserSesionActive(ph_identity.UserId, TimeRenewSessionMinutes))
                                ModelState.AddModelError(string.Empty, LngGeneral.LoginOtherSesion);
                            else
                            {
                                FormsAuthentication.SetAuthCookie(model.userName, false);

                                string userData = Newtonsoft.Json.JsonConvert.SerializeObject(ph_identity);

                                // Same ticket as the gateway path, except that the ticket name is
                                // the trimmed typed user name rather than the identity's Name.
                                FormsAuthenticationTicket fat = new FormsAuthenticationTicket(1, model.userName, DateTime.Now, DateTime.Now.AddMinutes(60), false, userData);
                                string ticket = FormsAuthentication.Encrypt(fat);
                                HttpCookie authCookie = new HttpCookie(FormsAuthentication.FormsCookieName, ticket);
                                authCookie.HttpOnly = true;
                                authCookie.Secure = Request.IsSecureConnection;
                                Response.Cookies.Add(authCookie);

                                string ip = Network.GetVisitorIPAddress(ControllerContext.HttpContext.Request);
                                string host = Network.GetVisitorMachineName(ControllerContext.HttpContext.Request);

                                // The "PROD" flag stays in session state for later requests.
                                // LoginToken sets the same value.
                                HttpContext.Session["SessionUser"] = "PROD"; // Tipo de usuario para referenciarse al motor de BD directamente
                                // Redirect para admins.
                                if (ph_identity.Rol == RolEnum.SuperAdministrador.ToString())
                                {
                                    ViewBag.CompanyId = ph_identity.CompanyId; // Inicializa que no sea 0
                                    // The super-administrator role redirects before UserSesionInit
                                    // runs, so no session record is written for that role at
                                    // sign-in.
                                    return RedirectToAction(ActionEnum.Home_SessionManager); // Redirige a las sesiones en los admins
                                }
                                // Guardar los datos de la Sesión de un Usuario no Administrador
                                security.UserSesionInit(ph_identity.UserId, ip, host, Session.SessionID);

                                // Same local-path rule as in the GET action, for example
                                // "/Process/Index" is followed and "//host" is not.
                                if (Url.IsLocalUrl(returnUrl) && returnUrl.Length > 1 && returnUrl.StartsWith("/") && !returnUrl.StartsWith("//") && !returnUrl.StartsWith("/\\"))
                                    return Redirect(returnUrl);
                                else
                                    return RedirectToAction(ActionEnum.Process_Index, ControllerEnum.Process);
                            }
                        }
                        else // Se valida si entro con un JWT del gateway; en ese caso el JWT viene como parte de la URL
                        {
                            // When the regular account check fails, the credentials are tried as a
                            // query user. A match renders the SendQueryUser view instead of
                            // signing in with a ticket.
                            if (security.ValidateQueryUser(encryptUser, encryptPass))
                            {
                                PyxoomHelperIdentity elrerioIdentity = SecurityModel.GetUserAccount(encryptUser);
                                Dictionary<string, string> urlToken = ProcessModel.GetToken(elrerioIdentity.UserId); // Url para que abra con el aplicativo

                                // FindLast takes the last menu entry titled exactly "Tracking". If
                                // there is none it returns null, reading url throws, and the outer
                                // catch turns that into a model error.
                                UrlMenu trackingUrlMenu = BaseModel.GetUrls(elrerioIdentity.UserId, elrerioIdentity.LanguageId).FindLast(f => f.title == "Tracking");
                                // SUSTITUYE LA URL;
                                SendQueryUserViewModel sendQueryUserViewModel = new SendQueryUserViewModel();
                                sendQueryUserViewModel.Page = trackingUrlMenu.url;
                                // Each pair overwrites Url and GuidCA, so with several tokens only
                                // the last pair in the dictionary's enumeration order reaches the
                                // view. With none, both keep their defaults.
                                if (urlToken.Count > 0)
                                    foreach (KeyValuePair<string, string> urlIterator in urlToken)
                                    {
                                        sendQueryUserViewModel.Url = urlIterator.Key;
                                        sendQueryUserViewModel.GuidCA = urlIterator.Value;
                                    }
                                return View("SendQueryUser", sendQueryUserViewModel);
                            }
                            else
                                ModelState.AddModelError(string.Empty, LngGeneral.LoginMsgUserNotFound);
                        }
                    }
                    else
                    {
                        // Neither the cloud setting nor a valid padlock key allowed access. The
                        // padlock status text decides between the expired message and the
                        // missing-key message.
                        if (SecurityModel.CheckHaspKeyStatus().Equals("FEATUREEXPIRED"))
                            ModelState.AddModelError(string.Empty, LngGeneral.PadLockExpired);
                        else
                            ModelState.AddModelError(string.Empty, LngGeneral.PadLockKeyNotFound);
                    }
                }

                // Unlike the GET action, the post loads the logo on every path that reaches here,
                // including after a failed sign-in.
                byte[] logo = SecurityModel.GetLogo(0); // 0 = No company
                if (logo != null && logo.Length > 0)
                    ViewBag.Logo = Convert.ToBase64String(logo);
            }
            catch (Exception ex)
            {
                // Any exception from the steps above, including database and service calls, is
                // shown to the user as its raw message.
                ModelState.AddModelError(string.Empty, ex.Message );
            }

            return View(model);
        }
        // Crea en BD la persona, el usuario y el rol
        private bool CreatePersonObject(UserResponse userResponse, int defaultCompany, string encryptUser, string encryptPassword, string userRole)
        {
            bool requestResult = false;
            
            if (userResponse != null)
            if (userResponse.ValidateUserCredentialsResponse != null)
            if (userResponse.ValidateUserCredentialsResponse.businessResponse != null)
            if (userResponse.ValidateUserCredentialsResponse.businessResponse.DomaintItemsResult != null)
            if (userResponse.ValidateUserCredentialsResponse.businessResponse.DomaintItemsResult.UserDetail != null)
            { // Rol NetFundation
                UserDetail userDetail = userResponse.ValidateUserCredentialsResponse.businessResponse.DomaintItemsResult.UserDetail;
                // Si no hay error, continuamos, guardando el usuario
                RolEnum role = RolEnum.Corrupto;
                // Maps the admitted role name to RolEnum with exact, case-sensitive matches. The
                // single call site passes a name already filtered by getStringRole, so the
                // Corrupto default applies only to other input.
                if(userRole == "Administrador")
                    role = RolEnum.Administrador;
                else if(userRole == "Colaborador")
                    role = RolEnum.Colaborador;
                else if(userRole == "Consulta")
                    role = RolEnum.Consulta;
                
                // Builds the person from the service's first name, last name and email, and fills
                // the rest with fixed values. These include a fresh GUID as the personal
                // identifier, the current time as the registration date, and a fallback address
                // when the service sends no email.
                requestResult = SecurityModel.NewUser(new DORBETRA.Elrerio.Helper.Models.Persona()
                                                        {
                                                            id_empresa = defaultCompany,
                                                            identificador_personal = Guid.NewGuid().ToString(),
                                                            primer_nombre = userDetail.FirstName,
                                                            apellido_paterno = userDetail.LastName,
                                                            fecha_registro = DateTime.Now,
                                                            sexo = "F",
                                                            correo_electronico = userDetail.EmailAddress ?? "noemail@company.com",
                                                            bit_RH = true,
                                                            bit_autoriza = true,
                                                            bit_reporte_normalizacion = false,
                                                            bit_all = true,
                                                            eliminado = false,
                                                            recurso_clave = false
                                                        }, encryptUser, encryptPassword, role);
            }
            return requestResult;
        }
        // Obtiene el string del rol, puede devolver string.Empty
        private string getStringRole(RoleItem rol)
        {
            // List.Contains compares names exactly and case-sensitively. For example, "Consulta"
            // is admitted while "consulta" yields an empty string, which the caller treats as
            // access denied.
            List<string> options = new List<string>(); 
            options.Add("Administrador");
            options.Add("Colaborador");
            options.Add("Consulta");
            string admittedRole = string.Empty;
            if(options.Contains(rol.Name))
                admittedRole = rol.Name;

            return admittedRole;
        }
        [AllowAnonymous]
        public ActionResult LoginDevelopment(string u)
        {
            // DESARROLLO
            // Solo para desarrollo internamente, es omitida la validación
            PyxoomHelperIdentity ph_identity = SecurityModel.GetUserAccount(Encryption.Encrypt(u));
            FormsAuthentication.SetAuthCookie(u, false);

            string userData = Newtonsoft.Json.JsonConvert.SerializeObject(ph_identity);

            FormsAuthenticationTicket fat = new FormsAuthenticationTicket(1, u, DateTime.Now, DateTime.Now.AddMinutes(60), false, userData);
            string ticket = FormsAuthentication.Encrypt(fat);
            HttpCookie authCookie = new HttpCookie(FormsAuthentication.FormsCookieName, ticket);
            authCookie.HttpOnly = true;
            authCookie.Secure = Request.IsSecureConnection;
            Response.Cookies.Add(authCookie);

            string ip = Network.GetVisitorIPAddress(ControllerContext.HttpContext.Request);
            string host = Network.GetVisitorMachineName(ControllerContext.HttpContext.Request);

            SecurityModel security = new SecurityModel();
            security.UserSesionInit(ph_identity.UserId, ip, host, Session.SessionID);

            return RedirectToAction(ActionEnum.Process_Index,ControllerEnum.Process);
        }

        // Login temporal
        public ActionResult LoginToken(string token)
        {
            // Resolves the temporary GUID to a user name and loads that account. The ticket name
            // below is the token itself, not the user name, while the identity in UserData carries
            // the account's details.
            PyxoomHelperIdentity ph_identity = SecurityModel.GetUserAccount(SecurityModel.GetUserByGuidTemp(token));
            FormsAuthentication.SetAuthCookie(token, false);

            string userData = Newtonsoft.Json.JsonConvert.SerializeObject(ph_identity);

            FormsAuthenticationTicket fat = new FormsAuthenticationTicket(1, token, DateTime.Now, DateTime.Now.AddMinutes(60), false, userData);
            string ticket = FormsAuthentication.Encrypt(fat);
            HttpCookie authCookie = new HttpCookie(FormsAuthentication.FormsCookieName, ticket);
            authCookie.HttpOnly = true;
            authCookie.Secure = Request.IsSecureConnection;
            Response.Cookies.Add(authCookie);

            string ip = Network.GetVisitorIPAddress(ControllerContext.HttpContext.Request);
            string host = Network.GetVisitorMachineName(ControllerContext.HttpContext.Request);

            SecurityModel security = new SecurityModel();
            security.UserSesionInit(ph_identity.UserId, ip, host, Session.SessionID);
            // Sets the same session user flag as the form post, then writes the session record
            // with the visitor's IP and machine name before sending the user to Process Index.
            HttpContext.Session["SessionUser"] = "PROD";
            return RedirectToAction(ActionEnum.Process_Index, ControllerEnum.Process);
        }

        public JsonResult LanguageResourcesList()
        {
            Dictionary<string, string> resources = new Dictionary<string, string>();
            // Fills the dictionary from the helper's resource manager for the current UI culture.
            // BaseController.Initialize sets that culture from the identity's language, and script
            // can read the strings through a GET request.
            LanguageProvider.LoadResources(CultureInfo.CurrentUICulture, resources, LngElrerioHelper.ResourceManager);
            return Json(resources, JsonRequestBehavior.AllowGet);
        }

        public JsonResult SetLanguage(string lang, int langId)
        {
            PyxoomHelperIdentity ph_identity = Identity;


            Dictionary<string, string> resources = new Dictionary<string, string>();

            // Id 1 forces "es-MX" and id 2 forces "en-US". Any other id keeps the lang text the
            // caller sent, for example langId 3 with "fr-FR" sets "fr-FR".
            if (langId == 1)
            {
                lang = "es-MX";
            }
            else if (langId == 2)
            {
                lang = "en-US";
            }
            // The culture changes for the rest of this request. The ticket rewrite below makes the
            // choice last, because Initialize reads LanguageAbbr from the ticket identity on later
            // requests.
            LanguageProvider.SetCultureInfo(lang);

            HttpCookie cookie = Request.Cookies[FormsAuthentication.FormsCookieName];
            // The ticket is rewritten only for an authenticated user whose auth cookie came with
            // the request. Otherwise only this request's culture changes.
            if (User.Identity != null && User.Identity.IsAuthenticated && cookie != null)
            {
                FormsAuthenticationTicket ticket = FormsAuthentication.Decrypt(cookie.Value);
                // Only the values passed here, plus the four set below, are carried from the
                // current identity into the new ticket.
                PyxoomHelperIdentity updatedIdentity = new PyxoomHelperIdentity(ph_identity.UserName, ph_identity.UserId, ph_identity.CompanyId, ph_identity.Rol, ph_identity.UserName, ph_identity.IsCorporate);

                updatedIdentity.LanguageAbbr = lang;
                updatedIdentity.LanguageId = langId;
                updatedIdentity.ShowCloseButton = Identity.ShowCloseButton; // Se conserva el valor para no modificar el campo
                updatedIdentity.ProcessId = Identity.ProcessId;

                FormsAuthentication.SetAuthCookie(ticket.Name, false);
                string userData = Newtonsoft.Json.JsonConvert.SerializeObject(updatedIdentity);

                // The rewritten ticket restarts the 60-minute lifetime from now and keeps the
                // original ticket's name.
                FormsAuthenticationTicket newTicket = new FormsAuthenticationTicket(1, ticket.Name, DateTime.Now, DateTime.Now.AddMinutes(60), false, userData);
                string stringAuthenticationCookie = FormsAuthentication.Encrypt(newTicket);
                HttpCookie authCookie = new HttpCookie(FormsAuthentication.FormsCookieName, stringAuthenticationCookie);
                authCookie.HttpOnly = true;
                authCookie.Secure = Request.IsSecureConnection;
                Response.Cookies.Add(authCookie);
            }
            // The resources dictionary is never filled, so the response is an empty JSON object
            // whatever the language.
            return Json(resources, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetLanguages()
        {
            // Returns languages keyed by id, named in the signed-in user's current language.
            Dictionary<int, string> languages = BaseModel.GetLanguages(Identity.LanguageId);
            return Json(languages, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Script can call this authorized empty action so that each call keeps the browser's
        /// session in use.
        /// </summary>
        [Authorize]
        public virtual void CheckSession() // No quitar
        { /*Con esto se mantiene viva la sesión con el navegador*/ }

        /// <summary>
        /// Anonymous POST that always answers true, so script can test whether the server answers
        /// without needing a session.
        /// </summary>
        [AllowAnonymous]
        [HttpPost]
        public JsonResult Ping() // No quitar
        { return Json(true, JsonRequestBehavior.AllowGet); }

        [Authorize]
        public ActionResult About()
        {
            List<LicencingUserInfo> licencingsInfo = new List<LicencingUserInfo>();
            // Solo el administrador tiene derechos para ver la informacion de esta pantalla
            ViewBag.Title = "Acerca de";
            // Only the exact "Administrador" role string shows the licence data. A
            // SuperAdministrador identity, for example, gets an empty list.
            ViewBag.IsInfoVisible = (Identity.Rol == RolEnum.Administrador.ToString());
            // ShowEvaluations must hold text that Convert.ToBoolean accepts, such as "true" or
            // "False".
            ViewBag.IsEvaluationInvisible = Convert.ToBoolean(ConfigurationManager.AppSettings["ShowEvaluations"].ToString());

            // Color default de los menus
            ViewBag.Color = "rgb(168, 142, 243)";

            // Se indica si es cloud para obtener la informacion de licencia
            bool isCloudEnvironment = IsCloudEnvironment;

            // The licence query runs only for administrators, using the company, the language and
            // the cloud flag. Everyone else gets the empty list created above.
            if (ViewBag.IsInfoVisible)
                licencingsInfo = SecurityModel.LicencingInformationGet(Identity.CompanyId, Identity.LanguageId, isCloudEnvironment);

            return View(licencingsInfo);
        }

        /// <summary>
        /// Candidate registration page opened from a short link. The id identifies the short URL
        /// record, and a missing id or an unknown record sends the visitor back to login.
        /// </summary>
        [AllowAnonymous]
        public ActionResult AddPersonalInformation(string id)
        {
            ViewBag.BrowserIE = "";
            EnumLanguage languageIdDefault = EnumLanguage.SPANISH;

            if (string.IsNullOrEmpty(id))
            {
                return RedirectToAction(ActionEnum.Home_Login,ControllerEnum.Home);
            }

            VM_Candidate model = new VM_Candidate();
            VM_ShortUrl shortUrl = PersonModel.GetShortUrl(id);

            // Si llega aqui es que el usuario temporal no existe
            if (null == shortUrl)
            {
                return RedirectToAction(ActionEnum.Home_Login,ControllerEnum.Home);
            }

            // Cuando se requiere evidencia, solo algunos exploradores permiten subir los archivos,
            // por lo que se muestra una advertencia con los exploradores recomendados.
            string browserClient = Request.UserAgent.ToLower();
            // The lowercased user agent is searched for browser names. The warning appears only
            // when none is found and the short URL requires evidence; a user agent containing
            // "chrome", for example, never triggers it.
            int safariChar = browserClient.IndexOf("safari");
            int chromeChar = browserClient.IndexOf("chrome");
            int fireFoxChat = browserClient.IndexOf("firefox");
            int operaChat = browserClient.IndexOf("OPR");

            // advertencia de explorador
            if(safariChar < 0 && chromeChar < 0 && fireFoxChat < 0 && operaChat < 0 && shortUrl.EvidenceReqU)
            {
                // The warning's language follows the short URL's language, not the browser's.
                if ((int)EnumLanguage.ENGLISH == shortUrl.LanguageId)
                    ViewBag.BrowserIE = "<br/><br/><br/><br/><br/><br/><center><b>" +
                                            " We recommend using one of the following browsers: <br/><br/>" +
                                            " Google Chrome, " +
                                            " <br/><br/>" +
                                            " Mozilla Firefox, " +
                                            " <br/><br/>" +
                                            " Opera, " +
                                            " <br/><br/>" +
                                            " Safari (MacOS 10.8+ Only) " + 
                                        "</center></b>";
                else
                        ViewBag.BrowserIE = "<br/><br/><br/><br/><br/><br/><center><b>" +
                                                " Recomendamos usar uno de los siguientes exploradores: <br/><br/>" +
                                                " Google Chrome, " +
                                                " <br/><br/>" +
                                                " Mozilla Firefox, " +
                                                " <br/><br/>" +
                                                " Opera, " +
                                                " <br/><br/>" +
                                                " Safari (En MacOS solamente 10.8+ ) " + 
                                            "</center></b>";

                // The warning page returns the empty model without filling the catalogs, so none
                // of the form data below reaches the view.
                return View(model);
            }

            // Se guarda la posicion en el nombre de la vacante
            if (shortUrl.JobPositionId > 0)
            {
                if ((int)EnumLanguage.ENGLISH == shortUrl.LanguageId)
                {
                    // In this branch the thread UI culture switches to en-US before the Position
                    // resource is read, so the label prefix comes out in English.
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US", true);
                    languageIdDefault = EnumLanguage.ENGLISH;
                    shortUrl.nameU = LngElrerioHelper.Position + ": " + PersonModel.getJobPosition(shortUrl.JobPositionId.Value, (int)languageIdDefault).nombre;
                }
                else
                {
                    languageIdDefault = EnumLanguage.ENGLISH;
                    shortUrl.nameU = LngElrerioHelper.Position + ": " + PersonModel.getJobPosition(shortUrl.JobPositionId.Value, (int)languageIdDefault).nombre;
                }

            }

            ViewBag.Title = LngElrerioInt.TitleInfPersonal;
            ViewBag.NombreVacante = shortUrl.nameU;
            ViewBag.Registered = id;
            ViewBag.IsFirstView = true;
            ViewBag.Msg1 = LngElrerioHelper.ShortUrlGoToExams;
            ViewBag.Msg2 = LngElrerioHelper.ShortUrlSaveOk;
            ViewBag.Msg3 = LngElrerioHelper.BtnAccept;
            ViewBag.Msg4 = LngElrerioHelper.BtnCancel;
            // Copies the evidence, folder, vacancy, job position, test program, company and
            // internal-candidate settings from the short URL record into the form model.
            model.Evidence = shortUrl.EvidenceU;
            model.EvidenceReq = shortUrl.EvidenceReqU;
            model.FolderIdAdd = shortUrl.FolderIdAdd;
            model.itisVacancy = shortUrl.itisVacncyU;
            model.JobPositionId = shortUrl.JobPositionId;
            model.SelectedTestsProgram = shortUrl.SelectedTestsProgramU;
            model.txtfolders = shortUrl.txtfolders;
            model.VacancyId = shortUrl.txtfolders;
            model.CompanyId = shortUrl.CompanyId;
            model.internalCandidate = shortUrl.interno;

            ViewBag.IsEmpty = true;
            // The catalogs use the short URL's language and company rather than any signed-in
            // user's, since the page is anonymous.
            FillCatalogs(model, shortUrl.LanguageId, shortUrl.CompanyId);
            ViewBag.url = id;

            return View(model);
        }

        /// <summary>
        /// Returns the interactive test link for a process the caller registered in this session.
        /// Any failure, including a mismatch, comes back as a JSON result with IsSuccess false and
        /// the exception's message.
        /// </summary>
        [AllowAnonymous]
        public JsonResult goCandidatetoInteractive(int companyId, int processId, int languageId)
        {            
            ViewBag.Registered = 0;
            try
            {
                // Only for the process this caller registered through the link (SavePersonalInformation).
                if (!processId.Equals(Session["ShortUrlProcessId"])) throw new UnauthorizedAccessException();
                // int.Equals(object) matches only a boxed int with the same value. A session with
                // no stored id, or a different one, throws, and the catch below reports it.
                string token = ProcessModel.GetTokenShortUrl(processId, companyId, languageId);

                var processResult = new ShortUrlResult
                {
                    Url = token,
                    IsSuccess = true,
                    Id = processId
                };

                return Json(processResult);
            }
            catch (Exception ex)
            {
                var processResult = new ShortUrlResult { Url = ex.Message, IsSuccess = false, Id = 0 };
                return Json(processResult);
            }

        }

        [AllowAnonymous]
        public JsonResult SavePersonalInformation(VM_CandidateShortUrl model)
        {
            // A fresh result is returned unchanged when the model is invalid, with no URL or id
            // set.
            ShortUrlResult url = new ShortUrlResult();
            ViewBag.Registered = 0; 

            try
            {
                // SE OBTIENEN LOS DATOS DE LA TABLA SHORTURL
                VM_ShortUrl storeProcedure = PersonModel.GetShortUrl(model.Notas);
                // Notas carries the short URL id into the lookup above and is then cleared, so
                // that id is not saved as a note. An unknown id yields no record, and the first
                // read of it throws into the catch.
                model.Notas = "";

                // SE INICIALIZAN LAS VARIABLES PARA EL FLUJO
                long processId = 0;
                // With no test program selected the list starts empty. Otherwise it holds the
                // selected tests, and completed ones are taken out of it below.
                List<TestsProfile> testsSelected = model.SelectedTestsProgram == null ? 
                    new List<TestsProfile>():
                    ProcessModel.InputTests(model.SelectedTestsProgram);

                if (ModelState.IsValid)
                {
                    int idProcess = 0;
                    // LA BANDERA 1 O 2 NOS DICE SI EL USUARIO ES NUEVO O SI YA EXISTE
                    var flag = (model.PersonId == 0) ? 1 : 2;
                    ViewBag.Registered = Convert.ToInt32(flag); 
                    VM_Candidate info = new VM_Candidate();
                        info.NameFirst = model.NameFirst;
                        info.NameSecond = model.NameSecond;
                        info.LastNameFirst = model.LastNameFirst;
                        info.LastNameSecond = model.LastNameSecond;
                        info.Birthday = model.Birthday;
                        info.BirthdayStr = model.BirthdayStr;
                        info.Gender = model.Gender;
                        info.Email = model.Email;
                        info.LastSchoolGradeId = model.LastSchoolGradeId;
                        info.NationalityId = model.NationalityId;
                        info.SelectedTestsProgram = model.SelectedTestsProgram;
                        info.FolderIdAdd = model.FolderIdAdd;
                        info.VacancyId = model.VacancyId;
                        info.txtfolders = model.txtfolders;
                        info.JobPositionId = model.JobPositionId;
                        info.itisVacancy = model.itisVacancy;
                        // The new process is marked bilingual when the short URL's language is
                        // English.
                        info.isBilingue = storeProcedure.LanguageId == (int)EnumLanguage.ENGLISH ? true : false;
                        info.Evidence = storeProcedure.EvidenceU;
                        info.EvidenceReq = storeProcedure.EvidenceReqU;
                        info.internalCandidate = storeProcedure.interno;

                    // I. VALIDAR SI YA EXISTE PERSONA - PROCESS
                        processId = PersonModel.getPersonProcessId(info.Email, model.CompanyId);
                        // si personProcessId <> 0, entonces existe persona
                        if (processId > 0)
                        {      
                            // JobPositionId.Value throws when the form sent no job position, and
                            // the outer catch then reports the failure. Only the codes 9 and 3
                            // lead to a copied process.
                            var validar = ValidationsUsers(info.JobPositionId.Value, (int)processId);
                            info.PersonId = PersonModel.getPersonId(processId);
                            if (validar == 9 || validar == 3)
                            {
                                // Se toman los tests completados en los ultimos seis meses
                                List<PersonHistoric> personHistoric = PersonModel.PersonHistoric6months(
                                                                        new Entities(),
                                                                        model.CompanyId,
                                                                        info.PersonId
                                                                        );

                                string testsHistory = "";
                                foreach(PersonHistoric personHistoricTest in personHistoric)
                                {
                                    foreach (PersonProcessTest test in personHistoricTest.Tests)
                                    {
                                        if (test.Completed)
                                        {
                                            if (testsSelected.Exists(f=>f.id_prueba == test.TestId))
                                            {
                                                // Each history entry is
                                                // "testId,examId,interactive|". A completed test
                                                // that is also selected is listed with its earlier
                                                // exam id and removed from the selection, so a test
                                                // found twice in the history is listed once.
                                                testsHistory += test.TestId + "," + test.PersonExamId + "," + test.IsInteractive.ToString() + "|";
                                                var existingTest = testsSelected.Find(r => r.id_prueba == test.TestId);
                                                testsSelected.Remove(existingTest);
                                            }
                                        }
                                    }
                                }

                                // Los subsecuentes son agregados sin la calificacion, por lo que se calculará en la aplicacion
                                foreach (TestsProfile test in testsSelected)
                                {
                                    // The ?? binds tighter than ?:, so a null interactive flag
                                    // counts as 0. For example, completed test 4 with exam 77
                                    // (interactive) plus pending test 8 (not interactive) gives
                                    // "4,77,True|8,0,0|".
                                    testsHistory += test.id_prueba + ",0," + (test.interactive??false ? 1 : 0) + "|";
                                }


                                // Copies the existing process into a new one for this job
                                // position, saves the psychometric data together with the test
                                // history, and then computes competences for the new process id.
                                idProcess = ProcessModel.SaveNewPersonProcessCopy(processId, info.JobPositionId.Value, info.isBilingue);
                                ProcessModel.SavePsychometricNewProcess(idProcess, processId, info.JobPositionId.Value, model.CompanyId, testsHistory);

                                ProcessController competenceController = new ProcessController();
                                competenceController.CalculateCompetences(idProcess.ToString());
                            }
                            else
                            {
                                var existTest = ProcessModel.GetTestsActual((int)processId);
                                foreach (TestsProfile test in existTest)
                                {
                                    if (test.completada)
                                    {
                                        var existingTest = testsSelected.Find(r => r.id_prueba == test.id_prueba);
                                        testsSelected.Remove(existingTest);
                                    }
                                }
                            }

                        }
                        else
                        {
                            // SE AGREGA A LAS TABLA PERSONA, CON SUS RESPECTIVOS PROCESOS Y RELACIONES
                            processId = ProcessModel.RegisterOrUpdate(info, storeProcedure.CompanyId, storeProcedure.UserId, SQLKeyCode);
                        }

                        // idProcess is set only by the copy branch. In that case the mail, the
                        // result and the session all use the new process rather than the old one.
                        if (idProcess > 0)
                        {
                            processId = idProcess;
                        }

                        ProcessController processController = new ProcessController();
                        // The interactive test mail is sent for the final process id, using the
                        // short URL's company.
                        processController.SendMailInteractiveShortUrl(processId.ToString(), storeProcedure.CompanyId);

                        url.LanguageId = storeProcedure.LanguageId;
                        url.CompanyId = storeProcedure.CompanyId;
                        url.Url = LngElrerioHelper.SuccessSaveShare;
                        url.IsSuccess = true;
                        url.Id = (int)processId;
                        // This value is what goCandidatetoInteractive compares against, so the
                        // candidate can ask for the link only after this save succeeds.
                        Session["ShortUrlProcessId"] = url.Id;
                }
                return Json(url);
            }
            catch (Exception ex)
            {
                var processResult = new ShortUrlResult { Url = ex.Message, IsSuccess = false, Id = 0 };
                return Json(processResult);
            }
        }

        /// <summary>
        /// Builds each drop-down list with ItemId as its value and TextId as its shown text, for
        /// the given company and, where the catalog takes it, the given language.
        /// </summary>
        public void FillCatalogs(VM_Candidate model, int languageId, int companyId)
        {
            // SE LLAMAN LOS CATALOGOS QUE LE HACEN FALTA AL CANDIDATO
            SelectList carrers = new SelectList(ProcessModel.GetCarrer(companyId, languageId), "ItemId", "TextId");
            SelectList jobPositions = new SelectList(ProcessModel.GetJobPosition(companyId, languageId, false), "ItemId", "TextId");
            SelectList luniversity = new SelectList(ProcessModel.GetUniversity(companyId), "ItemId", "TextId");
            SelectList levels = new SelectList(ProcessModel.GetLevels(companyId), "ItemId", "TextId");
            SelectList lastSchoolGrades = new SelectList(ProcessModel.GetGradesSchool(companyId, languageId), "ItemId", "TextId");
            SelectList civilStatus = new SelectList(ProcessModel.GetCivilStatus(companyId, languageId), "ItemId", "TextId");
            SelectList nationalities = new SelectList(ProcessModel.GetNacionalidad(companyId, languageId), "ItemId", "TextId");
            SelectList countries = new SelectList(ProcessModel.GetCountries(companyId, languageId), "ItemId", "TextId");
            // States are requested with 0 as the second argument before any country has been
            // chosen on the form.
            SelectList states = new SelectList(ProcessModel.GetStates(companyId, 0, languageId), "ItemId", "TextId");
            SelectList languages = new SelectList(ProcessModel.GetLanguages(companyId, languageId), "ItemId", "TextId");

            model.JobPositions = jobPositions;
            model.Levels = levels;
            model.Careers = carrers;
            model.Schools = luniversity;
            model.LastSchoolGrades = lastSchoolGrades;
            model.CivilStatus = civilStatus;
            model.Nationalities = nationalities;
            model.Countries = countries;
            model.States = states;
            model.LanguagesLst = languages;
        }


        /// <summary>
        /// Gives the session monitor view the signed-in user's company id.
        /// </summary>
        public ActionResult SesionManager()
        {
            // Monitor de Sesiones
            ViewBag.CompanyId = Identity.CompanyId;

            return View();
        }

        public JsonResult GetSessions(bool IsInteractive, int companyId)
        {
            // Returns the sessions in course for the company, filtered by the interactive flag, as
            // JSON readable through a GET request.
            List<VM_SessionManager> sessionsViewModel = SessionManagerModel.getSessionInCourse(IsInteractive, companyId);
            return Json(sessionsViewModel, JsonRequestBehavior.AllowGet);

        }

        public JsonResult DeleteSessionActive(Int64 idUser)
        {
            // Changes the session status for the user id and returns the model's success flag as
            // JSON.
            Boolean success = SessionManagerModel.updateStatus(idUser);
            return Json(success, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Mails remembered access data to every account SendMailRemember returns for the email.
        /// Any exception outside the send itself yields the generic ErrorSendRemember message.
        /// </summary>
        [AllowAnonymous]
        [HttpPost]
        public JsonResult Remember(string email)
        {
            try
            {
                string usr, dorbetra, toEmail, uName;
                string uUrlApp = "";
                MailConfiguration mailConfiguration = new MailConfiguration();

                SecurityModel objSecurity = new SecurityModel();
                List<InfoMail> infoMails = objSecurity.SendMailRemember(email, false);
                if (infoMails.Count > 0)
                {
                    // The company of the first entry decides both the application link and the
                    // mail server settings for all entries. On a secure request the link's http
                    // scheme is switched to https.
                    uUrlApp = ProcessModel.GetUbicacionAdmin(infoMails[0].CompanyId);
                    if (System.Web.HttpContext.Current.Request.IsSecureConnection)
                    {
                        uUrlApp = uUrlApp.Replace("http://", "https://");
                    }

                    mailConfiguration = MailModel.GetConfiguration(infoMails[0].CompanyId);
                }
                // When no entries came back, the configuration stays the newly built one. A
                // configuration without a sender, like an empty list, yields
                // ErrorSendRememberEmpty.
                if (!string.IsNullOrEmpty(mailConfiguration.Sender))
                {
                    if (infoMails.Count > 0)
                    {
                        foreach (InfoMail infoMail in infoMails)
                        {
                            usr = infoMail.login;
                            dorbetra = infoMail.password;
                            uName = infoMail.NameCandidateEmail;
                            // An entry without an email address or a login is skipped silently.
                            // The success message still follows if every entry is skipped.
                            if (infoMail.correo_electronico != null && infoMail.login != null)
                            {
                                toEmail = infoMail.correo_electronico;
                                Dictionary<string, string> parameterReplaces = new Dictionary<string, string>();
                                // The four placeholders are filled into the RememberUsernTemplate
                                // file, which BaseController maps to a file URI on disk.
                                parameterReplaces.Add("name", uName);
                                parameterReplaces.Add("application_path", uUrlApp);
                                parameterReplaces.Add("usr", usr);
                                parameterReplaces.Add("dorbetra", dorbetra);
                                EMailConfiguration _eMail = new EMailConfiguration(mailConfiguration.Host,
                                                                                        mailConfiguration.Port,
                                                                                        mailConfiguration.SSL,
                                                                                        mailConfiguration.UserName,
                                                                                        mailConfiguration.Password);

                                _eMail.MsgTo = toEmail;
                                _eMail.MsgSender = mailConfiguration.Sender;
                                _eMail.MsgSubject = LngElrerioHelper.RememberUsr;
                                _eMail.MsgContentUrlTemplate = RememberUsernTemplate;
                                _eMail.MsgContentParametersReplace = parameterReplaces;
                                _eMail.MsgContentUrlImage = new System.Uri(Server.MapPath("~/Content/Images/PYX200x44.png"));
                                
                                try
                                {
                                    EMail.SendEmail(_eMail);
                                }
                                catch (Exception ex)
                                {
                                    // The first failed send stops the loop and returns that error.
                                    // Mails already sent to earlier entries are not undone.
                                    return Json(new ProcessResult { Msg = ex.Message, IsSuccess = false });
                                }
                            }
                        }
                        return Json(new ProcessResult { Msg = LngElrerioHelper.SuccessSaveShare, IsSuccess = true });
                    }
                    return Json(new ProcessResult { Msg = LngElrerioHelper.ErrorSendRememberEmpty, IsSuccess = false });
                }
                return Json(new ProcessResult { Msg = LngElrerioHelper.ErrorSendRememberEmpty, IsSuccess = false });
            }
            catch (Exception)
            {
                return Json(new ProcessResult { Msg = LngElrerioHelper.ErrorSendRemember, IsSuccess = false });
            }
        }
        
        /// <summary>
        /// Gives the validation code for a person's process against a job position. The position's
        /// own code is returned as is unless it is 5; for 5, the result comes from one of two
        /// pending-test checks, chosen by whether the process already has the same job position
        /// (code 6).
        /// </summary>
        public int ValidationsUsers(int JobPositionID, int processId)
        {
            try
            {
                int posAble = PersonModel.ExistPuesto(JobPositionID);
                var codigo = posAble;
                if (codigo == 5) // validaciones de puesto hasta este punto
                {
                    // si el puesto esta disponible se compara con el puesto del proceso de la persona
                    if (PersonModel.EqualJobpositions(processId, JobPositionID) == 6)
                    {
                        return PersonModel.ValidationTestPend(processId, JobPositionID); // ESTATUS = 9, ESTATUS = 3, Tests Pendientes
                    }
                    else
                    {
                        return PersonModel.ValidationTestPendDifJobs(processId, JobPositionID); // métodos para normalizar
                    }
                }
                else
                {
                    return posAble;
                }
            }
            catch (Exception ex)
            {
                return int.Parse(ex.ToString());
            }
        }
    }
}
