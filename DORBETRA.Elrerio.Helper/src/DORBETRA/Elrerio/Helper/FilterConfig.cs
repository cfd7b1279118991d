/*
 * Adds a global HandleErrorAttribute, so unhandled action exceptions render an error view when
 * custom errors are enabled.
 */
using System.Web.Mvc;

namespace DORBETRA.Elrerio.Helper
{
    public class FilterConfig
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
        }
    }
}
