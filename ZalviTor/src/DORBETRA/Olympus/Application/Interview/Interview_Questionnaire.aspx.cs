/*
 * Builds a printable interview form for one competence as a PDF and shows it in the browser. On
 * first load, Page_Load reads the competence ID and question-length flag from the request. It then
 * passes them to FormatoEntrevista, which fills a typed dataset through GetFormatoEntrevista and
 * exports a Crystal Reports PDF as bytes. ImprimeReporte writes those bytes to a GUID-named file
 * and answers with a small HTML page that embeds the file. The session key "lGUID" links
 * successive requests, because DoDeleteFile uses it to remove the previous file before a new one
 * is written.
 */
using System;
using System.Web.UI;
using System.IO;
using System.Data.SqlClient;
using System.Web.Configuration;
using System.Web;
using DORBETRA.Olympus.Application.Utils;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using CrystalDecisions.CrystalReports.Engine;
using System.Text;
using CrystalDecisions.Shared;

namespace DORBETRA.Olympus.Application.Interview
{
    public partial class Interview_Questionnaire : BasePage
    {
        /// <summary>
        /// int.Parse and bool.Parse throw if competenceId or isLargeQuestion is missing or
        /// malformed, so the page needs both query values. A null or empty result makes the page
        /// show an alert and close its window.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                int id_competencia = int.Parse(Request.Params["competenceId"]);
                bool isLargeQuestion = bool.Parse(Request.Params["isLargeQuestion"]);
                byte[] ArregloByte = new byte[0];
                ArregloByte = FormatoEntrevista(id_competencia, isLargeQuestion);

