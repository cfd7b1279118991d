using System.Web;
using System.Web.Services;


namespace ZalviTor.Reportes {
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public partial class ghEntrevistaProfesional : IHttpHandler {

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
