/*
 * Defines a response object. Error and ErrorDescription report failure, and RespuestaS, RespuestaB
 * and RespuestaDS carry a string, boolean or DataSet result, defaulting to empty, false and null.
 */
namespace DORBETRA.Elrerio.Views.WebService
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
