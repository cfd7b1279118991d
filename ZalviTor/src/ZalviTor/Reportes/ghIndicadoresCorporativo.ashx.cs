/*
 * Builds a PDF report of vacancy indicators from query-string filters and returns it as the HTTP
 * response. ProcessRequest reads the filters and asks CrystalReportsPresenter.GetMyVacancies for a
 * table of vacancies. It copies each vacancy into a typed dataset row, followed by one row per
 * recruiter parsed from a delimited string, then adds a single summary row built from further
 * query values. The dataset is bound to a Crystal Reports template from the site's bin folder,
 * exported to PDF in memory and written out with a Content-Disposition header chosen by browser;
 * export failures become a plain-text 500 response.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Data;
using System.IO;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using DORBETRA.Olympus.Presenters.Reports;
using CrystalReports.DataSets;
namespace ZalviTor.Reportes
{
    /// <summary>
    /// The class keeps no fields, so all state lives in local variables of ProcessRequest for one
    /// request.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class ghIndicadoresCorporativo : IHttpHandler
    {

        /// <summary>
        /// Steps run in a fixed order: read parameters, fetch vacancies, fill the dataset, load and
        /// bind the template, export, then write the response.
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            #region 
                    // Defaults apply when a key is absent: personID 7, page 1 and at most 200 rows
                    // per fetch; text filters, nullable ids and dates stay null.
                    int personID = 7;
                    string vacancyAlias = null;
                    string jobPositionName = null;
                    int? statusID = null;
                    int? organizationalLevelID = null;
                    bool useFastTracking = false;
                    DateTime? activationBeginDate = null;
                    DateTime? activationEndDate = null;
                    int? administrativeElementID = null;
                    string personName = null;
                    int currentPage = 1;
                    int maxRows = 200;
                    string selectedCompanies = null;
                    string cobPromedio = null;
                    string contrataciones = null;
                    string Proceso = null;
                    string TotalCand = null;
                    string Descartados = null;
                    string Plazas = null;
                    string PorProceso = null;
                    string PorDesc = null;

                    // int.Parse throws FormatException on non-numeric text, and this parsing runs
                    // before the try block, so such an exception is not turned into the plain-text
                    // error response.
                    if (context.Request.QueryString["personID"] != null)
                        personID = int.Parse(context.Request.QueryString["personID"].ToString()); 
                        
                    if (context.Request.QueryString["vacancyAlias"] != null)
                        vacancyAlias = context.Request.QueryString["vacancyAlias"].ToString(); 
                        
                    if (context.Request.QueryString["jobPositionName"] != null)
                        jobPositionName = context.Request.QueryString["jobPositionName"].ToString(); 
                        
                    if (context.Request.QueryString["statusID"] != null)
                        statusID = int.Parse(context.Request.QueryString["statusID"].ToString()); 
                        
                    if (context.Request.QueryString["organizationalLevelID"] != null)
                        organizationalLevelID = int.Parse(context.Request.QueryString["organizationalLevelID"].ToString()); 
                        
                    // bool.Parse accepts only "true" or "false" in any letter case; "1" or "yes"
                    // throws.
                    if (context.Request.QueryString["useFastTracking"] != null)
                        useFastTracking = bool.Parse(context.Request.QueryString["useFastTracking"].ToString()); 
                        
                    // DateTime.Parse reads the text with the thread's current culture, so day and
                    // month order depends on server settings.
                    if (context.Request.QueryString["activationBeginDate"] != null)
                        activationBeginDate = DateTime.Parse(context.Request.QueryString["activationBeginDate"].ToString()); 
                        
                    if (context.Request.QueryString["activationEndDate"] != null)
                        activationEndDate = DateTime.Parse(context.Request.QueryString["activationEndDate"].ToString()); 
                        
                    if (context.Request.QueryString["administrativeElementID"] != null)
                        administrativeElementID = int.Parse(context.Request.QueryString["administrativeElementID"].ToString()); 
                        
                    if (context.Request.QueryString["personName"] != null)
                        personName = context.Request.QueryString["personName"].ToString(); 
                        
                    if (context.Request.QueryString["currentPage"] != null)
                        currentPage = int.Parse(context.Request.QueryString["currentPage"].ToString()); 
                        
                    if (context.Request.QueryString["maxRows"] != null)
                        maxRows = int.Parse(context.Request.QueryString["maxRows"].ToString()); 
                        
                    if (context.Request.QueryString["selectedCompanies"] != null)
                        selectedCompanies = context.Request.QueryString["selectedCompanies"].ToString();

                     // The summary values from cobPromedio to PorDesc are kept as raw strings and
                     // only formatted when the summary row is built.
                     if (context.Request.QueryString["cobPromedio"] != null)
                        cobPromedio = context.Request.QueryString["cobPromedio"].ToString();
                     
                     if (context.Request.QueryString["contrataciones"] != null)
                        contrataciones = context.Request.QueryString["contrataciones"].ToString();
                    
					if (context.Request.QueryString["Proceso"] != null)
                        Proceso = context.Request.QueryString["Proceso"].ToString();

					if (context.Request.QueryString["TotalCand"] != null)
                        TotalCand = context.Request.QueryString["TotalCand"].ToString();

					if (context.Request.QueryString["Descartados"] != null)
                        Descartados = context.Request.QueryString["Descartados"].ToString();

					if (context.Request.QueryString["Plazas"] != null)
                        Plazas = context.Request.QueryString["Plazas"].ToString();

					if (context.Request.QueryString["PorProceso"] != null)
                        PorProceso = context.Request.QueryString["PorProceso"].ToString();

					if (context.Request.QueryString["PorDesc"] != null)
                        PorDesc = context.Request.QueryString["PorDesc"].ToString();


                    #endregion

            ReportDocument reporte = new ReportDocument();
            CrystalReportsPresenter cr_Presenter = new CrystalReportsPresenter();
            dsIndicadoresCorporativo ds = new dsIndicadoresCorporativo();
            // The columns read below must exist in the returned table, or the DataRow indexer
            // throws ArgumentException.
            DataTable dt = cr_Presenter.GetMyVacancies(personID, vacancyAlias, jobPositionName, statusID, organizationalLevelID, useFastTracking,
                                                        activationBeginDate, activationEndDate, administrativeElementID, personName, currentPage,
                                                        maxRows, selectedCompanies);
            foreach (DataRow row in dt.Rows)
            {


                // Each vacancy becomes one detail row, and its recruiter rows are appended right
                // after it, so the table holds each vacancy followed by its recruiters.
                dsIndicadoresCorporativo.dtDatosReporteRow dr = ds.dtDatosReporte.NewdtDatosReporteRow();
                dr.Alias = row["descripcion_vacante"].ToString();
                dr.Puesto = row["nombre_puesto"].ToString();
                dr.ResponsableGral = row["nombre_responsable_general"].ToString();
                dr.Vacantes_SC = row["plazas_activas"].ToString();
                dr.Vacantes_VC = row["plazas_cubiertas"].ToString();
                // Dates keep only their first 10 characters, e.g. text "dd/MM/yyyy hh:mm:ss"
                // becomes "dd/MM/yyyy"; an empty value (DBNull gives "") becomes "". Non-empty
                // text shorter than 10 characters makes Substring throw.
                dr.PeriodoProceso_Inicio = (row["fecha_activacion"].ToString().Length > 0) ? row["fecha_activacion"].ToString().Substring(0, 10) : "";
                dr.PeriodoProceso_Meta = (row["fecha_meta"].ToString().Length > 0) ? row["fecha_meta"].ToString().Substring(0, 10) : "";
                dr.Personas_EP = row["candidatos_en_proceso"].ToString();
                dr.Personas_SC = row["candidatos_descartados"].ToString();
                dr.Personas_BO = row["candidatos_en_bolsa"].ToString();
                dr.Estatus = row["estatus"].ToString();
                // Elapsed time is shown as a fraction, e.g. dias_transcurridos 12 and total_dias
                // 30 give "12/30".
                dr.TiempoTranscurrido = row["dias_transcurridos"].ToString() + "/" + row["total_dias"].ToString();

                
                string[] pArrReclutadores;
                string[] pReclutadores;


                string info = row["reclutadores_info"].ToString();
                // The vacancy row is added before its recruiter rows so that it comes first in
                // table order.
                ds.dtDatosReporte.AdddtDatosReporteRow(dr);
                if (info.Length > 0)
                {


                    // Records are separated by '|' and fields by ','; a record needs at least nine
                    // fields, since index 8 is read, or IndexOutOfRangeException is thrown. Fields
                    // 3 and 7 are not read.
                    pArrReclutadores = info.Split('|');
                    foreach (string pRegistro in pArrReclutadores)
                    {
                        pReclutadores = pRegistro.Split(',');
                        dsIndicadoresCorporativo.dtDatosReporteRow recruiterRow = ds.dtDatosReporte.NewdtDatosReporteRow();
                        recruiterRow.Puesto = "";
                        // The "  + " prefix sets the recruiter's name apart from the vacancy's
                        // responsible person; Alias is not assigned on recruiter rows.
                        recruiterRow.ResponsableGral = "  + " + pReclutadores[0];
                        // Field 5 fills Vacantes_SC and field 4 fills Vacantes_VC, the reverse of
                        // their order in the record.
                        recruiterRow.Vacantes_SC = pReclutadores[5];
                        recruiterRow.Vacantes_VC = pReclutadores[4];
                        recruiterRow.PeriodoProceso_Inicio = pReclutadores[1];
                        recruiterRow.PeriodoProceso_Meta = pReclutadores[2];
                        recruiterRow.Personas_EP ="";
                        recruiterRow.Personas_SC = "";
                        recruiterRow.Personas_BO = "";
                        recruiterRow.Estatus = "";
                        // Fields 6 and 8 form the elapsed time, e.g. "4" and "20" give "4/20".
                        recruiterRow.TiempoTranscurrido = pReclutadores[6] + "/" + pReclutadores[8];

                        ds.dtDatosReporte.AdddtDatosReporteRow(recruiterRow);
                    }                
                }
            }

            // A single summary row is built. Each count keeps only the text before the first '.',
            // e.g. Proceso "5.00" with PorProceso "41.7" gives "5 candidato(s)  [41.7%]". Calling
            // Split on a missing count parameter (still null) throws NullReferenceException.
            dsIndicadoresCorporativo.dtIndicadoresResumenRow summaryRow = ds.dtIndicadoresResumen.NewdtIndicadoresResumenRow();           
            summaryRow.Cobertura = cobPromedio;
            summaryRow.Contrataciones = contrataciones.ToString().Split('.')[0] + " candidato(s)";
            summaryRow.Proceso = Proceso.ToString().Split('.')[0] + " candidato(s)  [" + PorProceso + "%]";
            summaryRow.TotalCandidatos = TotalCand.ToString().Split('.')[0] + " candidato(s)";
            summaryRow.Descartados = Descartados.ToString().Split('.')[0] + " candidato(s)  [" + PorDesc + "%]";
            // Plazas gets the same truncation but no unit suffix, e.g. "8.0" gives "8".
            summaryRow.Plazas = Plazas.ToString().Split('.')[0];
            ds.dtIndicadoresResumen.AdddtIndicadoresResumenRow(summaryRow);



            
            // The template path is resolved from the application root; SetDataSource binds the
            // whole dataset, so both the detail and summary tables reach the report.
            reporte.Load(context.Server.MapPath(@"~\bin\Reportes\crCorporativoIndicadores.rpt"));
            reporte.SetDataSource(ds);

            String mimeType = "application/pdf";
            ExportFormatType format = ExportFormatType.PortableDocFormat;
            // Clearing the response first ensures no earlier buffered output is sent before the
            // PDF bytes.
            context.Response.Clear();
            context.Response.ClearHeaders();
            context.Response.ClearContent();
            context.Response.ContentType = mimeType;
            try
            {
                // ExportToStream renders the report to an in-memory stream in the chosen format.
                using (System.IO.Stream stream = reporte.ExportToStream(format))
                {

                    reporte.Dispose();



                    // The buffer is sized to the full stream length and filled from position 0 in
                    // one Read call, so the export is held as one byte array.
                    byte[] buffer = new byte[stream.Length];
                    stream.Position = 0;
                    stream.Read(buffer, 0, Convert.ToInt32(stream.Length));


                    HttpBrowserCapabilities br = HttpContext.Current.Request.Browser;


                    context.Response.Clear();
                    context.Response.ClearHeaders();
                    if (mimeType == "application/pdf")
                    {
                        // The browser name decides the disposition: Chrome gets "attachment", so
                        // the file downloads, while other browsers get "inline", so it opens in
                        // the page.
                        if (br.Browser != "Chrome")
                            context.Response.AddHeader("Content-Disposition", "inline;filename=Reporte.pdf");
                        else
                            context.Response.AddHeader("Content-Disposition", "attachment;filename=Reporte.pdf");
                    }
                    else
                        context.Response.AddHeader("Content-Disposition", "attachment;filename=Reporte.doc");

                    context.Response.ContentType = mimeType;
                    // The byte array is written as the body under the PDF content type set just
                    // above.
                    context.Response.BinaryWrite(buffer);
                    context.Response.Flush();
                    // CompleteRequest makes ASP.NET skip the remaining pipeline events after this
                    // handler.
                    System.Web.HttpContext.Current.ApplicationInstance.CompleteRequest();
                    reporte.Dispose();




                }

            }
            catch (Exception ex)
            {
                // The exception message is captured, but the client only receives a generic text
                // with status 500.
                string error = ex.Message;
                context.Response.Clear();
                context.Response.ClearHeaders();
                context.Response.StatusCode = 500;
                context.Response.ContentType = "text/plain";
                context.Response.Write("Error al generar el reporte.");
            }
            finally
            {
                // The finally block runs after both success and failure: it flushes and closes the
                // response, then releases the report before ending the response.
                HttpContext.Current.ApplicationInstance.CompleteRequest();
                context.Response.Flush();
                context.Response.Close();
                context.Response.Clear();
                reporte.Close();
                reporte.Dispose();
                context.Response.End();
            }
        }

        /// <summary>
        /// Returning false makes ASP.NET create a new handler instance for each request instead of
        /// reusing one.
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
