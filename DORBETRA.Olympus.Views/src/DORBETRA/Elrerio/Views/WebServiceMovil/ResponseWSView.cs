/*
 * Defines the same response shape as the ResponseWSView in the WebService namespace, but as a
 * separate type, so values of one cannot be assigned to the other.
 */
namespace DORBETRA.Elrerio.Views.WebServiceMovil
{
    public class ResponseWSView
    {
        public bool Error = false;
        public string ErrorDescription = string.Empty;
        public string RespuestaS = string.Empty;
        public bool RespuestaB = false;
        public System.Data.DataSet RespuestaDS = null;
    }
}
