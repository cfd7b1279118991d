/*
 * Serves the interactive site's pages and JSON endpoints: login, the welcome and privacy pages,
 * the personal-information form with its catalogs, and linked-document and curriculum files. All
 * three login paths (form post, temporary guid on the login page, and LoginToken) follow the same
 * sequence. They check the account for expiry, then check for an active session elsewhere, then
 * issue a forms-authentication ticket whose user data is the account serialized as JSON, then
 * record the session with the visitor's IP and machine name. After login, the user goes to Privacy
 * or Welcome depending on a company setting. Most other actions build a fresh HomeModel and key
 * every query on the current Identity's user, company, language or process id.
 */
using DORBETRA.Elrerio.GestionInteractive.Classes;
using DORBETRA.Elrerio.GestionInteractive.Classes.Evaluation;
using DORBETRA.Elrerio.GestionInteractive.Classes.Home;
using DORBETRA.Elrerio.GestionInteractive.Models.Evaluation;
using DORBETRA.Elrerio.GestionInteractive.Models.Home;
using DORBETRA.Elrerio.GestionInteractive.Models.Security;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.Utility;
using DORBETRA.Elrerio.Utility.Enums;
using DORBETRA.Elrerio.Utility.jqGridPager;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using System.Resources;

using LngPyxoomInt = DORBETRA.Elrerio.Language.LngPyxoomInt;

using ListDictionary = System.Collections.Specialized.ListDictionary;

namespace DORBETRA.Elrerio.GestionInteractive.Controllers
{
    /// <summary>
    /// Controller acciones
    /// </summary>
    public class HomeController : BaseController
    {
        /// <summary>
        /// Bienvenido
        /// </summary>
        /// <returns></returns>
        [DORBETRAAuthorize]
        public ActionResult Welcome()
        {
            // Fetches the welcome title and instructions for the user's company and language; both
            // are stored encrypted and are decrypted before reaching the view.
            DORBETRA.Elrerio.GestionInteractive.Models.Home.HomeModel hModel = new DORBETRA.Elrerio.GestionInteractive.Models.Home.HomeModel();
            ViewBag.Title = LngPyxoomInt.WelcomeTitle;

            dynamic obj = new System.Dynamic.ExpandoObject();
            obj.TitleMsg = hModel.GetTitleWelcomeMsg(Identity.CompanyId, Identity.LanguageId);
            obj.Instructions = hModel.GetInteractiveInstructionsWelcome(Identity.CompanyId, Identity.LanguageId);
            // An empty stored value is kept as string.Empty instead of being passed to Decrypt;
            // any other value, including null, goes through Decrypt.
            obj.Instructions = (obj.Instructions == "") ? string.Empty : Encryption.Decrypt(obj.Instructions);
            obj.TitleMsg = (obj.TitleMsg == "") ? string.Empty : Encryption.Decrypt(obj.TitleMsg);

            return View(obj);
        }

        /// <summary>
        /// Logger account
        /// </summary>
        /// <returns></returns>
        public ActionResult Logger()
        {
            return View();
        }

