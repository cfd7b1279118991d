/*
 * Serves the shared-documents list as a spreadsheet download: ProcessRequest gets a DataTable from
 * the reports presenter, binds it to a GridView inside an in-memory Page and form, renders that to
 * an HTML string and writes it as an Excel attachment.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Drawing.Imaging;
using System.Text;
using System.IO;
using System.Web.UI.HtmlControls;
using DORBETRA.Olympus.Presenters.Reports;
using DORBETRA.Olympus.Model;
using ZalviTor.Common;

namespace ZalviTor.Reportes
{
    /// <summary>
    /// Descripción breve de ghDocumentosCompartidos
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class ghDocumentosCompartidos : IHttpHandler, System.Web.SessionState.IReadOnlySessionState
    {
        
          public void ProcessRequest(HttpContext context)
        {
            
            int intUsuarioId = 0;
                        
            // Only the key's presence matters, not its value: with it, the current identity's user
            // id is used, and without it the presenter gets 0.
            if (context.Request.QueryString["UsuarioId"] != null)
                intUsuarioId = CompanyConfiguration.CurrentIdentity.UserID;

            DORBETRA.Olympus.Presenters.Reports.CrystalReportsPresenter objCrystalReportsPresenter = new CrystalReportsPresenter();
            DataTable dtProcesos = objCrystalReportsPresenter.GetShareDocumentsList(intUsuarioId);
            GridView gridView = new GridView();
            StringBuilder sb = new StringBuilder();
            StringWriter stw = new StringWriter(sb);
            HtmlTextWriter htmlWriter = new HtmlTextWriter(stw);
            Page page = new Page();
            HtmlForm form = new HtmlForm();
            // Binding a DataTable goes through its DefaultView, so this ascending Fecha_Registro
            // sort reaches the grid; the table needs that column.
            dtProcesos.DefaultView.Sort = "Fecha_Registro ASC";
            gridView.DataSource = dtProcesos;
            gridView.DataBind();
            // The grid sits in an HtmlForm on the page so it renders inside a server form.
            page.Controls.Add(form);
            form.Controls.Add(gridView);
            // Deshabilitar la validación de eventos o da error en tiempo de ejecución
            page.EnableEventValidation = false;
            // Realiza la configuración necesaria para permitir la representación del control.
            page.DesignerInitialize();
            page.RenderControl(htmlWriter);
            
            context.Response.Clear();
            context.Response.Buffer = true;
            // The body is HTML table markup labelled as Excel, so the browser saves it as
            // data.xls.
            context.Response.ContentType = "application/vnd.ms-excel";
            context.Response.AddHeader("Content-Disposition", "attachment;filename=data.xls");
            context.Response.Charset = "UTF-8";
            context.Response.ContentEncoding = System.Text.Encoding.Default;
            context.Response.Write(sb.ToString());
            // End sends the buffered output and stops further processing of the request.
            context.Response.End();
        }
          
         /// <summary>
         /// False makes ASP.NET use a new handler for each request.
         /// </summary>
         public bool IsReusable
            {
                get { return false; }
            }
        
    }
}
