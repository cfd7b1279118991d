/*
 * Names the virtual paths of the bundles used by the test pages, one static string field each, all
 * rooted at the app-relative "~/" prefix.
 */
using System.Web;

namespace DORBETRA.Elrerio.GestionInteractive.Classes.Enums
{
    public static class BundlePropsGestionInt
    {
        #region Tests
        public static string cssinstruction = "~/bundles/cssinstruction";
        public static string csstestList = "~/bundles/csstestlst";
        public static string csstest = "~/bundles/csstest";
        public static string csstestraven = "~/bundles/csstestr";
        public static string csstestwon = "~/bundles/csstestwon";
        public static string instruction = "~/bundles/instruction";
        public static string test = "~/bundles/test";
        public static string testsets = "~/bundles/tests";
        public static string testimage = "~/bundles/testi";
        public static string testBoolean = "~/bundles/testBoolean";
        public static string testWon = "~/bundles/testWon";
        /// <summary>
        /// This path is the only one here outside the ~/bundles prefix.
        /// </summary>
        public static string testWebCAm = "~/jQuery-webcam";
        public static string masterCam = "~/bundles/masterCam";
        #endregion
        /// <summary>
        /// testList sits outside the Tests region but follows the same ~/bundles form.
        /// </summary>
        public static string testList = "~/bundles/testList";
    }
}
