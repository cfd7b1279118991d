/*
 * An empty model deriving from BaseModel, adding nothing beyond a parameterless constructor.
 */
using DORBETRA.Elrerio.Helper.Classes;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Controllers;
using System.Web;
using System.Web.Security;
using Ionic.Zip;

namespace DORBETRA.Elrerio.Helper.Models.Reports
{
    public class ModelSecurityManager : BaseModel
    {
        public ModelSecurityManager()
        { }
    }
}
