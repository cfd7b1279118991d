/*
 * Provides static virtual paths for script and style bundles, each built by adding a name to the
 * shared folder prefix, so css becomes "~/bundles/css".
 */
namespace DORBETRA.Elrerio.Utility.Enums
{
    public static class BundleProps
    {
        /// <summary>
        /// Static field initializers run in textual order, so folder must stay first. If it were
        /// moved below, each path would get only its suffix, such as "css".
        /// </summary>
        private static string folder = "~/bundles/";
        public static string css = folder + "css";
        public static string cssform = folder + "cssform";
        public static string cssjqgrid = folder + "cssjqgrid";
        public static string csslogin = folder + "csslogin";
        /// <summary>
        /// Some path suffixes differ from the field names: this one is
        /// "~/bundles/personalInformation", and jquerygrid is "~/bundles/jqgrid".
        /// </summary>
        public static string cssPersonalInformation = folder + "personalInformation";
        public static string jquery = folder + "jquery";
        public static string jquerygrid = folder + "jqgrid";
        public static string jqueryval = folder + "jqueryval";
        public static string jqueryui = folder + "jqueryui";
        public static string form = folder + "form";
        public static string modernizr = folder + "modernizr";
        public static string pswi = folder + "pswi";
        public static string dorbetra = folder + "dorbetra";
        public static string login = folder + "login";
        public static string logger = folder + "logger";
        public static string pace = folder + "pace";
        public static string csspace = folder + "csspace";
    }
}
