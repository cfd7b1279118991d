/*
 * Collects the string constants the MVC views use for bundle paths, controller names, layout
 * partial names and company parameter keys. BundleElrerioHelper builds each bundle path by putting
 * the urlBundles prefix before a name, so bundle registration and the views that render bundles
 * must use the same resulting strings. BundlesFormats holds a template for emitting a stylesheet
 * link tag. Apart from that template, the fields are static but not const or readonly, so they
 * could be reassigned at run time.
 */
using System.Web;

namespace DORBETRA.Elrerio.Helper.Classes.Enums
{
    public class BundlesFormats
    {

        /// <summary>
        /// Fill {0} with a stylesheet URL using string.Format. A ~/ path from below must first be
        /// resolved to an application path, because a browser cannot read ~ inside href.
        /// media="all" applies the sheet to screen and print alike.
        /// </summary>
        public const string PRINT = "<link href=\"{0}\" rel=\"stylesheet\" type=\"text/css\" media=\"all\" />";
    }
    /// <summary>
    /// Static field initializers run in textual order, so urlBundles and urlStyles must stay above
    /// the fields built from them. If one were moved below, the concatenation would use null and
    /// yield only the bare name, for example "process" instead of "~/bundles/process".
    /// </summary>
    public class BundleElrerioHelper
    {
        /// <summary>
        /// This is the private prefix for every bundle path. For example, "process" becomes
        /// "~/bundles/process".
        /// </summary>
        static string urlBundles = "~/bundles/";
        /// <summary>
        /// urlScripts and urlStyles are plain folder paths, not bundle paths, and do not take the
        /// urlBundles prefix.
        /// </summary>
        public static string urlScripts = "~/Scriptsp/";
        public static string urlStyles = "~/Content/";
        /// <summary>
        /// Relies on urlStyles being set first, which gives "~/Content/Views/".
        /// </summary>
        public static string urlStylesView = urlStyles + "Views/";

        /// <summary>
        /// Most features come as a script and style pair, where the style path starts with css. For
        /// example, process gives "~/bundles/process" and cssProcess gives "~/bundles/cssProcess".
        /// </summary>
        public static string process = urlBundles + "process";
        public static string cssProcess = urlBundles + "cssProcess";

        public static string Profile = urlBundles + "Profile";
        public static string cssProfile = urlBundles + "cssProfile";

        public static string Position = urlBundles + "Position";
        public static string cssPosition = urlBundles + "cssPosition";

        public static string ProfileEdit = urlBundles + "ProfileEdit";
        public static string cssProfileEdit = urlBundles + "cssProfileEdit";

        public static string Segment = urlBundles + "Segment";
        public static string cssSegment = urlBundles + "cssSegment";

        public static string LinkedDocument = urlBundles + "LinkedDocument";
        public static string cssLinkedDocument = urlBundles + "cssLinkedDocument";

        public static string jsPerson = urlBundles + "jsPerson";
        public static string cssPerson = urlBundles + "cssPerson";

        /// <summary>
        /// jsCapture, jsAddNewTest and jsReports have no style partner.
        /// </summary>
        public static string jsCapture = urlBundles + "jsCapture";

        public static string cssPersonEdit = urlBundles + "cssPersonEdit";
        public static string jsPersonEdit = urlBundles + "jsPersonEdit";

        public static string jsAddNewTest = urlBundles + "jsAddNewTest";

        public static string cssManualCapture = urlBundles + "cssManualCapture";
        public static string jsManualCapture = urlBundles + "jsManualCapture";

        public static string jsReports = urlBundles + "jsReports";

        public static string chosen = urlBundles + "chosen";
        public static string cssChosen = urlBundles + "cssChosen";
        public static string datapicker = urlBundles + "datapicker";
        public static string cssDatapicker = urlBundles + "cssDatapicker";
        public static string touchspin = urlBundles + "touchspin";
        public static string csstouchspin = urlBundles + "csstouchspin";

        public static string datarangepicker = urlBundles + "datarangepicker";
        public static string cssdatarangepicker = urlBundles + "cssdatarangepicker";

