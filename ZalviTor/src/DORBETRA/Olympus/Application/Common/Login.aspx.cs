/*
 * Signs users in and out of the application and emails account details on request. On a first
 * request, Page_Load either signs a user in from a posted GUID (AutenticateByGuid, then
 * StartSessionAutenticateGuid) or, when the request is already authenticated, removes the user
 * from the application-wide active-session list and ends the forms login. The Login control's
 * Authenticate event checks the license key outside the cloud, validates through
 * SecurityController.LogInUser, records the session, may mail a notice to the company contact and
 * redirects to the default page. BtnSend_Click mails account details to the typed address. The
 * SecObj field is shared: AutenticateByGuid relies on the instance Page_Load creates.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DORBETRA.Elrerio.Model;
using System.IO;
using SecurityManager.Security;
using System.Web.UI.WebControls.WebParts;
using System.Data;
using ModelIntermediateClasses;
using System.Net.Configuration;
using System.Web.Configuration;

namespace DORBETRA.Olympus.Application.Common
{
    public partial class Login : BasePage
    {
        /// <summary>
        /// Shared security controller. Each login path recreates it, but AutenticateByGuid uses the
        /// instance set in Page_Load, so that method must run after Page_Load has assigned it.
        /// </summary>
        private SecurityManager.Security.SecurityController SecObj;

        /// <summary>
        ///  Propiedad que nos regresa la página maestra
        /// </summary>
        public new Olympus Master
        {
            // Casts the page's master to Olympus; a page placed under a different master type
            // would throw InvalidCastException here.
            get { return (Olympus)base.Master; }
        }

        /// <summary>
        /// Propiedad de solo lectura que nos regresa el nombre del usuario quitando espacios al principio y al final.
        /// </summary>
        public string Name //Valor tipo string, su valor es el nombre de usuario
        {
            // On the GUID path, AutenticateByGuid writes the resolved user into
            // logStartSession.UserName first, so this property then returns that user rather than
            // typed input.
            get { return logStartSession.UserName.Trim(); }
        }
        /// <summary>
        /// Propiedad de solo lectura que nos regresa el password del usuario quitando espacios al principio y al final.
        /// </summary>
        public string Password//Valor tipo string, su valor es la contraseña tecleada por el usuario.
        {
            get { return logStartSession.Password.Trim(); }
        }

        /// <summary>
        /// Physical path of the HTML mail template, shared by the contact notice and the
        /// account-recovery mail.
        /// </summary>
        public string TemplateUrl
        {
            get { return Server.MapPath("~/Resources/MailTemplates/CandidateMailTemplate.htm"); }
        }

        /// <summary>
        /// Physical path of the logo image passed to every MailUtils instance built on this page.
        /// </summary>
        public string PyxoomLogoUrl
        {
            get { return Server.MapPath("~/Resources/Images/logo-company.png"); }
        }

        /// <summary>
        /// Método que controla los eventos del login (inicio de sesión)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void logStartSession_Authenticate(object sender, AuthenticateEventArgs e)
        {
            // Any exception is only logged, with its message and no stack trace; e.Authenticated
            // keeps its default and modalMessage.Hide is skipped.
            try
            {

                SecObj = new SecurityManager.Security.SecurityController();
                // The license key is checked only outside the cloud environment; in the cloud,
                // login goes straight to credential validation.
                if (SecObj.CloudEnviroment == false)
                {
                    //si no es en nube
                    if (new Presenters.Common.LicenseInfoPresenter(null, true).CheckHaspKey() == false)
                    {
                        // The status string picks the message: "FEATUREEXPIRED" gives the
                        // expired-license text, and any other status gives the key-not-found text.
                        string keyMessage = (new Presenters.Common.LicenseInfoPresenter(null, true).CheckHaspKeyStatus());
                        logStartSession.FailureText = (keyMessage.Equals("FEATUREEXPIRED")) ? "Su licencia ha expirado." : "Llave no encontrada.";

                        // Rejects the login and hides the progress popup before returning, so the
                        // user sees the failure text and not a spinner.
                        e.Authenticated = false;
                        // Linea añadida para poder interrumpir el progress
                        modalMessage.Hide();
                        return;
                    }
                }

                SecObj = new SecurityManager.Security.SecurityController();

                // LogInUser returns a string array: [0] is "OK" or a failure code, and [1] and [2]
                // are flags compared with "True". [2] also controls whether active users are
                // listed in the mail.
                string[] logInResult = SecObj.LogInUser(Name, Password, this.Page, LanguageID, false);

                //si el inicio de sesión es exitoso agregamos el id del usuario que esta entrando a la sesión
                if (logInResult[0] == "OK")
                {
                    // Users with role code "PA" are not added to the application's active-session
                    // list or to the session's USERID entry.
                    if (CurrentCredentials.Codigo_Rol != "PA")
                    {
                        SecurityController.AddActiveSession(Application, CurrentCredentials.UserID, CurrentCredentials.UserName);
                        Session.Add("USERID", CurrentCredentials.UserID);
                    }
                    // Runs for every role and stores the name joined with the ID, with no
                    // separator: user "user1" with ID 12 becomes "user112".
                    AddSessionValue("USERID", CurrentCredentials.UserName + CurrentCredentials.UserID.ToString());

                    // A mail goes out when either flag is "True". Flag [2] adds the active-user
                    // list and sets the template placeholders: true gives "visible"/"block"/"" and
                    // false gives "hidden"/"none"/"hidden-object".
                    if (logInResult[1].ToString() == "True" || logInResult[2].ToString() == "True")
                    {
                        Dictionary<string, string> info = new Dictionary<string, string>();
                        if (logInResult[2] == "True")
                            info.Add("users", SecObj.GetActiveUsers(CurrentCompanyConfiguration.CompanyID));
                        info.Add("showUsers", logInResult[2].ToString() == "True" ? "visible" : "hidden");
                        info.Add("show", logInResult[2].ToString() == "True" ? "block" : "none");
                        info.Add("className", logInResult[2].ToString() == "True" ? "" : "hidden-object");
                        info.Add("liga", CurrentCompanyConfiguration.ConfigurationParameters["ubicacion_int"].ToString());

                        // Only the first contact row is used, with email_contacto and
                        // email_vendedor as the two addresses. With no rows, nothing is sent and
                        // no alert appears.
                        DataTable contactInfo = SecObj.GetContactInfo(CurrentCompanyConfiguration.CompanyID);
                        if (contactInfo.Rows.Count > 0)
                        {
                            info.Add("name", contactInfo.Rows[0]["nombre_contacto"].ToString());
                            MailUtils mail = new MailUtils(TemplateUrl, contactInfo.Rows[0]["email_contacto"].ToString(), contactInfo.Rows[0]["email_vendedor"].ToString(), "Pyxoom",
                                info, PyxoomLogoUrl, CurrentCompanyConfiguration.CompanyID, KeyCode);
                            // An empty return means success. Any other text is the error and is
                            // shown in a client alert.
                            String mailError = mail.SendMail();
                            if (mailError == string.Empty)
                                ExecuteScriptInUpdatePanel("alert('Datos enviados con éxito.');");
                            else
                                ExecuteScriptInUpdatePanel(String.Format("alert('{0}');", mailError));
                        }
                    }

                    //activation of session
                    SecObj.SessionUpdate(CurrentCredentials.UserID);

                    e.Authenticated = true;
                    // FormsAuthentication.Authenticate checks against credentials stored in
                    // configuration and returns a bool. That result is not used here, so success
                    // rests on LogInUser.
                    System.Web.Security.FormsAuthentication.Authenticate(Name, Password);
                    Server.ClearError();
                    // Redirect with endResponse true ends processing of this request here.
                    Response.Redirect(CurrentIdentity.DefaultPage, true);                   //Paso 4.- Redireccionamos a la página default.aspx

                    //Paso 4.1 
                    //this will stop the AJAX call that was on process when browser redirected to default.aspx
                    this.Context.ApplicationInstance.CompleteRequest();                     //paramos la llamada de ajax que se encontraba iniciada antes de que redireccionen a default.aspx

                }
                else
                {
                    //error getting the username and foram in base de datos
                    if (logInResult[0] == "NO VALIDO")
                        logStartSession.FailureText = "Acceso denegado, consulte al administrador";
                    else if (logInResult[0] == "LIMITE DE EVALUACIONES")
                        logStartSession.FailureText = "Número de evaluaciones agotado, consulte al administrador";
                    else if (logInResult[0] == "Ya conectado.")
                        logStartSession.FailureText = "Ya tiene una sesión activa en este momento.";
                    else
                    {
                        // MapPath resolves "XML" beside the current page, then every "Common" in
                        // the path becomes "Resources": …\Application\Common\XML turns into
                        // …\Application\Resources\XML\InvalidUser.xml.
                        string path = HttpContext.Current.Server.MapPath("XML").Replace("Common", "Resources") + @"\InvalidUser.xml";
                        if (File.Exists(path))
                        {
                            // For unrecognised failure codes, the message is read from the XML
                            // file. If the file is missing, a fixed text is used.
                            string message = SecObj.GetErrorLoginMessage(false, new StreamReader(path));
                            logStartSession.FailureText = message;
                        }
                        else
                            logStartSession.FailureText = "Usuario no Válido";
                    }

                    e.Authenticated = false;
                }


                // Linea añadida para poder interrumpir el progress
                modalMessage.Hide();
            }
            catch (Exception ex)
            {
                // Writes only ex.Message to the log. The StartSession methods log ex.ToString()
                // instead.
                GuardarError(ex.Message);
            }
        }

        /// <summary>
        /// Looks up the accounts for the typed address. A non-empty Message means the lookup
        /// failed: it is shown as an alert and no mail is sent. Otherwise one mail is sent per
        /// account, always to the typed address.
        /// </summary>
        protected void BtnSend_Click(object sender, EventArgs e)
        {
            RecoverMail recoverMail = new SecurityController().RecoverMailInfo(TxtUsr2.Text.ToString(), false);
            if (recoverMail.Message.Length > 0)
                ExecuteScriptInUpdatePanel(String.Format("alert('{0}');", recoverMail.Message));
            else
            {
                String message = string.Empty;
                foreach (RecoverMailUser mailUser in recoverMail.Accounts)
                {
                    // Template placeholders: "usr" takes the account name, "dorbetra" the
                    // account's password, "name" the display name and "dir" the access URL.
                    Dictionary<string, string> info = new Dictionary<string, string>();
                    info.Add("usr", mailUser.Account);
                    info.Add("dorbetra", mailUser.Password);
                    info.Add("name", mailUser.Name);
                    info.Add("dir", recoverMail.AccessUrl);
                    try
                    {
                        // Each mail carries the account's own CompanyId but the shared KeyCode
                        // from the lookup result.
                        MailUtils mail = new MailUtils(TemplateUrl, TxtUsr2.Text.ToString(), string.Empty, "Reenvío de Cuenta",
                            info, PyxoomLogoUrl, mailUser.CompanyId, recoverMail.KeyCode);
                        // Errors accumulate across accounts, so a failure for one account stays in
                        // message for every later iteration.
                        message += mail.SendMail();
                    }
                    catch (Exception mailEx)
                    {
                        // Exceptions are caught per account, so the remaining accounts are still
                        // mailed.
                        message += String.Format(" \n{0}", mailEx.Message);
                    }

                    // This check runs inside the loop, so one alert script is queued per account.
                    // An empty Accounts list queues no alert at all.
                    if (message.Length > 0)
                        ExecuteScriptInUpdatePanel(String.Format("alert('{0}');", message));
                    else
                        ExecuteScriptInUpdatePanel("fadeOut();alert('Datos enviados con éxito.');");
                }
            }

        }
        /// <summary>
        /// The browser-message popup opens only when the posted hidden field holds exactly "false".
        /// </summary>
        protected void btnHide_Click(object sender, EventArgs e)
        {
            if (hdnModal.Value == "false")
                modal_Mensaje_navegador.Show();
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the first request runs this. Postbacks from the Login control or the buttons
            // skip it.
            if (!IsPostBack)
            {
                // Creates the controller that AutenticateByGuid uses. The Authenticate handler
                // makes its own.
                SecObj = new SecurityController();
                if (this.Page.Request.Form["GuidCA"] != null)
                {
                    String pGuid = this.Page.Request.Form["GuidCA"].ToString();
                    String redirectTo = "";
                    // The optional "Page" target is kept only if IsLocalUrl accepts it. Otherwise
                    // redirectTo stays "" and the user lands on the default page.
                    if (this.Page.Request.Form["Page"] != null)
                    {
                        String requestedPage = this.Page.Request.Form["Page"].ToString();
                        if (IsLocalUrl(requestedPage))
                        {
                            redirectTo = requestedPage;
                        }
                    }

                    // An empty GUID does nothing, and the normal login form is shown.
                    if (!String.IsNullOrEmpty(pGuid))
                    {
                        AutenticateByGuid(pGuid, redirectTo);
                    }
                }
                else if (Request.IsAuthenticated)
                {
                    try
                    {
                        if (Session["UserID"] != null)
                        {
                            // int.Parse throws on a non-numeric value, but the finally block still
                            // signs the user out before the exception propagates.
                            int CurrUsrID = int.Parse(Session["UserID"].ToString());
                            //Eliminamos el usuario del diccionario y lo volvemos a guardar en la variable de aplicación
                            Application["ActiveSessions"] = SecurityController.RemoveActiveSession(Application, CurrUsrID);
                        }
                    }
                    finally
                    {
                        // Runs even when removal fails. Abandon ends the session at the end of the
                        // request, and Clear empties its items for the rest of this request.
                        System.Web.Security.FormsAuthentication.SignOut();
                        Session.Abandon();
                        Session.Clear();
                    }
                }
            }
        }
        private void GuardarError(String e)
        {
            // Sends the text to the model's SQL exception log with the fixed argument 4.
            DORBETRA.Elrerio.Model.ModelBase.LogSQLExceptions(e, 4);
        }

        private bool IsLocalUrl(String url)
        {
            if (String.IsNullOrEmpty(url))
                return false;
            Uri target;
            // Resolves the value against the current request URL, so relative paths count as this
            // host. "/Reports/List.aspx" becomes same-host and returns true.
            if (!Uri.TryCreate(Request.Url, url, out target))
                return false;
            // Requires http or https, so a "javascript:" value returns false. The authority
            // includes the port: an absolute URL to another host, a scheme-relative "//host/…" or
            // the same host on another port all return false.
            return (target.Scheme == Uri.UriSchemeHttp || target.Scheme == Uri.UriSchemeHttps)
                && String.Equals(target.Authority, Request.Url.Authority, StringComparison.OrdinalIgnoreCase);
        }

        #region MetodosGUID

        /// <summary>
        /// Sets EsGuid before the lookup, so the flag stays set even when the GUID is rejected.
        /// </summary>
        private void AutenticateByGuid(String guid, String redirectTo = "")
        {
            Session["EsGuid"] = true;
            //Cargamos la info del usuario a loguear
            Dictionary<string, string> usrInfo = SecObj.GetUserByGuidTemp(guid);

            // The dictionary maps user name to password. Only its first entry is used because the
            // loop breaks after one pass.
            if (usrInfo.Count > 0)
            {
                foreach (KeyValuePair<string, string> objAux in usrInfo)
                {
                    // Writing the control's UserName makes the Name property return this user.
                    // StartSessionAutenticateGuid relies on that for SetAuthCookie.
                    logStartSession.UserName = objAux.Key;
                    String dorbetra = objAux.Value;
                    //Iniciamos la seisón
                    StartSessionAutenticateGuid(logStartSession.UserName, dorbetra, redirectTo);
                    break;
                }
            }
            else
            {
                //Aqui hubo un error
                ManageSecurityError(new Exception("Acceso no Autorizado"));
            }

        }

        /// <summary>
        /// Método que a través de las credenciales que entran se inicia la sesión, de acuerdo a al status que nos regrese la Base de Datos, continuara a default.aspx.
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="Password"></param>
        /// <param name="redirecTo"></param>
        private void StartSessionAutenticate(string Name, string Password, String redirecTo = "")
        {

            try
            {
                SecObj = new SecurityManager.Security.SecurityController();
                SecObj = new SecurityManager.Security.SecurityController();

                // The parameters Name and Password hide the same-named properties, so LogInUser
                // receives the arguments.
                string[] logInResult = SecObj.LogInUser(Name, Password, this.Page, LanguageID, false);

                //si el inicio de sesión es exitoso agregamos el id del usuario que esta entrando a la sesión
                if (logInResult[0] == "OK")
                {
                    if (CurrentCredentials.Codigo_Rol != "PA")
                    {
                        SecurityController.AddActiveSession(Application, CurrentCredentials.UserID, CurrentCredentials.UserName);
                        Session.Add("USERID", CurrentCredentials.UserID);
                    }
                    AddSessionValue("USERID", CurrentCredentials.UserName + CurrentCredentials.UserID.ToString());

                    if (logInResult[1].ToString() == "True" || logInResult[2].ToString() == "True")
                    {
                        Dictionary<string, string> info = new Dictionary<string, string>();
                        if (logInResult[2] == "True")
                            info.Add("users", SecObj.GetActiveUsers(CurrentCompanyConfiguration.CompanyID));
                        info.Add("showUsers", logInResult[2].ToString() == "True" ? "visible" : "hidden");
                        info.Add("show", logInResult[2].ToString() == "True" ? "block" : "none");
                        info.Add("className", logInResult[2].ToString() == "True" ? "" : "hidden-object");
                        info.Add("liga", CurrentCompanyConfiguration.ConfigurationParameters["ubicacion_int"].ToString());

                        DataTable contactInfo = SecObj.GetContactInfo(CurrentCompanyConfiguration.CompanyID);
                        if (contactInfo.Rows.Count > 0)
                        {
                            info.Add("name", contactInfo.Rows[0]["nombre_contacto"].ToString());
                            MailUtils mail = new MailUtils(TemplateUrl, contactInfo.Rows[0]["email_contacto"].ToString(), contactInfo.Rows[0]["email_vendedor"].ToString(), "Pyxoom",
                                info, PyxoomLogoUrl, CurrentCompanyConfiguration.CompanyID, KeyCode);
                            String mailError = mail.SendMail();
                            if (mailError == string.Empty)
                                ExecuteScriptInUpdatePanel("alert('Datos enviados con éxito.');");
                            else
                                ExecuteScriptInUpdatePanel(String.Format("alert('{0}');", mailError));
                        }
                    }

                    //activation of session
                    SecObj.SessionUpdate(CurrentCredentials.UserID);

                    // this.Name and this.Password read the Login control, not the parameters
                    // passed in.
                    System.Web.Security.FormsAuthentication.Authenticate(this.Name, this.Password);

                    // Redirect with its default endResponse ends the request, so the default-page
                    // redirect below is reached only when redirecTo is "".
                    if (redirecTo != "")
                    {
                        Response.Redirect(redirecTo);
                    }

                    Server.ClearError();
                    // endResponse false lets the rest of the page lifecycle run after the redirect
                    // header is set, including modalMessage.Hide.
                    Response.Redirect(CurrentIdentity.DefaultPage, false);

                }
                else
                {
                    //error getting the username and foram in base de datos
                    if (logInResult[0] == "NO VALIDO")
                        logStartSession.FailureText = "Acceso denegado, consulte al administrador";
                    else if (logInResult[0] == "LIMITE DE EVALUACIONES")
                        logStartSession.FailureText = "Número de evaluaciones agotado, consulte al administrador";
                    else if (logInResult[0] == "Ya conectado.")
                        logStartSession.FailureText = "Ya tiene una sesión activa en este momento.";
                    else
                    {
                        string path = HttpContext.Current.Server.MapPath("XML").Replace("Common", "Resources") + @"\InvalidUser.xml";
                        if (File.Exists(path))
                        {
                            string message = SecObj.GetErrorLoginMessage(false, new StreamReader(path));
                            logStartSession.FailureText = message;
                        }
                        else
                            logStartSession.FailureText = "Usuario no Válido";
                    }
                }


                // Linea añadida para poder interrumpir el progress
                modalMessage.Hide();
            }
            catch (Exception ex)
            {
                // Logs the full exception text followed by a newline.
                GuardarError(ex.ToString() + System.Environment.NewLine);
            }
        }

        private void StartSessionAutenticateGuid(string Name, string Password, String redirecTo = "")
        {

            try
            {
                SecObj = new SecurityManager.Security.SecurityController();
                SecObj = new SecurityManager.Security.SecurityController();

                // Password is the value returned by GetUserByGuidTemp, and LogInUserGuid validates
                // the pair instead of LogInUser.
                string[] logInResult = SecObj.LogInUserGuid(Name, Password, this.Page, LanguageID, false);

                //si el inicio de sesión es exitoso agregamos el id del usuario que esta entrando a la sesión
                if (logInResult[0] == "OK")
                {
                    if (CurrentCredentials.Codigo_Rol != "PA")
                    {
                        SecurityController.AddActiveSession(Application, CurrentCredentials.UserID, CurrentCredentials.UserName);
                        Session.Add("USERID", CurrentCredentials.UserID);
                    }
                    AddSessionValue("USERID", CurrentCredentials.UserName + CurrentCredentials.UserID.ToString());

                    if (logInResult[1].ToString() == "True" || logInResult[2].ToString() == "True")
                    {
                        Dictionary<string, string> info = new Dictionary<string, string>();
                        if (logInResult[2] == "True")
                            info.Add("users", SecObj.GetActiveUsers(CurrentCompanyConfiguration.CompanyID));
                        info.Add("showUsers", logInResult[2].ToString() == "True" ? "visible" : "hidden");
                        info.Add("show", logInResult[2].ToString() == "True" ? "block" : "none");
                        info.Add("className", logInResult[2].ToString() == "True" ? "" : "hidden-object");
                        info.Add("liga", CurrentCompanyConfiguration.ConfigurationParameters["ubicacion_int"].ToString());

                        DataTable contactInfo = SecObj.GetContactInfo(CurrentCompanyConfiguration.CompanyID);
                        if (contactInfo.Rows.Count > 0)
                        {
                            info.Add("name", contactInfo.Rows[0]["nombre_contacto"].ToString());
                            MailUtils mail = new MailUtils(TemplateUrl, contactInfo.Rows[0]["email_contacto"].ToString(), contactInfo.Rows[0]["email_vendedor"].ToString(), "Pyxoom",
                                info, PyxoomLogoUrl, CurrentCompanyConfiguration.CompanyID, KeyCode);
                            String mailError = mail.SendMail();
                            if (mailError == string.Empty)
                                ExecuteScriptInUpdatePanel("alert('Datos enviados con éxito.');");
                            else
                                ExecuteScriptInUpdatePanel(String.Format("alert('{0}');", mailError));
                        }
                    }

                    //activation of session
                    SecObj.SessionUpdate(CurrentCredentials.UserID);

                    // Issues a non-persistent forms-authentication cookie for the user name that
                    // AutenticateByGuid placed in the control.
                    System.Web.Security.FormsAuthentication.SetAuthCookie(this.Name, false);

                    if (redirecTo != "")
                    {
                        // redirectTo was already checked by IsLocalUrl in Page_Load, and this
                        // redirect ends the response.
                        Response.Redirect(redirecTo);
                    }

                    Server.ClearError();
                    // Reached only when no target page was given. Processing continues afterwards
                    // because endResponse is false.
                    Response.Redirect(CurrentIdentity.DefaultPage, false);

                }
                else
                {
                    //error getting the username and foram in base de datos
                    if (logInResult[0] == "NO VALIDO")
                        logStartSession.FailureText = "Acceso denegado, consulte al administrador";
                    else if (logInResult[0] == "LIMITE DE EVALUACIONES")
                        logStartSession.FailureText = "Número de evaluaciones agotado, consulte al administrador";
                    else if (logInResult[0] == "Ya conectado.")
                        logStartSession.FailureText = "Ya tiene una sesión activa en este momento.";
                    else
                    {
                        string path = HttpContext.Current.Server.MapPath("XML").Replace("Common", "Resources") + @"\InvalidUser.xml";
                        if (File.Exists(path))
                        {
                            string message = SecObj.GetErrorLoginMessage(false, new StreamReader(path));
                            logStartSession.FailureText = message;
                        }
                        else
                            logStartSession.FailureText = "Usuario no Válido";
                    }
                }


                // Linea añadida para poder interrumpir el progress
                modalMessage.Hide();
            }
            catch (Exception ex)
            {
                GuardarError(ex.ToString() + System.Environment.NewLine);
            }
        }

        #endregion
    }
}
