/*
 * Ends the current user's session and returns that user's GUID and URL-encoded token joined by a
 * pipe. The GUID lookup runs before the session is removed and ended.
 */
namespace ZalviTor.WebApi.Controllers
{
    using System.Web.Http;
    using System.Web;
    using System.Collections.Generic;
    using System.Web.SessionState;
    using SecurityManager.Security;

    public class HelperController : ApiController
    {
        public string GoPyxoomHelper()
        {
            HttpContext _vHttpContext = HttpContext.Current;
            int _vUserID = int.Parse(_vHttpContext.Session["USERID"].ToString());
            SecurityController _vSecurityController = new SecurityController();
            Dictionary<string, string> _vDictGuid = _vSecurityController.GetGuidToUser(_vUserID);

            SecurityController.RemoveActiveSession(_vHttpContext.Application, _vUserID);

            new SecurityController().SessionEnd(_vUserID);

            string _vGUID = "";
            string _vToken = "";
            string _result = "";

            if (_vDictGuid.Count > 0)
            {

                // Keeps only whichever entry enumerates last when there are several.
                foreach (KeyValuePair<string, string> kvp in _vDictGuid)
                {

                    _vGUID = kvp.Key;
                    _vToken = kvp.Value;

                }

            }

            // With no entries both parts stay empty and the result is just "|".
            _result = _vGUID + "|" + HttpUtility.UrlEncode(_vToken);

            return _result;


        }

    }
}
