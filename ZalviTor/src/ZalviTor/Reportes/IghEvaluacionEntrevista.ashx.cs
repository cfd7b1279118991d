/*
 * Builds an interview evaluation report as a PDF and writes it to the HTTP response. The query
 * string values competenceId, companyId and isLargeQuestion select the data. The company id is
 * then mapped through the company configuration, and the KeyCode from session is passed to the
 * central-question query. Rows from three presenter queries are copied into a typed dataset, which
 * feeds the main report and its three subreports. The export and the response writing run inside a
 * try block, and a failure there sends status 500 with a plain-text message.
 */
using System;
using System.Web;
using System.Web.Services;
using DORBETRA.Olympus.Presenters.Reports;
using System.Web.SessionState;
using ZalviTor.Common;
using System.Data;
using System.IO;
using CrystalReports.DataSets;

namespace ZalviTor.Reportes
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class ghEvaluacionEntrevista : IHttpHandler, IRequiresSessionState
    {

        public void ProcessRequest(HttpContext context)
        {
            String exception = "";
            CrystalReportsPresenter objreport = new CrystalReportsPresenter();
            Int32 competenceId = 0;
            Int32 companyId = 0;
            Boolean isLargeQuestion = false;

            // A missing parameter keeps the default of 0 or false. TryParse also sets 0 or false
            // when the text does not parse.
            if (context.Request.QueryString["competenceId"] != null)
                Int32.TryParse(context.Request.QueryString["competenceId"].ToString(), out competenceId);
            if (context.Request.QueryString["companyId"] != null)
                Int32.TryParse(context.Request.QueryString["companyId"].ToString(), out companyId);
            if (context.Request.QueryString["isLargeQuestion"] != null)
                Boolean.TryParse(context.Request.QueryString["isLargeQuestion"].ToString(), out isLargeQuestion);

            //Configuracion de la escala de calificacion
            companyId = CompanyConfiguration.CurrentCompanyConfiguration.GetCompanyCalculate(companyId);

            CrystalReports.DataSets.dsEvaluacionEntrevista rptReporte = new CrystalReports.DataSets.dsEvaluacionEntrevista();

            // Session is readable here because the handler implements IRequiresSessionState. If
            // KeyCode is missing, ToString throws before any output is written and outside the try
            // block.
            DataTable dtPreguntasCentrales = objreport.GetPreguntasCentrales(competenceId, companyId, isLargeQuestion, HttpContext.Current.Session["KeyCode"].ToString());
            DataTable dtPreguntasComplementarias = objreport.GetPreguntasComplementarias(competenceId, companyId);
            DataTable dtGradosEvidencia = objreport.GetGradosEvidencia(companyId);

            //Preguntas Centrales
            foreach (DataRow item in dtPreguntasCentrales.Rows)
            {
                CrystalReports.DataSets.dsEvaluacionEntrevista.PreguntasRow rptRow = rptReporte.Preguntas.NewPreguntasRow();
                // Values are converted through their text form, so the id columns must hold
                // integer strings.
                rptRow.id_pregunta_central = int.Parse(item["id_pregunta_central"].ToString());
                rptRow.pregunta_larga = item["pregunta_larga"].ToString();
                rptRow.pregunta_corta = item["pregunta_corta"].ToString();
                rptRow.elemento_clave = item["elemento_clave"].ToString();
                rptRow.nombre = item["nombre"].ToString();
                rptRow.id_var_competencia = Int32.Parse(item["id_var_competencia"].ToString());

                rptReporte.Preguntas.AddPreguntasRow(rptRow);
            }

            //Preguntas Complementarias
            foreach (DataRow item in dtPreguntasComplementarias.Rows)
            {
                CrystalReports.DataSets.dsEvaluacionEntrevista.Pregunta_ComplementariaRow rptRow = rptReporte.Pregunta_Complementaria.NewPregunta_ComplementariaRow();
                rptRow.id_pregunta_central = int.Parse(item["id_pregunta_central"].ToString());
                // The source column pregunta_complementaria1 fills the report field
                // pregunta_complementaria. Each row links to its central question through
                // id_pregunta_central.
                rptRow.pregunta_complementaria = item["pregunta_complementaria1"].ToString();

                rptReporte.Pregunta_Complementaria.AddPregunta_ComplementariaRow(rptRow);
            }

            //Grados de Evidencia
            foreach (DataRow item in dtGradosEvidencia.Rows)
            {
                CrystalReports.DataSets.dsEvaluacionEntrevista.Grado_EvidenciaRow rptRow = rptReporte.Grado_Evidencia.NewGrado_EvidenciaRow();
                rptRow.grado1 = item["grado1"].ToString();
                rptRow.grado2 = item["grado2"].ToString();
                rptRow.grado4 = item["grado4"].ToString();
                rptRow.grado5 = item["grado5"].ToString();

                rptReporte.Grado_Evidencia.AddGrado_EvidenciaRow(rptRow);
            }

            CrystalDecisions.CrystalReports.Engine.ReportDocument reporte = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
            // MapPath resolves the template path under the application root, in bin\Reportes.
            reporte.Load(context.Server.MapPath("~\\bin\\Reportes\\EvaluacionEntrevista.rpt"));
            reporte.SetDataSource(rptReporte);

            //Subreportes
            reporte.Subreports["Descriptor.rpt"].SetDataSource(rptReporte);
            // Each subreport gets the whole dataset and reads the tables it needs. The names used
            // here must match subreports defined in the template.
            reporte.Subreports["KeyElement.rpt"].SetDataSource(rptReporte);
            reporte.Subreports["Evidence_Grade.rpt"].SetDataSource(rptReporte);

            CrystalDecisions.Shared.ExportFormatType formatType = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;

            String mimeType = "application/pdf"; //como vas a asnejar el archivo
            try
            {
                // The whole PDF is rendered into memory, then read back from position 0 into a
                // byte array of the stream's full length.
                using (Stream stream = reporte.ExportToStream(formatType))
                {
                    reporte.Dispose();

                    Byte[] bytes = new byte[stream.Length];
                    stream.Position = 0;
                    stream.Read(bytes, 0, Convert.ToInt32(stream.Length));
                    HttpBrowserCapabilities browser = HttpContext.Current.Request.Browser;

                    // Clearing first leaves only the PDF bytes and the headers set below in the
                    // response.
                    context.Response.Clear();
                    context.Response.ClearHeaders();

                    // mimeType is set to PDF above, so this branch runs. A browser reported as
                    // Chrome gets an attachment named Reporte.pdf, and other browsers get it
                    // inline.
                    if (mimeType == "application/pdf")
                    {
                        // Si es un PDF 
                        if (browser.Browser != "Chrome")
                            context.Response.AddHeader("Content-Disposition", "inline;filename=Reporte.pdf");
                        else
                            context.Response.AddHeader("Content-Disposition", "attachment;filename=Reporte.pdf");
                    }
                    else // Es un archivo doc
                        context.Response.AddHeader("Content-Disposition", "attachment;filename=Reporte.doc");

                    context.Response.ContentType = mimeType;
                    context.Response.BinaryWrite(bytes);
                    context.Response.Flush();

                    // The finally block calls CompleteRequest again, so it runs on both the
                    // success path and the error path.
                    HttpContext.Current.ApplicationInstance.CompleteRequest(); // Detiene la ejecución
                    reporte.Dispose();
                }
            }

            catch (Exception ex)
            {
                // The message is kept only in a local variable. The client receives a fixed text,
                // and clearing the headers removes any Content-Disposition header already added.
                exception = ex.Message;
                context.Response.Clear();
                context.Response.ClearHeaders();
                context.Response.StatusCode = 500;
                context.Response.ContentType = "text/plain";
                context.Response.Write("Error al generar el reporte.");
            }
            finally
            {
                HttpContext.Current.ApplicationInstance.CompleteRequest(); // Se necesita para no arrojar el error de Thread was being aborted.
            }
        }

        /// <summary>
        /// Returning false means the handler instance is not reused, so each request gets its own
        /// handler.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
