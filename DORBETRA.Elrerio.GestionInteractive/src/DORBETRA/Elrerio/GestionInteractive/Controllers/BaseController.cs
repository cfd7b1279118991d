using System;
using System.Configuration;
using System.Web.Mvc;
using System.Web.Routing;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.Utility;
using DORBETRA.Elrerio.GestionInteractive.Models;
using DORBETRA.Elrerio.GestionInteractive.Classes;

namespace DORBETRA.Elrerio.GestionInteractive.Controllers
{

    /// <summary>
    /// Representa el controlador base de toda la aplicación
    /// </summary>
    public class BaseController : Controller
    {
        #region Properties

        protected PyxoomInteractiveIdentity Identity;
        private int timeRenewSessionMinutes;
        private bool? isCloudEnvironment = null;

        #endregion

        #region Enviroment Properties

        /// <summary>
        /// Valida el Identity del ClaimBasedPrincipal a undado  de la session
        /// Se inyectan algunos datos globales en el ViewBag
        /// Se cambia el lenguaje actual al lenguaje del usuario en sessión
        /// </summary>
        /// <param name="requestContext">Contexto</param>
        protected override void Initialize(RequestContext requestContext)
        {
            base.Initialize(requestContext);

            // An identity passed to the constructor is kept. Otherwise it is taken from the
            // request only when its runtime type is exactly PyxoomInteractiveIdentity, and only
            // then is the culture switched.
            if (Identity == null)
                if (typeof(PyxoomInteractiveIdentity) == requestContext.HttpContext.User.Identity.GetType())
                {
                    Identity = (PyxoomInteractiveIdentity)requestContext.HttpContext.User.Identity;
                    LanguageProvider.SetCultureInfo(Identity.LanguageAbbr);
                }

            // Set on every request, even when no identity was found, so every view can read it.
            ViewBag.TimeRenewSessionMinutes = TimeRenewSessionMinutes;
        }

        public BaseController()
        {
            
        }

        public BaseController(PyxoomInteractiveIdentity identity)
        {
            Identity = identity;
        }
        #endregion

        #region Error Controller Methods

        /// <summary>
        /// Implementa el manejo de errores globales, permite logear los errores en un archivo de tipo texto
        /// </summary>
        /// <param name="filterContext">Contexto actual</param>
        protected override void OnException(ExceptionContext filterContext)
        {
            // Logged before the custom-errors check, so errors are recorded even when the detailed
            // error page is shown.
            Log.Error(filterContext.Exception);
            if (!filterContext.HttpContext.IsCustomErrorEnabled)
                return;

            if (IsAjax(filterContext))
            {
                // Script calls get the message as JSON with single quotes removed. AllowGet lets
                // GET calls receive it too.
                filterContext.Result = new JsonResult
                {
                    Data = filterContext.Exception.Message.Replace("'", string.Empty),
                    JsonRequestBehavior = JsonRequestBehavior.AllowGet
                };
                // Marking the exception handled and clearing the response keeps the error page and
                // any partial output out of the JSON reply, which goes with an error status so the
                // script's call fails.
                filterContext.ExceptionHandled = true;
                filterContext.HttpContext.Response.Clear();
                filterContext.HttpContext.Response.StatusCode = 500;
                filterContext.HttpContext.Response.TrySkipIisCustomErrors = true;
            }
            else
                base.OnException(filterContext);
        }

        /// <summary>
        /// Detecta si la llamada del error fue o no por ajax
        /// </summary>
        /// <param name="filterContext">Contexto</param>
        /// <returns>True or False</returns>
        private bool IsAjax(ExceptionContext filterContext)
        {
            // Only clients that send this header are treated as script calls; the others get the
            // normal error handling.
            return filterContext.HttpContext.Request.Headers["X-Requested-With"] == "XMLHttpRequest";
        }

        #endregion

        protected bool IsCloudEnvironment
        {
            get
            {
                // The result is cached for the life of this controller instance. A missing setting
                // is passed to Decrypt as null.
                if (!isCloudEnvironment.HasValue)
                {
                    var enviromentConfigAppSettings = ConfigurationManager.AppSettings["EnviromentConfiguration"];
                    isCloudEnvironment = Encryption.Decrypt(enviromentConfigAppSettings == null ? null : enviromentConfigAppSettings.ToString()) == "Cloud";
                }
                return isCloudEnvironment.Value;
            }
        }

        protected bool IsMinimalist
        {
            get
            {
                var isMinimalistAppSetting = ConfigurationManager.AppSettings["IsMinimalist"];
                // A missing setting means false; text that is not a boolean throws
                // FormatException.
                return (!(isMinimalistAppSetting == null) && Convert.ToBoolean(isMinimalistAppSetting.ToString()));
            }
        }

        protected int TimeRenewSessionMinutes
        {
            get
            {
                // Zero means "not read yet". A missing setting gives 15. A configured 0 is read
                // again on every call and still returns 0. Non-numeric text throws.
                if ( timeRenewSessionMinutes == 0 )
                {
                    var enviromentConfigAppSettings = ConfigurationManager.AppSettings["TimeSessionRenew"];
                    if (enviromentConfigAppSettings == null)
                        timeRenewSessionMinutes = 15;
                    else
                        timeRenewSessionMinutes = Int32.Parse(enviromentConfigAppSettings);
                }
                return timeRenewSessionMinutes;
            }
        }

        protected string SQLKeyCode
        {
            get
            {   var code = ConfigurationManager.AppSettings["SQLKeyCode"];
                return code;
            }
        }

    }
}
