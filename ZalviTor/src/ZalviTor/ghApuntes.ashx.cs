/*
 * This HTTP handler builds the notes report for a person process as a PDF and streams it to the
 * browser. It reads ppId from the query string, loads the notes and the candidate name through
 * CrystalReportsPresenter, and copies them into the typed dsApuntes dataset. That dataset is bound
 * to the crApuntes.rpt Crystal Reports file, which is exported to a stream. The stream is copied
 * into a byte array and written to the response, with a Content-Disposition header chosen per
 * browser.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalReports.DataSets;
using DORBETRA.Olympus.Presenters.Reports;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.IO;


namespace ZalviTor
{
    public class  ghApuntes : IHttpHandler 
    {
        public void ProcessRequest(HttpContext context)
        {
            // variable(s) del handler
            CrystalReportsPresenter crp = new CrystalReportsPresenter();
            
            // Llave del Proceso
            int ppId = 0;
            // Without ppId, the id stays 0 and is still passed to the presenter; a non-numeric
            // value makes Int32.Parse throw a FormatException.
            if (context.Request.QueryString["ppId"] != null)
                ppId = Int32.Parse(HttpUtility.HtmlEncode(context.Request.QueryString["ppId"].ToString()));

            // manejo del Dataset
            dsApuntes ds = new dsApuntes();
            // Llenado de Database
            // Datatable de Apuntes
            DataTable dtResult = crp.GetApuntes(ppId);

            // Nombre del Candidato
            string nombreCandidato = crp.GetCandidato(ppId);


            dsApuntes.dtApuntesRow drApuntes;
            // Each source row maps its nombre, Apuntes and Fecha columns into a dtApuntes row; a
            // result without one of these columns throws when it is read.
            foreach (DataRow dr in dtResult.Rows)
            {
                drApuntes = ds.dtApuntes.NewdtApuntesRow();
                drApuntes.Persona = dr["nombre"].ToString();
                drApuntes.Apuntes = dr["Apuntes"].ToString();
                drApuntes.Fecha = dr["Fecha"].ToString();

                ds.dtApuntes.AdddtApuntesRow(drApuntes);
            }

            // Datos del candidato
            dsApuntes.dtCandidatoRow drCandidato = ds.dtCandidato.NewdtCandidatoRow();
            drCandidato.Candidato = nombreCandidato;
            ds.dtCandidato.AdddtCandidatoRow(drCandidato);

            //Creando reporte
            ReportDocument reportD = new ReportDocument();
            reportD.Load(context.Server.MapPath("~\\bin\\Reportes\\crApuntes.rpt"));
            reportD.SetDataSource(ds);
            ExportFormatType format = ExportFormatType.PortableDocFormat;
            
            string mimeType = "application/pdf";
     
            // The whole PDF is exported and buffered in memory before anything is written to the
            // response.
            Stream report = reportD.ExportToStream(format);
            try
            {
                reportD.Dispose();
                byte[] bytes = new byte[report.Length];
                report.Position = 0;
                report.Read(bytes, 0, Convert.ToInt32(report.Length));
         
                var Req = System.Web.HttpContext.Current.Request;
                var browser = Req.Browser;
          
                context.Response.Clear();
                context.Response.ClearHeaders();
                if (mimeType == "application/pdf")
                {
                    // Chrome gets an attachment header, so the file downloads; other browsers get
                    // inline, so the PDF opens in the browser.
                    if (browser.Browser == "Chrome")
                        context.Response.AddHeader("Content-Disposition", "attachment;filename=Reporte.pdf");
                    else
                        context.Response.AddHeader("Content-Disposition", "inline;filename=Reporte.pdf");
                }
                else
                {
                    context.Response.AddHeader("Content-Disposition", "attachment;filename=Reporte.doc");
                }
                context.Response.ContentType = mimeType;
                
                context.Response.BinaryWrite(bytes);
                context.Response.Flush();
                System.Web.HttpContext.Current.ApplicationInstance.CompleteRequest();
                reportD.Dispose();
            }
            finally
            {
                // The export stream is disposed in finally, so it is released even if writing the
                // response throws.
                if (report != null) report.Dispose();
            }
            context.Response.End();
            
        }

        /// <summary>
        /// Returning false makes ASP.NET create a new handler instance for each request.
        /// </summary>
        public bool IsReusable { get { return false; } }
    }
}