        public static string jsICheck = urlBundles + "jsICheck";
        public static string cssICheck = urlBundles + "cssICheck";
        public static string c3 = urlBundles + "c3";
        public static string cssC3 = urlBundles + "cssC3";
        public static string peity = urlBundles + "peity";
        public static string switchery = urlBundles + "switchery";
        public static string cssSwitchery = urlBundles + "cssSwitchery";
        public static string jsEasyPieChart = urlBundles + "jsEasyPieChart";
        public static string cssEasyPieChart = urlBundles + "cssEasyPieChart";
        /// <summary>
        /// These resolve to "~/bundles/jsCharist" and "~/bundles/cssCharist", and bundle
        /// registration must match these exact strings.
        /// </summary>
        public static string jsChartist = urlBundles + "jsCharist";
        public static string cssChartist= urlBundles + "cssCharist";
        public static string jsFooTable = urlBundles + "jsFooTable";
        /// <summary>
        /// cssFootable resolves to "~/bundles/cssFooTable", and the QTip pair resolves to
        /// "~/bundles/jsQtip" and "~/bundles/cssQtip".
        /// </summary>
        public static string cssFootable = urlBundles + "cssFooTable";
        public static string jsQTip = urlBundles + "jsQtip";
        public static string cssQTip = urlBundles + "cssQtip";
        public static string cssLadda = urlBundles + "cssLadda";
        public static string ladda = urlBundles + "ladda";
        public static string cssBreadcrumb = urlBundles + "cssBreadcrumb";
        public static string breadcrumb = urlBundles + "breadcrumb";
        public static string cssFileManager = urlBundles + "cssFileManager";
        public static string jsDualList = urlBundles + "jsDualList";
        public static string cssDualList = urlBundles + "cssDualList";
        public static string jsBootstrapTreeView = urlBundles + "jsBootstrapTreeView";
        public static string cssBootstrapTreeView = urlBundles + "cssBootstrapTreeView";
        public static string jsRangeSlider = urlBundles + "jsRangeSlider";
        public static string cssRangeSlider = urlBundles + "cssRangeSlider";
        public static string jsJqGrid = urlBundles + "jsJqGrid";
        public static string cssJqGrid = urlBundles + "cssJqGrid";
        public static string jsDropzone = urlBundles + "jsDropzone";
        public static string cssDropzone = urlBundles + "cssDropzone";
        public static string jsChart = urlBundles + "jsChart";

        /// <summary>
        /// The test paths are test, testBoolean, testWon, testimage and testset, and only test,
        /// testimage and testset have a css partner.
        /// </summary>
        public static string test = urlBundles + "test";
        public static string csstest = urlBundles + "csstest";

        public static string testBoolean = urlBundles + "testBoolean";

        public static string testWon = urlBundles + "testWon";

        public static string testimage = urlBundles + "testimage";
        public static string csstestimage = urlBundles + "csstestimage";

        public static string testset = urlBundles + "testset";
        public static string csstestset = urlBundles + "csstestset";

        public static string storageExam = urlBundles + "storageExam";

        public static string cssBootstrapImageGallery = urlBundles + "cssBootstrapImageGallery";

        public static string BootstrapImageGallery = urlBundles + "BootstrapImageGallery";

        public static string jsSessionManager = urlBundles + "jsSessionManager";
        public static string cssSessionManager = urlBundles + "cssSessionManager";

        /// <summary>
        /// From here on, the path names start with a capital letter even where the field name does
        /// not. For example, shortUrl gives "~/bundles/ShortUrl".
        /// </summary>
        public static string shortUrl = urlBundles + "ShortUrl";

        public static string addPerson = urlBundles + "AddPerson";

        public static string color = urlBundles + "Color";
        public static string cssColor = urlBundles + "cssColor";

        public static string career = urlBundles + "Career";
        public static string cssCareer = urlBundles + "cssCareer";

        public static string university = urlBundles + "University";
        public static string cssUniversity = urlBundles + "cssUniversity";

        /// <summary>
        /// GlobalConfig and cssGlobalConfig reuse the University names, so they resolve to the same
        /// paths as university and cssUniversity.
        /// </summary>
        public static string GlobalConfig = urlBundles + "University";
        public static string cssGlobalConfig = urlBundles + "cssUniversity";
    }

    /// <summary>
    /// Controller names without the Controller suffix. Color holds lowercase "color" while the
    /// other names are capitalized.
    /// </summary>
    public class ControllerEnum
    {
        public static string Home = "Home";
        public static string Person = "Person";
        public static string Process = "Process";
        public static string Position = "Position";
        public static string Profile = "Profile";
        public static string Segment = "Segment";
        public static string LinkedDocument = "LinkedDocument";
        public static string Color = "color";
        public static string Career = "Career";
        public static string University = "University";
    }

    /// <summary>
    /// Partial view names without a folder or extension, each starting with an underscore.
    /// </summary>
    public class LayoutEnum
    {
        public static string head = "_LayoutHead";
        public static string header = "_LayoutHeader";
        public static string headerSa = "_LayoutElrerioSaHeader";
        public static string footer = "_LayoutFooter";
        public static string scriptsBase = "_LayoutScriptsBase";
    }

    /// <summary>
    /// Text keys for two company-level parameters. The fields are static, so the class itself is
    /// never instantiated here.
    /// </summary>
    public sealed class ParamCompanyEnum
    {
        public static string ProcessCloseAuto = "bit_cierre_automatico"; 
        public static string TopCourses = "tope_cursos"; 
    }
}