        /// <summary>
        /// Get All Log Categories
        /// </summary>
        /// <returns></returns>
        public JsonResult GetLogTypes()
        {
            // Returns the log category catalog as JSON for the log page's filter.
            List<Classes.CatalogItem> catItems = Models.LoggingModel.GetLogTypes();

            //Return Catalog
            return Json(catItems, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Get Iteractive Log
        /// </summary>
        /// <param name="logType"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public JsonResult GetLog(int logType, string message)
        {
            // The integer from the request is cast straight to LogEnum, so any integer is accepted
            // here, whether or not it names a defined member.
            var dataSource = Models.LoggingModel.GetLog((LogEnum)logType, message);

            // The binder reads the grid's paging, sorting and filter parameters from the current
            // request and applies them to the log items before serialization.
            var fModel = new GridFilterModelBinder(ControllerContext.HttpContext.Request);

            var employeeResult = fModel.GetResult<DORBETRA.Elrerio.GestionInteractive.Classes.LogItem>(dataSource, true);
            return Json(employeeResult, JsonRequestBehavior.AllowGet);
        }

        #region Region Account

        /// <summary>
        /// Login
        /// </summary>
        /// <returns></returns>
        [AllowAnonymous]
        public ActionResult Login(string returnUrl, string ShowMessageModel= null)
        {
            // Culture comes from the lang query value, falling back to es-MX; note the language
            // list below still receives the raw value, which is null when no lang was given.
            string lang = Request.QueryString["lang"];
            if (lang != null)
            {
                Language.LanguageProvider.SetCultureInfo(lang);
                ViewBag.Language = lang;
            }
            else
            {
                Language.LanguageProvider.SetCultureInfo("es-MX");
                ViewBag.Language = "es-MX";
            }

            ViewBag.Languages = SecurityModel.GetLanguagesIU(lang);

            // A temporary guid may arrive in the posted form or the query string; the form value
            // wins when both are present.
            string guid = Request.Form["EsGuid"];

            if (String.IsNullOrEmpty(guid))
                guid = Request.QueryString["EsGuid"];

            ViewBag.WaitMsg = LngPyxoomInt.MsgWait;

            // Guid branch: a one-time login link signs the user in without typing credentials,
            // using the stored account behind the guid.
            if (!String.IsNullOrEmpty(guid))
            {
                
                LoginViewModel lwModel = SecurityModel.GetUserByGuidTemp(guid);
                SecurityModel sModel = new SecurityModel();
                // Unknown or used-up guid: the plain login view is shown, without the logo, which
                // is only loaded in the non-guid branch.
                if (lwModel == null)
                    return View();

                // The stored user name and password are passed as stored; user name is decrypted
                // below, so the stored values are the encrypted forms that GetUserAccount expects.
                var userId = SecurityModel.GetUserAccount(lwModel.userName, lwModel.password);

                // Expiry is checked before the active-session test, so an expired account reports
                // expiry even if it also has a live session elsewhere.
                if (SecurityModel.ValidateUserExpired(userId.UserId))
                {
                    ModelState.AddModelError("", LngPyxoomInt.LoginUserExpired);
                }
                else if (sModel.UserSesionActive(userId.UserId, TimeRenewSessionMinutes))
                {
                    ModelState.AddModelError("", LngPyxoomInt.LoginOtherSesion);
                }
                else
                {
                    string _userName = Encryption.Decrypt(lwModel.userName);
                    // SetAuthCookie issues the standard cookie; the explicit ticket below adds one
                    // with the same cookie name that also carries the account JSON as user data.
                    FormsAuthentication.SetAuthCookie(_userName, false);


                    // Ticket version 1, valid 60 minutes from now, not persistent; the serialized
                    // account lets later requests rebuild Identity without another lookup.
                    var authTicket = new FormsAuthenticationTicket(1, _userName, DateTime.Now, DateTime.Now.AddMinutes(60), false, JsonConvert.SerializeObject(userId));

                    string encryptedTicket = FormsAuthentication.Encrypt(authTicket);


                    // HttpOnly keeps scripts from reading the ticket; Secure is set only when this
                    // request came over HTTPS, so plain HTTP logins still get a usable cookie.
                    var authCookie = new HttpCookie(FormsAuthentication.FormsCookieName, encryptedTicket)
                    {
                        HttpOnly = true,
                        Secure = Request.IsSecureConnection
                    };

                    Response.Cookies.Add(authCookie);

                    string visitorIPAddress = Network.GetVisitorIPAddress(ControllerContext.HttpContext.Request);
                    string visitorMachineName = Network.GetVisitorMachineName(ControllerContext.HttpContext.Request);

                    // Records the new session under the ASP.NET session id; UserSesionActive
                    // checks against this record on later logins.
                    sModel.UserSesionInit(userId.UserId, visitorIPAddress, visitorMachineName, Session.SessionID);

                    // Companies that enable the privacy page send the user there first; otherwise
                    // straight to Welcome.
                    bool isEnabledPrivacyPage = new TestModel().isPrivacyPageEnableInteractive(userId.CompanyId, userId.LanguageId);
                    if (!isEnabledPrivacyPage)
                    {
                        return RedirectToAction("Welcome");
                    }
                    else
                    {
                        return RedirectToAction("Privacy");
                    }
                }
            }
            else
            {
                // The message to display comes from the action parameter or, failing that, the
                // query string, as passed along by the logout redirect below.
                string message = ShowMessageModel?? Request.QueryString["ShowMessageModel"];
                // Reaching the login page while authenticated is treated as a logout: the session
                // record is closed and the cookie cleared.
                if (User.Identity.IsAuthenticated)
                {
                    ViewBag.ReturnUrl = returnUrl;
                    //Logout session devolver a login
                    try
                    {
                        // Ending the session record needs a connection; the finally block clears
                        // the cookie and signs out even if that call throws or is skipped.
                        if (Network.HasConnection)
                            new SecurityModel().UserSesionEnd(Identity.UserId);
                    }
                    finally
                    {
                        Response.Cookies.Remove(FormsAuthentication.FormsCookieName);
                        FormsAuthentication.SignOut();
                        // The pending message is forwarded as ShowMessageModel in the login page's
                        // query string so the next request can display it.
                        FormsAuthentication.RedirectToLoginPage((message == null ? string.Empty : ("ShowMessageModel=" + message)));
                    }

                }
                else if (message != null)
                {
                    ModelState.AddModelError("", message);
                }

                //GetLogo
                 byte[] hasLogo = SecurityModel.GetLogo(0);
                 if (hasLogo != null && hasLogo.Length > 0)
                 {
                     ViewBag.Logo = Convert.ToBase64String(hasLogo);
                 }
            }
            return View();
        }

        /// <summary>
        /// Login submit
        /// </summary>
        /// <param name="model"></param>
        /// <param name="returnUrl"></param>
        /// <returns></returns>
        [AllowAnonymous]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Login(LoginViewModel model, string returnUrl)
        {
            // Any exception in the form-login flow is logged as fatal and its message shown as a
            // model error, after which the form is redisplayed.
            try
            {
            ViewBag.ReturnUrl = returnUrl;
            // The environment setting is stored encrypted; only the decrypted value "Cloud"
            // selects cloud mode. A missing setting throws on ToString and ends in the catch
            // block.
            var EnviromentConfiguration = Encryption.Decrypt(System.Configuration.ConfigurationManager.AppSettings["EnviromentConfiguration"].ToString());
            var isCloudEnvironment = (EnviromentConfiguration == "Cloud") ? true : false;

                if (ModelState.IsValid)
                {
                    //2015-06-02 Fix Quitar espacios en blanco para que pueda jalar el usuario y contraseña 
                    model.userName = model.userName.Trim();
                    // Both fields are trimmed before encryption so stray spaces don't change the
                    // encrypted value used for lookup.
                    model.password = model.password.Trim();

                    bool isLive = false;

                    // Outside the cloud the key check gates every login; if the key service itself
                    // fails, the form returns at once without logo or language list.
                    if (!isCloudEnvironment)
                    {
                        try
                        {
                            isLive = SecurityModel.CheckHaspKey();
                        }
                        catch (Exception ex)
                        {
                            Models.Log.Error(LngPyxoomInt.PadLockServiceNotFound, ex);
                            ModelState.AddModelError("", LngPyxoomInt.PadLockServiceNotFound);
                            return View(model);
                        }
                    }


                    // Credentials are compared in encrypted form: both values are encrypted here
                    // and the model methods receive only ciphertext.
                    if (isCloudEnvironment || isLive)
                    {

                        SecurityModel sModel = new SecurityModel();

                        string userName = Encryption.Encrypt(model.userName);
                        string pwd = Encryption.Encrypt(model.password);


                    if (sModel.ValidateUserAccount(userName, pwd))
                    {

                        var authModel = SecurityModel.GetUserAccount(userName, pwd);

                        // Same order as the guid path: expiry first, then active session.
                        if (SecurityModel.ValidateUserExpired(authModel.UserId))
                        {
                            ModelState.AddModelError("", LngPyxoomInt.LoginUserExpired);
                        }
                        else if (sModel.UserSesionActive(authModel.UserId, TimeRenewSessionMinutes))
                        {
                            ModelState.AddModelError("", LngPyxoomInt.LoginOtherSesion);
                        }
                        else
                        {
                            string UserAgent = Request.UserAgent;
                            // When evidence is required and the user agent doesn't qualify, the
                            // login stops before any cookie is issued and the form shows a browser
                            // recommendation instead.
                            if(DORBETRA.Elrerio.GestionInteractive.Models.Security.SecurityModel.ValidateUserEvidenceRequired(authModel.UserId, UserAgent))
                        {
                            string Message = "Recomendamos usar uno de los siguientes exploradores:";
                            ViewBag.Message = Message;
                            Message = " Google Chrome,                                                            Mozilla Firefox,                                                          Opera,                                                                    Safari (En MacOS solamente 10.8+ )";
                            ViewBag.Message2 = Message;
                            return View(model);
                        }

                            // 2014-10-28: Fix when install IIS roles of webservices FormAuthentication activate the shared private cookies key
                            FormsAuthentication.SetAuthCookie(model.userName, false);


                        // Unlike the guid paths, the ticket name is the trimmed plain user name as
                        // typed, since the posted model was never encrypted in place.
                        var authTicket = new FormsAuthenticationTicket(1, model.userName, DateTime.Now, DateTime.Now.AddMinutes(60), false, JsonConvert.SerializeObject(authModel));

                        string encryptedTicket = FormsAuthentication.Encrypt(authTicket);


                        var authCookie = new HttpCookie(FormsAuthentication.FormsCookieName, encryptedTicket)
                        {
                            HttpOnly = true,
                            Secure = Request.IsSecureConnection
                        };

                        Response.Cookies.Add(authCookie);

                        string visitorIPAddress = Network.GetVisitorIPAddress(ControllerContext.HttpContext.Request);
                        string visitorMachineName = Network.GetVisitorMachineName(ControllerContext.HttpContext.Request);


                        sModel.UserSesionInit(authModel.UserId, visitorIPAddress, visitorMachineName, Session.SessionID);

                        // returnUrl is followed only if it is local, longer than one character,
                        // starts with one slash and not with // or /\. For example
                        // /Evaluation/TestList redirects there, while / (length 1) or //host falls
                        // through to Privacy or Welcome.
                        if (Url.IsLocalUrl(returnUrl) && returnUrl.Length > 1 && returnUrl.StartsWith("/")
                                && !returnUrl.StartsWith("//") && !returnUrl.StartsWith("/\\"))
                            return Redirect(returnUrl);
                        else
                        {
                            bool isEnabledPrivacyPage = new TestModel().isPrivacyPageEnableInteractive(authModel.CompanyId, authModel.LanguageId);
                            return (isEnabledPrivacyPage) ? RedirectToAction("Privacy") : RedirectToAction("Welcome");
                        }
                    }
                    }
                    else
                    {
                        // Reached when ValidateUserAccount rejects the encrypted credentials.
                        ModelState.AddModelError("", LngPyxoomInt.LoginMsgUserNotFound);
                    }
                    }
                    else
                    {
                        // Reached when not in the cloud and the key check returned false; the
                        // status text decides between the expired and not-found messages.
                        var _msg = SecurityModel.CheckHaspKeyStatus();
                        if (_msg.Equals("FEATUREEXPIRED"))
                        {
                            ModelState.AddModelError("", LngPyxoomInt.PadLockExpired);
                        }
                        else
                        {
                            ModelState.AddModelError("", LngPyxoomInt.PadLockKeyNotFound);
                        }
                    }
                }

                //GetLogo
                 byte[] hasLogo = SecurityModel.GetLogo(0);
                 if (hasLogo != null && hasLogo.Length > 0)
                 {
                     ViewBag.Logo = Convert.ToBase64String(hasLogo);
                 }


            }
            catch (Exception ex)
            {
                Models.Log.Fatal(ex);
            ModelState.AddModelError("", ex.Message );
            }

            // The language dropdown is rebuilt from the posted language so the redisplayed form
            // keeps the user's choice.
            ViewBag.Languages = SecurityModel.GetLanguagesIU(model.language);

            // If we got this far, something failed, redisplay form
            return View(model);
        }

        /// <summary>
        /// Token validation
        /// </summary>
        /// <param name="id">Token guid</param>
        /// <returns></returns>
        [AllowAnonymous]
        public ActionResult LoginToken(string id)
        {
            // Token login reuses the temporary-guid lookup; every failure redirects to Welcome
            // instead of showing the login form.
            LoginViewModel lwModel = SecurityModel.GetUserByGuidTemp(id);
            SecurityModel sModel = new SecurityModel();
            if (lwModel == null)
                return RedirectToAction("Welcome");

            var userAccount = SecurityModel.GetUserAccount(lwModel.userName, lwModel.password);

            // Expiry and active-session errors are recorded before redirecting, but the redirect
            // starts a new request, so the user lands on Welcome.
            if (SecurityModel.ValidateUserExpired(userAccount.UserId))
            {
                ModelState.AddModelError("", LngPyxoomInt.LoginUserExpired);
                return RedirectToAction("Welcome");
            }
            else if (sModel.UserSesionActive(userAccount.UserId, TimeRenewSessionMinutes))
            {
                ModelState.AddModelError("", LngPyxoomInt.LoginOtherSesion);
                return RedirectToAction("Welcome");
            }
            else
            {
                string _userName = Encryption.Decrypt(lwModel.userName);
                FormsAuthentication.SetAuthCookie(_userName, false);


                // Same ticket as the other paths: 60 minutes, non-persistent, account JSON as user
                // data, named with the decrypted user name.
                var authTicket = new FormsAuthenticationTicket(1, _userName, DateTime.Now, DateTime.Now.AddMinutes(60), false, JsonConvert.SerializeObject(userAccount));

                string encryptedTicket = FormsAuthentication.Encrypt(authTicket);


                var authCookie = new HttpCookie(FormsAuthentication.FormsCookieName, encryptedTicket)
                {
                    HttpOnly = true,
                    Secure = Request.IsSecureConnection
                };

                Response.Cookies.Add(authCookie);

                string visitorIPAddress = Network.GetVisitorIPAddress(ControllerContext.HttpContext.Request);
                string visitorMachineName = Network.GetVisitorMachineName(ControllerContext.HttpContext.Request);

                sModel.UserSesionInit(userAccount.UserId, visitorIPAddress, visitorMachineName, Session.SessionID);

                bool isEnabledPrivacyPage = new TestModel().isPrivacyPageEnableInteractive(userAccount.CompanyId, userAccount.LanguageId);
                if (!isEnabledPrivacyPage)
                {
                    return RedirectToAction("Welcome");
                }
                else
                {
                    return RedirectToAction("Privacy");
                }
            }
        }

        /// <summary>
        /// Change language
        /// </summary>
        /// <param name="lang"></param>
        /// <returns></returns>
        public bool ChangeLanguage(string lang)
        {
            // Changes the culture through the language provider and always reports true to the
            // caller.
            LanguageProvider.SetCultureInfo(lang);
            return true;
        }
        #endregion

        #region Region Person

        /// <summary>
        /// Shows the personal-information form, or sends the user to the test list when the company
        /// has that page disabled.
        /// </summary>
        [DORBETRAAuthorize]
        public ActionResult PersonalInformation()
        {
            ViewBag.Title = LngPyxoomInt.TitleInfPersonal;

            DORBETRA.Elrerio.GestionInteractive.Models.Home.HomeModel homeModel = new DORBETRA.Elrerio.GestionInteractive.Models.Home.HomeModel();

            bool isEnabledPrivacyPage = new TestModel().isPersonalInformationPageEnableInteractive(Identity.CompanyId);
            if (!isEnabledPrivacyPage)
            {
                return RedirectToAction("TestList", "Evaluation");
            }

            // The person's saved values drive the preselection in each catalog below; a null civil
            // status is passed as 0.
            DORBETRA.Elrerio.GestionInteractive.Classes.Home.PersonalInformation PersonalInformationObject = homeModel.getDataInfPersona(Identity.UserId, Identity.LanguageId);

            ViewBag.listaIdiomas = homeModel.ListaIdiomas(Identity.LanguageId);
            ViewBag.listaEstadosCivil = homeModel.CivilStatusList(Identity.LanguageId, PersonalInformationObject.numeroestadocivil ?? 0);
            ViewBag.listaEscolaridades = homeModel.listaEscolaridades(PersonalInformationObject.numeroescolaridad, Identity.LanguageId);
            ViewBag.NationalitiesList = homeModel.ListaNacionalidades(Identity.LanguageId, PersonalInformationObject.numeroNacionalidad);
            ViewBag.ListaInstitucionesEducativas = homeModel.listaUniversidades(PersonalInformationObject.numeroInstitucion);
            ViewBag.listaCarreras = homeModel.ListaCarreras(PersonalInformationObject.numeroProfesion);
            ViewBag.minimalist = IsMinimalist;
            // A per-render tick value for the view; getDocsAdjuntos takes a long qTicks argument
            // that can carry it back.
            ViewBag.QTicks = DateTime.Now.Ticks;
            // Evidence settings are looked up by the current process id, not by user.
            ViewData["Evidence"] = DORBETRA.Elrerio.GestionInteractive.Models.Evaluation.TestModel.GetEvidence(Identity.ProcessId);

            // redirectIng is reset to 0 on every GET before the model reaches the view.
            PersonalInformationObject.redirectIng = 0;

            return View(PersonalInformationObject);
        }

        /// <summary>
        /// Information person account save
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost]
        [DORBETRAAuthorize]
        public JsonResult PersonalInformation(DORBETRA.Elrerio.GestionInteractive.Classes.Home.PersonalInformation model)
        {

            // Starts as a success response with no message; if model validation fails, this
            // default is what the client receives, since nothing is saved.
            ResponseMessage rModel = new ResponseMessage(true, String.Empty);

            if (ModelState.IsValid)
            {
                DORBETRA.Elrerio.GestionInteractive.Models.Home.HomeModel homeModel = new DORBETRA.Elrerio.GestionInteractive.Models.Home.HomeModel();
                var persona = homeModel.persona(Identity.UserId);


                #region Region screen persona

                // Nationalities are replaced, not merged: all links are deleted first, so a null
                // or empty array leaves the person with none.
                homeModel.BorrrarTodaRelacionNacionalidadPerson(persona);

                if (model.arrayNaciones != null && model.arrayNaciones.Length > 0)
                {
                    System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();

                    // arrayNaciones is a JSON array whose items bind to Nacionalidad; each
                    // Id_Nacionalidad becomes one new link, and duplicates are saved as sent.
                    var naciones = serializer.Deserialize<List<Models.Nacionalidad>>(model.arrayNaciones);

                    foreach (var nacion in naciones)
                    {
                        homeModel.GuardaRelacionNacionalidadPerson(persona, nacion.Id_Nacionalidad);
                    }

                }

                var disIdioma_Persona = new Models.Idioma_Persona();

                // Languages are also replaced wholesale; each entry in arrayIdiomasPersona becomes
                // one new history row.
                homeModel.DeleteAllLanguagesPersona(persona.id_persona);

                if (model.arrayIdiomasPersona != null && model.arrayIdiomasPersona.Length > 0)
                {
                    var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                    // Deserializing to dynamic yields dictionaries, so each language entry is
                    // walked as key/value pairs and unknown keys are ignored.
                    var idiomas = serializer.Deserialize<dynamic>(model.arrayIdiomasPersona);
                    foreach (var idioma in idiomas)
                    {
                        disIdioma_Persona = new Models.Idioma_Persona();
                        disIdioma_Persona.id_persona = persona.id_persona;
                        // A fresh Idioma_Persona is built per entry with the person id preset;
                        // keys missing from the entry leave their properties at default.
                        foreach (var i in idioma)
                        {
                            // id_idioma is required to be numeric: int.Parse throws on null or
                            // non-numeric text, aborting the save.
                            if (i.Key == "id_idioma")
                                disIdioma_Persona.id_idioma = int.Parse(i.Value.ToString());
                            else if (i.Key == "id_evaluacion")
                                disIdioma_Persona.id_evaluacion = (i.Value != null) ? ((i.Value.ToString() != "") ? ((int.Parse(i.Value.ToString()) != 0) ? (int?)int.Parse(i.Value.ToString()) : null) : null) : null;
                            else if (i.Key == "puntaje")
                                disIdioma_Persona.puntaje = (i.Value != null && i.Value.ToString() != "") ? (int?)int.Parse(i.Value.ToString()) : null;
                            else if (i.Key == "EsPorcentaje")
                                disIdioma_Persona.EsPorcentaje = (i.Value != null) ? (Boolean?)Convert.ToBoolean(i.Value.ToString()) : null;
                            else if (i.Key == "EsNativo")
                                disIdioma_Persona.EsNativo = (i.Value != null) ? (Boolean?)Convert.ToBoolean(i.Value.ToString()) : null;
                        }
                        // Each entry is saved as soon as it is parsed, so a parse error on a later
                        // entry leaves earlier ones already written.
                        homeModel.GuardarHistoricoIdiomaPersona(disIdioma_Persona);
                    }
                }

                #endregion

                #region Region Guardar foto
                MemoryStream target = new MemoryStream();
                if (model.fileuploadFotografia != null)
                {

                    // The extension is lowercased before the check, so Me.JPG passes as .jpg; a
                    // file without an extension yields an empty string and is skipped.
                    var extension = Path.GetExtension(model.fileuploadFotografia.FileName).ToLowerInvariant();
                    if (extension == ".jpeg" || extension == ".png" || extension == ".jpg" || extension == ".gif")
                    {
                        // Only an accepted image replaces fotografia; otherwise the value bound
                        // from the form is passed on unchanged.
                        model.fileuploadFotografia.InputStream.CopyTo(target);
                        model.fotografia = target.ToArray();
                    }
                }

                #endregion

                #region Region Guardar curriculum var

                MemoryStream curriculumTarget = new MemoryStream();

                if (model.filecurriculum != null)
                {
                    // The curriculum is taken with any extension; its file name is stored so
                    // DownloadCurriculum can pick a content type later.
                    model.filecurriculum.InputStream.CopyTo(curriculumTarget);
                    model.curriculum = curriculumTarget.ToArray();
                    model.NombreDelCurriculum = model.filecurriculum.FileName;
                }

                #endregion
                // Saves the remaining personal fields; the SQL key code from the base controller
                // is passed along to the model.
                rModel = homeModel.GuardarInformacionPersona(model, Identity.UserId, base.SQLKeyCode);
            }


            return Json(rModel, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Download curriculum
        /// </summary>
        public void DownloadCurriculum()
        {
            var model = new DORBETRA.Elrerio.GestionInteractive.Models.Home.HomeModel();
            // Streams the current user's stored curriculum as an attachment; with no stored bytes
            // the response is left empty.
            var persona = model.persona(Identity.UserId);

            if (persona.curriculum != null && persona.curriculum.Length > 0)
            {

                Response.AddHeader("content-disposition", "attachment; filename=" + persona.nombre_archivo);

                // The content type comes from the text after the last dot, matched
                // case-sensitively: CV.pdf gives application/pdf, while CV.PDF or a name without a
                // dot falls to the default.
                string[] fileExtension = persona.nombre_archivo.Split('.');

                string fileType = String.Empty;
                switch (fileExtension.Last())
                {
                    case "doc":
                        fileType = "application/doc";
                        break;
                    case "docx":
                        fileType = "application/doc";
                        break;
                    case "pdf":
                        fileType = "application/pdf";
                        break;
                    default:
                        fileType = "application/doc";
                        break;
                }

                Response.ContentType = fileType;
                Response.BinaryWrite(persona.curriculum);
                Response.Expires = -1;
                // Flushing sends headers and bytes; End then stops the request so no view or
                // further output follows the file.
                Response.Flush();
                Response.Clear();
                Response.ClearContent();

                Response.BufferOutput = false;
                Response.End();
            }
        }

        /// <summary>
        /// carga de archivos
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [DORBETRAAuthorize, HttpPost]
        public JsonResult cargarArchivo(FormCollection model)
        {


            // The registration date is optional; when present it is parsed with Convert.ToDateTime
            // under the current culture, so its format must match that culture.
            String fechaRegistroDocumentoVinculadoActual = model["fechaRegistroDocumentoVinculadoActual"];
            DateTime? fechaRegistro;
            if (fechaRegistroDocumentoVinculadoActual != null && fechaRegistroDocumentoVinculadoActual != String.Empty)
                fechaRegistro = Convert.ToDateTime(fechaRegistroDocumentoVinculadoActual.ToString());
            else
                fechaRegistro = null;

            string nombreArchivo = string.Empty;
            int documentId = 0;
            int docActual = 0;
            // idDocumentoSubidoActual names the linked document being replaced; missing or
            // non-numeric input leaves it at 0.
            int.TryParse(model["idDocumentoSubidoActual"], out docActual);

            MemoryStream target = new MemoryStream();
            if (Request.Files.Count > 0)
            {
                DORBETRA.Elrerio.GestionInteractive.Models.Home.HomeModel homemodel = new DORBETRA.Elrerio.GestionInteractive.Models.Home.HomeModel();
                var persona = homemodel.persona(Identity.UserId);

                // Only the first uploaded file is used; any further files in the request are
                // ignored.
                HttpPostedFileBase fileuploadDocV = Request.Files[0];
                if (fileuploadDocV != null && fileuploadDocV.ContentLength > 0)
                {
                    // FileInfo.Name keeps just the final file name when a browser sends a full
                    // client path.
                    var fileName = new FileInfo(fileuploadDocV.FileName).Name;

                    fileuploadDocV.InputStream.CopyTo(target);
                    byte[] bufferDocV = target.ToArray();
                    // Earlier uploads of the same document are marked inactive before the new one
                    // is added, so only the latest stays active.
                    homemodel.ActualizaDocumentoVinculadosSimilaresAEstatusInactivo(persona.id_persona, docActual);
                    documentId = homemodel.AgregaDocumentoVinculadoPersona(persona.id_persona, docActual, fechaRegistro, fileName, bufferDocV);
                }
            }
            // Return data
            return Json(new { estado = true, result = documentId, fechaHora = DateTime.Now.ToShortDateString() }, JsonRequestBehavior.AllowGet);
        }

        #endregion

        /// <summary>
        /// Privacy page
        /// </summary>
        /// <returns></returns>
        [DORBETRAAuthorize]
        public ActionResult Privacy()
        {
            DORBETRA.Elrerio.GestionInteractive.Models.Home.HomeModel homeModel = new DORBETRA.Elrerio.GestionInteractive.Models.Home.HomeModel();
            dynamic obj = new System.Dynamic.ExpandoObject();
            ViewBag.Title = LngPyxoomInt.PrivacyTitle;
            // The template is looked up by company, language and process and decrypted
            // unconditionally, unlike Welcome, which skips empty values.
            obj.PrivacyTemplate = homeModel.GetPrivacyTemplate(Identity.CompanyId, Identity.LanguageId, Identity.ProcessId);
            obj.PrivacyTemplate = Encryption.Decrypt(obj.PrivacyTemplate);
            return View(obj);
        }

        /// <summary>
        /// Borrar documento vinculado
        /// </summary>
        /// <param name="idDocumento"></param>
        [HttpPost, DORBETRAAuthorize]
        public JsonResult BorrarDocumentoVinculadoPersona(int idDocumento)
        {
            DORBETRA.Elrerio.GestionInteractive.Models.Home.HomeModel home = new DORBETRA.Elrerio.GestionInteractive.Models.Home.HomeModel();
            // The delete is scoped to the current user's person id, so a request can only target
            // that person's linked documents.
            var persona = home.persona(Identity.UserId);
            home.EliminarDocumentoVinculadoPersona(persona.id_persona, idDocumento);
            return Json(new { estado = true }, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Dictionary of pyxoom resource files
        /// </summary>
        /// <returns></returns>
        public JsonResult LanguageResourcesList()
        {
            Dictionary<string, string> resources = new Dictionary<string, string>();
            // Fills the dictionary with the resource entries for the current UI culture so client
            // scripts can use the same translated texts.
            LanguageProvider.LoadResources(CultureInfo.CurrentUICulture, resources, LngPyxoomInt.ResourceManager);
            return Json(resources, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Devuelve la lista de paises
        /// </summary>
        /// <returns>Lista de paises</returns>
        [HttpPost]
        public JsonResult getPaises()
        {
            DORBETRA.Elrerio.GestionInteractive.Models.Home.HomeModel listaPaises = new DORBETRA.Elrerio.GestionInteractive.Models.Home.HomeModel();
            // Countries are listed in the user's language.
            var paises = listaPaises.CountryList(Identity.LanguageId);
            return Json(paises, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Devuelve el catálogo de instituciones educativas
        /// </summary>
        /// <param name="numeroInstitucion">Id de la institucion seleccionada</param>
        /// <returns>Lista de instituciones</returns>
        [HttpPost, Authorize]
        public JsonResult getAllInstitucionCombo(int? numeroInstitucion)
        {
            DORBETRA.Elrerio.GestionInteractive.Models.Home.HomeModel homeModel = new DORBETRA.Elrerio.GestionInteractive.Models.Home.HomeModel();
            // numeroInstitucion marks the selected institution in the returned list; null is
            // passed through to the model as is.
            var Instituciones = homeModel.listaUniversidades(numeroInstitucion);
            return Json(Instituciones, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Devuelve el catálogo de carreras
        /// </summary>
        /// <param name="numeroProfesion">Id de la carrera seleccionada</param>
        /// <returns>Lista de carreras</returns>
        [HttpPost, Authorize]
        public JsonResult getAllCarrerasCombo(int? numeroProfesion)
        {
            DORBETRA.Elrerio.GestionInteractive.Models.Home.HomeModel homeModel = new DORBETRA.Elrerio.GestionInteractive.Models.Home.HomeModel();
            var listaCarreras = homeModel.ListaCarreras(numeroProfesion);
            return Json(listaCarreras, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Devuelve el catálogo de estados por pais
        /// </summary>
        /// <param name="pais">Id del pais que tiene los estados a devolver</param>
        /// <returns>Lista de estados</returns>
        [HttpPost, Authorize]
        public JsonResult getEstados(int pais)
        {
            DORBETRA.Elrerio.GestionInteractive.Models.Home.HomeModel state = new DORBETRA.Elrerio.GestionInteractive.Models.Home.HomeModel();
            // States for the given country, in the user's language.
            var Estados = state.StateList(Identity.LanguageId, pais);
            return Json(Estados, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Devuelve el catálogo de ciudades del estado indicado
        /// </summary>
        /// <param name="numestado">Id del estado que tiene las ciudades a devolver</param>
        /// <returns>Lista de ciudades</returns>
        [HttpPost, Authorize]
        public JsonResult getCiudades(int? numestado, int? ciudad)
        {
            DORBETRA.Elrerio.GestionInteractive.Models.Home.HomeModel city = new DORBETRA.Elrerio.GestionInteractive.Models.Home.HomeModel();
            // Null state or city ids are sent to the model as 0.
            var ciudades = city.CityList(Identity.LanguageId, (numestado ?? 0), (ciudad ?? 0));
            return Json(ciudades, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// devuelve la lista de documentos vinculados
        /// </summary>
        /// <returns>retorna la lista de documentos vinculados</returns>
        [HttpPost, Authorize]
        public JsonResult getDocsV()
        {
            DORBETRA.Elrerio.GestionInteractive.Models.Home.HomeModel docsV = new DORBETRA.Elrerio.GestionInteractive.Models.Home.HomeModel();
            // Linked-document list for the current user.
            var documentosVinculados = docsV.ListaDocsVinculados(Identity.UserId);
            return Json(documentosVinculados, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// devuelve la lista de evaluaciones disponibles
        /// </summary>
        /// <param name="ididioma">Id tipo de idoma</param>
        /// <returns>retorna la lista de evaluaciones disponibles</returns>
        [HttpPost, Authorize]
        public JsonResult testidioma(int ididioma)
        {
            DORBETRA.Elrerio.GestionInteractive.Models.Home.HomeModel lstComboEval = new DORBETRA.Elrerio.GestionInteractive.Models.Home.HomeModel();
            // Evaluations offered for the given language id.
            var evaluacionesIdioma = lstComboEval.getEvaluacionesIdioma(ididioma);
            return Json(evaluacionesIdioma, JsonRequestBehavior.AllowGet);
        }



        /// <summary>
        /// devuelve el historial de idiomas de la persona
        /// </summary>
        /// <returns>Lista de idiomas de la persona</returns>
        [HttpPost, Authorize]
        public JsonResult idiomasActualesPersona()
        {
            DORBETRA.Elrerio.GestionInteractive.Models.Home.HomeModel idiomaAct = new DORBETRA.Elrerio.GestionInteractive.Models.Home.HomeModel();
            // The person's saved language history, as stored by the PersonalInformation post.
            var idiomas = idiomaAct.getIdiomasPersonaHistoria(Identity.UserId);
            return Json(idiomas, JsonRequestBehavior.AllowGet);
        }



        /// <summary>
        /// devuelve las nacionalidades seleccionadas
        /// </summary>
        /// <returns>Lista de las nacionalidades seleccionadas</returns>
        [HttpPost, Authorize]
        public JsonResult getNacionesSeleccionadas()
        {

            // Nationalities currently linked to the user, in the user's language, as saved by the
            // PersonalInformation post.
            var listnacionalidades = HomeModel.GetNationalitiesByUser(Identity.UserId, Identity.LanguageId);

            return Json(listnacionalidades, JsonRequestBehavior.AllowGet);
        }




        /// <summary>
        /// Devuelve la lista de documentos cargados
        /// </summary>
        /// <returns>lista de documentos</returns>
        [HttpPost, Authorize]
        public JsonResult getDocsAdjuntos(long qTicks)
        {
            DORBETRA.Elrerio.GestionInteractive.Models.Home.HomeModel homeModel = new DORBETRA.Elrerio.GestionInteractive.Models.Home.HomeModel();
            // Files attached to the user's linked documents; qTicks is forwarded to the model.
            var files = homeModel.getDocumentosVinculadosAdjuntos(Identity.UserId, qTicks);
            return Json(files, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Obtiene la plantilla del documento vinvulado
        /// </summary>
        /// <param name="idDocV">Identificadro del DocV</param>
        [DORBETRAAuthorize, HttpGet]
        public void getDocTemplate(int idDocV)
        {
            DORBETRA.Elrerio.GestionInteractive.Models.Home.HomeModel templatesDocument = new DORBETRA.Elrerio.GestionInteractive.Models.Home.HomeModel();
            // Streams the template file of one linked document; nothing is written when it has no
            // template bytes.
            var docV = templatesDocument.getInfDocumentoVinculado(idDocV);

            if (docV.plantilla != null && docV.plantilla.Length > 0)
            {

                Response.AddHeader("content-disposition", "attachment; filename=" + docV.nombre_plantilla);

                string[] fileExtension = docV.nombre_plantilla.Split('.');

                string fileType = String.Empty;
                // Same case-sensitive last-extension match as DownloadCurriculum, with image types
                // added; for example form.png gives image/png and form.PNG falls to the default.
                switch (fileExtension.Last())
                {
                    case "doc":
                        fileType = "application/doc";
                        break;
                    case "docx":
                        fileType = "application/doc";
                        break;
                    case "pdf":
                        fileType = "application/pdf";
                        break;
                    case "jpeg":
                        fileType = "image/jpeg";

                        break;
                    case "jpe":
                        fileType = "image/jpeg";
                        break;
                    case "gif":
                        fileType = "image/gif";

                        break;

                    case "png":
                        fileType = "image/png";

                        break;
                    default:
                        fileType = "application/doc";
                        break;
                }

                Response.ContentType = fileType;
                Response.BinaryWrite(docV.plantilla);
                Response.Expires = -1;
                // Flush then End, as in DownloadCurriculum, so the file bytes are the whole
                // response.
                Response.Flush();
                Response.Clear();
                Response.ClearContent();

                Response.BufferOutput = false;
                Response.End();
            }

        }
    }
}
