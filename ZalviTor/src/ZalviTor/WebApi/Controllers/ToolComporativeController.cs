/*
 * Web API endpoints for pending job positions. They list the pending positions as JSON, check
 * whether any exist, and cancel one, all through ModelJobPositions.
 */
using System.Net.Http;
using System.Web.Http;
using System.Web.UI;
using System.Web;
using Newtonsoft.Json;
using ModelIntermediateClasses;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Model;
using ZalviTor.Common;
using System.Web.Http.Description;
using DORBETRA.Olympus.Application;

namespace ZalviTor.WebApi.Controllers
{
    public class ToolComporativeController : ApiController
    {
        string path = string.Empty;

        [Authorize]
        [HttpGet]
        public string GetPendingJPs()
        {

            // Corporative configurations query with company id 0, while the others use their own
            // id. For example, non-corporative company 7 passes 7.
            var companyId = (CompanyConfiguration.CurrentCompanyConfiguration.IsCorporative ? 0 : CompanyConfiguration.CurrentCompanyConfiguration.CompanyID);
            var pendingJPsLst = ModelJobPositions.JPsPendingGet(companyId);
            return JsonConvert.SerializeObject(pendingJPsLst);

        }

        public static bool ExistsPendingJPs(int companyId = 0)
        {
            // Static helper whose company id defaults to 0, the same value the corporative branch
            // above uses.
            return ModelJobPositions.JPsPendingExists(companyId);

        }

        [Authorize]
        [HttpGet]
        public bool DelPendingJPs(int tmpId)
        {
            // Sets status code CAN on the temporary record for the current user. True is returned
            // only once the update returns, and any exception from it propagates instead.
            ModelJobPositions.JPsPendingEstatusUpd(CompanyConfiguration.CurrentIdentity.UserID, tmpId, "CAN");
            return true;
        }
    }
}
