/*
 * Plain data holder with three string properties, GuidCA, Page and Url, and no behavior.
 */
using DORBETRA.Elrerio.Language;

namespace DORBETRA.Elrerio.Utility.ViewModels
{
    public class SendQueryUserViewModel
    {
        public string GuidCA { get; set; }

        public string Page { get; set; }

        public string Url { get; set; }

    }
}
