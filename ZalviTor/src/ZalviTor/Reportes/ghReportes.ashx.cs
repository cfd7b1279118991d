using System.Web;
using System.Web.SessionState;
using ZalviTor.Common;
using ZalviTor.WebApi.Controllers;

namespace ZalviTor.Reportes
{
    /// <summary>
    /// Report of one person process (PP) named by its type (TR): COMPI writes the individual
    /// competences report for the company (the report the web services hand out), as pdf; a test code
    /// (P1..P16) with the exam (IDE) writes the integral report of that one test.
    /// </summary>
    [System.Web.Services.WebServiceBinding(ConformsTo = System.Web.Services.WsiProfiles.BasicProfile1_1)]
    [System.Web.Services.WebService(Namespace = "http://tempuri.org/")]
    public class ghReportes : IHttpHandler, IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            string type = context.Request.QueryString["TR"] ?? string.Empty;
            if (type.StartsWith("P") && context.Request.QueryString["IDE"] != null)
            {
                new ghReporteIntegral().ProcessRequest(context);
                return;
            }
            int personProcessId;
            if (context.Request.QueryString["TR"] != DORBETRA.Olympus.Application.ReportsType.COMPI.ToString() || !int.TryParse(context.Request.QueryString["PP"], out personProcessId))
                return;

            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("I".Equals(context.Request.QueryString["lng"]) ? "en-US" : "es-MX");
            byte[] report = new ReportController().GetReportCompetencesByPersonProcessId(CompanyConfiguration.CurrentCompanyConfiguration.CompanyIdCalculate, personProcessId, true);

            context.Response.Clear();
            context.Response.ContentType = "application/pdf";
            context.Response.AddHeader("Content-Disposition", "inline; filename=COMPI_" + personProcessId + ".pdf");
            context.Response.BinaryWrite(report);
        }

        public bool IsReusable
        {
            get { return false; }
        }
    }
}