                if (ArregloByte != null)
                {
                    if (ArregloByte.Length > 0)
                    {
                        DoDeleteFile();
                        ImprimeReporte(ArregloByte);
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(Page, this.GetType(), "Mensaje", "alert('Error al generar el Reporte'); window.close();", true);
                    }
                }
                else
                {
                    ScriptManager.RegisterStartupScript(Page, this.GetType(), "Mensaje", "alert('Error al generar el Reporte'); window.close();", true);
                }

            }

        }

        /// <summary>
        /// Returns null when the competence has no central questions, so a competence without
        /// questions produces no PDF. The report file is loaded from a fixed path under the
        /// application's bin folder.
        /// </summary>
        public byte[] FormatoEntrevista(int id_competencia, bool isLargeQuestion)
        {
            byte[] ByteArray = new byte[0];
            try
            {
                ReportDocument RptDoc = new ReportDocument();
                CrystalReports.DataSets.FormaEntrevista dsFormato = null;
                dsFormato = GetFormatoEntrevista(id_competencia, isLargeQuestion);

                if (dsFormato.Preguntas.Rows.Count > 0)
                {
                    RptDoc.Load(Server.MapPath("~/bin") + "\\DALclass\\Entrevista\\Reportes\\EvaluacionEntrevista.rpt");
                    RptDoc.SetDataSource(dsFormato);

                    using (Stream theStream = RptDoc.ExportToStream(ExportFormatType.PortableDocFormat))
                    {
                        ByteArray = ConvertStreamToByteBuffer(theStream);
                    }
                    RptDoc.Close();
                }
                else
                {
                    ByteArray = null;
                }
            }
            catch (Exception ex)
            {
                ByteArray = null;
                throw ex;

            }
            return ByteArray;
        }

        /// <summary>
        /// Copies the export stream one byte at a time until ReadByte returns -1, so the stream's
        /// Length is never needed.
        /// </summary>
        private byte[] ConvertStreamToByteBuffer(System.IO.Stream theStream)
        {
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                int b;
                while ((b = theStream.ReadByte()) != -1)
                {
                    ms.WriteByte((byte)b);
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Deletes the PDF named by the GUID stored in the session, if that file still exists, so a
        /// new report replaces the session's previous file instead of adding to it.
        /// </summary>
        protected void DoDeleteFile()
        {
            if (Session["lGUID"] != null)
            {
                string strGuid = Session["lGUID"].ToString();
                if (File.Exists(System.Web.HttpContext.Current.Server.MapPath("~/Interview/PDFReports/" + strGuid + ".pdf")))
                    File.Delete(System.Web.HttpContext.Current.Server.MapPath("~/Interview/PDFReports/" + strGuid + ".pdf"));
            }
        }

        /// <summary>
        /// Writes the PDF under a fresh GUID name and records that GUID in the session for the next
        /// DoDeleteFile call. It then sends a complete HTML document directly, flushing and closing
        /// the response so the browser gets this document in place of the page's own markup.
        /// </summary>
        private void ImprimeReporte(byte[] aArchivo)
        {
            DoDeleteFile();


            Guid lGuid = Guid.NewGuid();

            DirectoryInfo di = new DirectoryInfo(HttpContext.Current.Server.MapPath("~/Interview/PDFReports/"));

            if (!di.Exists)
            {
                di.Create();
            }

            // FileMode.CreateNew throws if a file with this name already exists; the new GUID
            // makes that case unlikely.
            FileStream fs = new FileStream(HttpContext.Current.Server.MapPath("~/Interview/PDFReports/" + lGuid.ToString() + ".pdf"), FileMode.CreateNew);

            try
            {
                //write the stream in temporary file
                fs.Write(aArchivo, 0, aArchivo.Length);
            }
            finally
            {
                fs.Flush();
                fs.Close();
            }

            // The GUID must be stored only after the file is written, so a failed write leaves the
            // previous GUID for cleanup.
            Session["lGUID"] = lGuid.ToString();


            Response.Write("<html>\n");
            Response.Write("<head>\n");
            Response.Write("<title>EVALUACION ENTREVISTA</title>\n");
            Response.Write("<script language=\"javascript\">\n");
            Response.Write("function inicia()\n");
            Response.Write("{\n");
            Response.Write("  window.status=\"Oficio [vista para imprimir]\";\n");
            Response.Write("  window.focus();\n");
            Response.Write("}\n");
            Response.Write("</script>\n");
            Response.Write("</head>\n");
            Response.Write("<body onload=\"inicia()\" bottommargin=\"0\" topmargin=\"0\" leftmargin=\"0\" rightmargin=\"0\" scroll=\"no\">\n");
            Response.Write("<form id=\"Form1\" method=\"post\" runat=\"server\">\n");
            // The src is relative to the page URL, so it points at the saved file only when the
            // page is served from the same folder that contains PDFReports.
            Response.Write("<embed type=\"application/pdf\" src=\"PDFReports/" + lGuid.ToString() + ".pdf\" width=\"100%\" height=\"100%\"></embed>\n");
            Response.Write("</form>\n");
            Response.Write("</body>\n");
            Response.Write("</html>\n");
            Response.Flush();
            Response.Close();
        }

        /// <summary>
        /// Fills three tables of the typed dataset, each with its own adapter and query against the
        /// configured connection string. The adapters open and close the connection themselves.
        /// </summary>
        public static CrystalReports.DataSets.FormaEntrevista GetFormatoEntrevista(int id_competencia, bool isLargeQuestion)
        {
            string ConString;
            ConString = WebConfigurationManager.AppSettings[CONNECTION_STRING_KEY];

            StringBuilder sql = new StringBuilder();
            sql.Append("");
            // Sección de Preguntas Centrales 
            sql.Append(" SELECT Pregunta_Central.id_pregunta_central, ");
            sql.Append(" Pregunta_Central.pregunta_larga, ");
            // When isLargeQuestion is true, the long text is aliased as pregunta_corta, so the
            // report column for short questions shows the long wording. Otherwise it shows the
            // stored short wording.
            if (isLargeQuestion)
            {
                sql.Append(" Pregunta_Central.pregunta_larga as pregunta_corta, ");
            }
            else
            {
                sql.Append(" Pregunta_Central.pregunta_corta, ");
            }
            sql.Append(" Elemento_Clave.descripcion AS elemento_clave, Var_Competencias.nombre, Var_Competencias.id_var_competencia ");
            sql.Append(" FROM Pregunta_Central INNER JOIN ");
            sql.Append(" Elemento_Clave ON Pregunta_Central.id_elemento_clave = Elemento_Clave.id_elemento_clave INNER JOIN ");
            sql.Append(" Var_Competencias ON Elemento_Clave.id_var_competencia = Var_Competencias.id_var_competencia ");
            // The competence ID is passed as a SQL parameter, not concatenated into the query
            // text.
            sql.Append(" WHERE Elemento_Clave.id_var_competencia = @id_competencia");

            CrystalReports.DataSets.FormaEntrevista ds = new CrystalReports.DataSets.FormaEntrevista();
            SqlDataAdapter da = new SqlDataAdapter(sql.ToString(), ConString);
            da.SelectCommand.Parameters.AddWithValue("@id_competencia", id_competencia);
            da.Fill(ds.Preguntas);

            // Sección de Preguntas Complementarias 
            sql = new StringBuilder();

            sql.Append(" ");
            sql.Append(" SELECT  Pregunta_Complementaria.pregunta_complementaria, Pregunta_Complementaria.id_pregunta_central ");
            sql.Append(" FROM  Pregunta_Central INNER JOIN ");
            sql.Append(" Pregunta_Complementaria ON Pregunta_Central.id_pregunta_central = Pregunta_Complementaria.id_pregunta_central INNER JOIN ");
            sql.Append(" Elemento_Clave ON Pregunta_Central.id_elemento_clave = Elemento_Clave.id_elemento_clave ");
            sql.Append(" WHERE   Elemento_Clave.id_var_competencia = @id_competencia");

            da = new SqlDataAdapter(sql.ToString(), ConString);
            da.SelectCommand.Parameters.AddWithValue("@id_competencia", id_competencia);
            da.Fill(ds.Pregunta_Complementaria);

            // Sección de Grados de Evidencia 
            sql = new StringBuilder();

            // Joins Grado_Evidencia to itself four times so that the names with valor 1, 2, 4 and
            // 5 in model 1 appear side by side in one row as Grado1, Grado2, Grado4 and Grado5. If
            // any of those values is missing, the inner joins return no row.
            sql.Append(" SELECT Grado_Evidencia.nombre AS Grado1, Grado_Evidencia_1.nombre AS Grado2, Grado_Evidencia_2.nombre AS Grado4, ");
            sql.Append(" Grado_Evidencia_3.nombre AS Grado5 ");
            sql.Append(" FROM Grado_Evidencia INNER JOIN ");
            sql.Append(" Grado_Evidencia AS Grado_Evidencia_1 ON Grado_Evidencia.id_modelo = Grado_Evidencia_1.id_modelo INNER JOIN ");
            sql.Append(" Grado_Evidencia AS Grado_Evidencia_2 ON Grado_Evidencia.id_modelo = Grado_Evidencia_2.id_modelo INNER JOIN ");
            sql.Append(" Grado_Evidencia AS Grado_Evidencia_3 ON Grado_Evidencia.id_modelo = Grado_Evidencia_3.id_modelo ");
            sql.Append(" WHERE (Grado_Evidencia.id_modelo = 1) ");
            sql.Append(" AND (Grado_Evidencia.valor = 1) ");
            sql.Append(" AND (Grado_Evidencia_1.valor = 2) ");
            sql.Append(" AND (Grado_Evidencia_2.valor = 4) ");
            sql.Append(" AND (Grado_Evidencia_3.valor = 5) ");

            da = new SqlDataAdapter(sql.ToString(), ConString);
            da.Fill(ds.Grado_Evidencia);

            return ds;
        }
    }
}
