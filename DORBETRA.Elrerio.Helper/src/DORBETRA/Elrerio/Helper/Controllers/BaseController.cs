/*
 * Serves as the common MVC controller base. On initialization it takes the request user's identity
 * when that identity is exactly of the helper identity type, sets the language culture from it,
 * and passes the session renewal minutes to views through ViewBag. When custom errors are enabled,
 * exceptions in AJAX requests become a JSON message with status 500; other requests go to the
 * default handling. It also exposes settings read from configuration, file URIs of mail templates,
 * and an Excel export that renders a GridView as HTML into the response.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using DORBETRA.Elrerio.Helper.Classes.Security;
using DORBETRA.Elrerio.Utility;
using DORBETRA.Elrerio.Language;
using System.Web.UI.WebControls;
using System.Drawing;
using System.IO;
using System.Web.UI;

namespace DORBETRA.Elrerio.Helper.Controllers
{
    public class BaseController : Controller
    {

        /// <summary>
        /// Set by the constructor or taken from the request in Initialize; stays null when the
        /// request's identity is of any other type.
        /// </summary>
        protected PyxoomHelperIdentity Identity;

        ///Constructores.}

        public BaseController()
        {
            ;
        }

        public BaseController(PyxoomHelperIdentity identity)
        {
            Identity = identity;
        }

        protected override void Initialize(RequestContext requestContext)
        {

            base.Initialize(requestContext);
            // The exact type match means a subclass of the identity type is not picked up. An
            // identity given to the constructor is kept, and in that case the culture is not set
            // here.
            if (Identity == null && typeof(PyxoomHelperIdentity) == requestContext.HttpContext.User.Identity.GetType())
            {
                Identity = (PyxoomHelperIdentity)requestContext.HttpContext.User.Identity;
                LanguageProvider.SetCultureInfo(Identity.LanguageAbbr);
            }

            // Read after base.Initialize so that HttpContext and its session are available to the
            // property.
            ViewBag.TimeRenewSessionMinutes = TimeRenewSessionMinutes;
        }
        protected override void OnException(ExceptionContext filterContext)
        {
            // Returns without marking the exception handled, so it keeps its normal unhandled
            // path.
            if (!filterContext.HttpContext.IsCustomErrorEnabled)
                return;

            if (IsAjax(filterContext))
            {
                // Single quotes are stripped from the message, so "can't save" is sent as "cant
                // save".
                filterContext.Result = new JsonResult
                {
                    Data = filterContext.Exception.Message.Replace("'", string.Empty),
                    JsonRequestBehavior = JsonRequestBehavior.AllowGet
                };
                filterContext.ExceptionHandled = true;
                // Output already written for the failed action is discarded so only the error text
                // is sent, with an error status so the script's call fails.
                filterContext.HttpContext.Response.Clear();
                filterContext.HttpContext.Response.StatusCode = 500;
                // Keeps IIS from replacing the JSON body with its own page for the 500 status.
                filterContext.HttpContext.Response.TrySkipIisCustomErrors = true;
            }
            else
            {
                base.OnException(filterContext);
            }
        }
        private bool IsAjax(ExceptionContext filterContext)
        {
            // Only the exact header value "XMLHttpRequest" counts as an AJAX request.
            return filterContext.HttpContext.Request.Headers["X-Requested-With"] == "XMLHttpRequest";
        }

        private bool? isCloudEnvironment;
        protected bool IsCloudEnvironment
        {
            get
            {
                // The setting is decrypted and compared once per controller instance, then the
                // cached result is reused.
                if (isCloudEnvironment == null)
                {
                    isCloudEnvironment = (Encryption.Decrypt(System.Configuration.ConfigurationManager.AppSettings["EnviromentConfiguration"]) == "Cloud");
                }
                return isCloudEnvironment.Value;
            }
        }

        protected bool IsSSL
        {
            // Lower-casing makes "True" and "TRUE" count as true; any other value gives false.
            get { return (System.Configuration.ConfigurationManager.AppSettings["IsSSL"].ToString().ToLower() == "true") ? true : false; }
        }

        protected bool IsNetFundationEnviroment
        {
            get { return (System.Configuration.ConfigurationManager.AppSettings["IsNetFundationEnviroment"].ToString().ToLower() == "true") ? true : false; }
        }

        private int timeRenewSessionMinutes;

        protected int TimeRenewSessionMinutes
        {
            get
            {
                // Zero marks the value as not yet computed. A session timeout of 20 gives 20, and
                // a timeout of 0 falls back to 15.
                if (timeRenewSessionMinutes == 0)
                {
                    int sessionTimeOut = HttpContext.Session.Timeout;
                    if (sessionTimeOut == 0)
                        timeRenewSessionMinutes = 15;
                    else
                        timeRenewSessionMinutes = sessionTimeOut;
                }
                return timeRenewSessionMinutes;
            }
        }
        /// <summary>
        /// Each access maps the virtual path to a physical file path and wraps it in a new file
        /// Uri.
        /// </summary>
        protected Uri RememberEvaluationTemplate { get { return new Uri(Server.MapPath("~/Content/MailTemplates/RememberEvaluationTemplate.htm")); } }

        protected Uri RememberEvaluationTemplateEnglish { get { return new Uri(Server.MapPath("~/Content/MailTemplates/RememberEvaluationTemplateEnglish.htm")); } }

        protected Uri RememberUsernTemplate { get { return new Uri(Server.MapPath("~/Content/MailTemplates/CandidateMailTemplate.htm")); } }

        protected Uri RememberUsernTemplateEnglish { get { return new Uri(Server.MapPath("~/Content/MailTemplates/CandidateMailTemplateEnglish.htm")); } }

        protected Uri CandidateMailTemplate { get { return new Uri(Server.MapPath("~/Content/MailTemplates/CandidateAccountMailTemplate.htm")); } }

        protected Uri CandidateMailTemplateEnglish { get { return new Uri(Server.MapPath("~/Content/MailTemplates/CandidateAccountMailTemplateEnglish.htm")); } }

        protected Uri ShareReportMailTemplate { get { return new Uri(Server.MapPath("~/Content/MailTemplates/ShareReportMailTemplate.htm")); } }

        protected Uri ShareReportMailTemplateEnglish { get { return new Uri(Server.MapPath("~/Content/MailTemplates/ShareReportMailTemplateEnglish.htm")); } }

        /// <summary>
        /// Binds the source to a GridView and renames and colours the header cells. It hides the
        /// listed columns, then writes the rendered HTML table as a download named with an .xls
        /// extension. Each hidden column index must exist in every row, or the cell lookup throws.
        /// </summary>
        protected void ExportToExcel(HttpResponseBase response, object source, int[] hiddenColumns, string FileName, string[] ColumnNames)
        {
            if (hiddenColumns == null)
                hiddenColumns = new int[] { };

            GridView gridview = new GridView();
            gridview.DataSource = source;
            gridview.DataBind();

            //Formatar o cabeçalho
            int index = 0;
            foreach (TableCell header in gridview.HeaderRow.Cells)
            {
                header.BackColor = Color.FromArgb(112, 223, 198);

                // Extra columns keep their bound header text, so 3 names for 5 columns leaves the
                // last two headers unchanged.
                if (index < ColumnNames.Length)
                    header.Text = ColumnNames[index].ToString();

                index++;
            }

            foreach (int ColumnIndex in hiddenColumns)
                gridview.HeaderRow.Cells[ColumnIndex].Visible = false;


            //Formatar os dados
            foreach (GridViewRow row in gridview.Rows)
            {
                // Hiding the cell in the header and in every data row removes the whole column
                // from the output.
                foreach (int ColumnIndex in hiddenColumns)
                    row.Cells[ColumnIndex].Visible = false;
            }

            Response.ClearContent();
            Response.AddHeader("content-disposition", "attachment; filename=" + FileName + ".xls");
            Response.ContentType = "application/excel";
            StringWriter sw = new StringWriter();
            HtmlTextWriter htw = new HtmlTextWriter(sw);
            gridview.RenderControl(htw);
            Response.Write(sw.ToString());
            // Ends the response after the file content, so nothing further is written to it.
            Response.End();

        }

        public static bool IsDevelopment
        {
            // Always false; it reads no setting.
            get { return false; }
        }

        protected string SQLKeyCode
        {
            get { return ConfigurationManager.AppSettings["SQLKeyCode"]; }
        }

        public static string PyxoomErrorFolder
        {
            get { return ConfigurationManager.AppSettings["PyxoomErrorFolder"]; }
        }

    }
}
