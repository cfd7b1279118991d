/*
 * HTTP handler that writes a byte array from session key "Raven" plus the "posicion" query value
 * as a JPEG. It needs session state to read that key.
 */
using System;
using System.Web;


namespace ZalviTor.Resources.Handlers
{
    public class RavenImage : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "image/jpg";
            string posicion = context.Request.QueryString["posicion"];
            Byte[] binaryImage = (Byte[])context.Session["Raven" + posicion];

            // If the entry is missing or empty, the response has no body.
            if (binaryImage != null && binaryImage.Length > 0)
                context.Response.BinaryWrite((Byte[])context.Session["Raven" + posicion]);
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
