/*
 * Builds a professional interview pdf for the person process named in the query string. Six tables
 * come from CrystalReportsPresenter. The cover's personal fields are decrypted in place. Each
 * table is then copied under a fixed name into one DataSet, which is bound to a report file loaded
 * from bin. The report is exported to pdf and written inline to the response.
 */
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.Services;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using DORBETRA.Olympus.Presenters.Reports;
using DORBETRA.Elrerio.Utility;


namespace ZalviTor.Reportes {
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public partial class ghEntrevistaProfesional : IHttpHandler {

        /// <summary>
        /// Writes the professional interview report of a person process (personProcesID,
        /// personID) as pdf: its cover, experience, achievements, education, knowledge and the
        /// remaining answers, one table each.
        /// </summary>
        public void ProcessRequest(HttpContext context) {
            // A missing parameter arrives as null, which Convert.ToInt32 turns into 0; a
            // non-numeric value throws FormatException.
            int personProcessID = Convert.ToInt32(context.Request.QueryString["personProcesID"]);
            int personID = Convert.ToInt32(context.Request.QueryString["personID"]);
            CrystalReportsPresenter crPresenter = new CrystalReportsPresenter();

            DataSet dsEntrevista = new DataSet("dsEntrevistaProfesional");
            DataTable portada = crPresenter.GetPortada(personProcessID, personID);
            // AES.Decrypt replaces each of these five values with its string result, so the report
            // receives readable names and birth date.
            foreach (DataRow row in portada.Rows)
                foreach (string column in new[] { "primer_nombre", "segundo_nombre", "apellido_paterno", "apellido_materno", "fecha_nacimiento" })
                    row[column] = AES.Decrypt(row[column].ToString());
            AddTable(dsEntrevista, portada, "Portada");
            AddTable(dsEntrevista, crPresenter.GetEntrevistaProfesionalExperiencia(personProcessID, personID), "Experiencia");
            AddTable(dsEntrevista, crPresenter.GetEntrevistaProfesionalLogros(personProcessID, personID), "Logros");
            AddTable(dsEntrevista, crPresenter.GetEntrevistaProfesionalFormacion(personProcessID, personID), "Formacion");
            AddTable(dsEntrevista, crPresenter.GetEntrevistaProfesionalConocimientos(personProcessID, personID), "Conocimientos");
            AddTable(dsEntrevista, crPresenter.GetEntrevistaProfesionalResto(personProcessID, personID), "Resto");

            using (ReportDocument report = new ReportDocument()) {
                report.Load(context.Server.MapPath("~\\bin\\Reportes\\crEntrevistaProfesional.rpt"));
                report.SetDataSource(dsEntrevista);
                using (Stream stream = report.ExportToStream(ExportFormatType.PortableDocFormat)) {
                    byte[] bytes = new byte[stream.Length];
                    // The exported stream is rewound before it is read into the buffer.
                    stream.Position = 0;
                    stream.Read(bytes, 0, bytes.Length);
                    // Clearing drops any output already buffered, so only the pdf bytes follow.
                    context.Response.Clear();
                    // "inline" asks the browser to show the pdf rather than save it.
                    context.Response.AddHeader("Content-Disposition", "inline;filename=EntrevistaProfesional.pdf");
                    context.Response.ContentType = "application/pdf";
                    context.Response.BinaryWrite(bytes);
                    context.Response.Flush();
                }
            }
        }

        /// <summary>
        /// A DataTable can belong to only one DataSet, so a copy is added instead of the table
        /// itself. A null table becomes an empty one, so every name is still present.
        /// </summary>
        private static void AddTable(DataSet dataSet, DataTable table, string name) {
            DataTable copy = table == null ? new DataTable() : table.Copy();
            copy.TableName = name;
            dataSet.Tables.Add(copy);
        }

        /// <summary>
        /// With false, ASP.NET never reuses an instance across requests.
        /// </summary>
        public bool IsReusable {
            get {
                return false;
            }
        }
    }
}
