/*
 * Sends a stored document to the browser as a download. The DocumentID from the query string
 * selects the record; the document's name and its bytes come from two separate
 * CrystalReportsPresenter calls. The file name goes into a content-disposition attachment header,
 * and its extension chooses the response content type. The bytes are written, the output flushed
 * and buffering turned off; IsReusable returning false makes ASP.NET create a new handler for each
 * request.
 */
using System;
using System.Linq;
using System.Web;

namespace ZalviTor.Resources.Handlers
{
    public class ghPlantilla : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            DORBETRA.Olympus.Presenters.Reports.CrystalReportsPresenter objPresenter = new DORBETRA.Olympus.Presenters.Reports.CrystalReportsPresenter();
            // int.Parse throws when DocumentID is missing or not a number, so no response is
            // written.
            int ID = int.Parse(context.Request.QueryString["DocumentID"]);

            string _DocumentName = objPresenter.GetDocumentName(ID);
            byte[] _DocumentFile = objPresenter.GetDocumentFile(ID);

            context.Response.AddHeader("content-disposition", "attachment; filename=" + _DocumentName);

            // The text after the last dot is used, so "report.final.pdf" gives "pdf"; a name with
            // no dot is used whole and hits the default case.
            string mimeType = _DocumentName.Split('.').Last();
            string contentType = string.Empty;

            // Matching is case-sensitive: "PDF" is not found and gets the default type.
            switch (mimeType)
            {
                case "jpg":
                    contentType = "image/jpg";
                    break;
                case "jpeg":
                    contentType = "image/jpeg";
                    break;
                case "doc":
                    contentType = "application/doc";
                    break;
                case "docx":
                    contentType = "application/doc";
                    break;
                case "pdf":
                    contentType = "application/pdf";
                    break;
                case "xls":
                    contentType = "image/xls";
                    break;
                case "xlsx":
                    contentType = "image/xls";
                    break;
                default:
                    contentType = "image/jpg";
                    break;
            }

            context.Response.ContentType = contentType;
            context.Response.BinaryWrite(_DocumentFile);

            // -1 marks the response as already expired, so the browser should not reuse a cached
            // copy.
            context.Response.Expires = -1;
            context.Response.Flush();
            context.Response.ClearContent();
            context.Response.BufferOutput = false;
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
