/*
 * An HTTP handler that turns a people search into a file the browser downloads as an Excel sheet.
 * It reads optional filters from the query string, converting each one that is present, and passes
 * them to CrystalReportsPresenter.GetPeopleSearch. The resulting table is bound to a GridView
 * inside a throwaway Page, rendered to HTML and written out as the attachment data.xls. Session
 * state is available read-only.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DORBETRA.Olympus.Presenters.Reports;

namespace ZalviTor.Reportes {
    [System.Web.Services.WebServiceBinding(ConformsTo = System.Web.Services.WsiProfiles.BasicProfile1_1)]
    [System.Web.Services.WebService(Namespace = "http://tempuri.org/")]
    public class ghListado : System.Web.IHttpHandler, System.Web.SessionState.IReadOnlySessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            // Each filter stays null when its query parameter is absent. A parameter that is
            // present but cannot be parsed throws.
            int? Cod = null, Vacante = null, Concurso = null, SC = null, CP = null, TM = null, Puesto = null, ANE = null, APP = null, PC = null;
            double? DIni = null, DFin = null;
            DateTime? FIni = null, FFin = null;
            string nom = null;
     
            if (context.Request.QueryString["company"] != null) Cod = (int?)int.Parse(context.Request.QueryString["company"].ToString());
            if (context.Request.QueryString["vacancy"] != null) Vacante = (int?)int.Parse(context.Request.QueryString["vacancy"].ToString());
            if (context.Request.QueryString["event"] != null) Concurso = (int?)int.Parse(context.Request.QueryString["event"].ToString());
            if (context.Request.QueryString["vacancyStatus"] != null) SC = (int?)int.Parse(context.Request.QueryString["vacancyStatus"].ToString());
            if (context.Request.QueryString["level"] != null) CP = (int?)int.Parse(context.Request.QueryString["level"].ToString());
            if (context.Request.QueryString["personProcessStatus"] != null) TM = (int?)int.Parse(context.Request.QueryString["personProcessStatus"].ToString());
            if (context.Request.QueryString["person"] != null) PC = (int?)int.Parse(context.Request.QueryString["person"].ToString());

            if (context.Request.QueryString["beginRange"] != null) DIni = (double?)double.Parse(context.Request.QueryString["beginRange"].ToString());
            if (context.Request.QueryString["endRange"] != null) DFin = (double?)double.Parse(context.Request.QueryString["endRange"].ToString());
            if (context.Request.QueryString["beginDate"] != null)
            {
                // Dates must use the dd/MM/yyyy format, with the day first, two-digit day and
                // month, and a four-digit year; any other format throws.
                FIni = (DateTime?)DateTime.ParseExact(context.Request.QueryString["beginDate"].ToString(), "dd/MM/yyyy", null);
            }
            if (context.Request.QueryString["endDate"] != null) {
                FFin = (DateTime?)DateTime.ParseExact(context.Request.QueryString["endDate"].ToString(), "dd/MM/yyyy", null);
            }
            
            
            if (context.Request.QueryString["puesto"] != null) Puesto = (int?)int.Parse(context.Request.QueryString["puesto"].ToString());
            if (context.Request.QueryString["personName"] != null) nom = context.Request.QueryString["personName"].ToString();
            if (context.Request.QueryString["ageIni"] != null) ANE = (int?)int.Parse(context.Request.QueryString["ageIni"].ToString());
            if (context.Request.QueryString["ageEnd"] != null) APP = (int?)int.Parse(context.Request.QueryString["ageEnd"].ToString());
            

            CrystalReportsPresenter P = new CrystalReportsPresenter();

            // Company and person become 0 when absent. Every other filter is passed on as read,
            // null included.
            DataTable dt = P.GetPeopleSearch(Cod.HasValue ? Cod.Value : 0, CP, Puesto, nom, DIni, DFin, FIni, FFin, Concurso, ANE, APP, PC.HasValue ? PC.Value : 0);

            GridView gv = new GridView();
            StringBuilder sb = new StringBuilder();
            System.IO.StringWriter sw = new System.IO.StringWriter(sb);
            System.Web.UI.HtmlTextWriter htw = new System.Web.UI.HtmlTextWriter(sw);
            // The GridView is rendered inside its own Page and HtmlForm. Event validation is
            // disabled and DesignerInitialize is called so that this standalone page can render
            // outside the normal page lifecycle.
            Page pg = new Page();
            HtmlForm frm = new HtmlForm();

            gv.DataSource = dt;
            gv.DataBind();
            pg.Controls.Add(frm);
            frm.Controls.Add(gv);
            pg.EnableEventValidation = false;
            pg.DesignerInitialize();
            pg.RenderControl(htw);

            // Replaces any buffered output with the rendered table, marked as an Excel attachment.
            // Response.End then stops all further processing of the request.
            context.Response.Clear();
            context.Response.Buffer = true;
            context.Response.ContentType = "application/vnd.ms-excel";
            context.Response.AddHeader("Content-Disposition", "attachment;filename=data.xls");
            context.Response.Charset = "UTF-8";
            context.Response.ContentEncoding = System.Text.Encoding.Default;
            context.Response.Write(sb.ToString());
            context.Response.End();

        }

        /// <summary>
        /// Returning false makes ASP.NET create a new handler instance for every request.
        /// </summary>
        public bool IsReusable {
            get {
                return false;
            }
        }
    }
}
