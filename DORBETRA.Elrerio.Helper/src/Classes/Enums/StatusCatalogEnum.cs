/*
 * Catalog statuses start at 1, so a default 0 matches no member.
 */
using System.Web;

namespace DORBETRA.Elrerio.Helper.Classes.Enums
{
    public class StatusCatalogEnum
    {
        public enum StatusCatalog { Active = 1, Inactive = 2, Deleted = 3 };
    }
}
