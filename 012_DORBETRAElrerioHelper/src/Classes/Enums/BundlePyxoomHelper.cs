namespace DORBETRA.Elrerio.Helper.Classes.Enums
{
    /// <summary>
    /// App-relative paths of the Helper site's bundles, which must match the names registered in
    /// BundleConfig.
    /// </summary>
    public static class BundlePyxoomHelper
    {
        private static string folder = "~/bundles/helper/";
        public static string BootstrapImageGallery = folder + "BootstrapImageGallery";
        public static string addPerson = folder + "addPerson";
        public static string breadcrumb = folder + "breadcrumb";
        public static string c3 = folder + "c3";
        public static string chosen = folder + "chosen";
        public static string cssBootstrapImageGallery = folder + "cssBootstrapImageGallery";
        public static string cssBootstrapTreeView = folder + "cssBootstrapTreeView";
        public static string cssBreadcrumb = folder + "cssBreadcrumb";
        public static string cssC3 = folder + "cssC3";
        public static string cssChosen = folder + "cssChosen";
        public static string cssDatapicker = folder + "cssDatapicker";
        public static string cssDualList = folder + "cssDualList";
        public static string cssEasyPieChart = folder + "cssEasyPieChart";
        public static string cssFileManager = folder + "cssFileManager";
        public static string cssFootable = folder + "cssFootable";
        public static string cssICheck = folder + "cssICheck";
        public static string cssJqGrid = folder + "cssJqGrid";
        public static string cssLadda = folder + "cssLadda";
        public static string cssManualCapture = folder + "cssManualCapture";
        public static string cssPerson = folder + "cssPerson";
        public static string cssPersonEdit = folder + "cssPersonEdit";
        public static string cssProcess = folder + "cssProcess";
        public static string cssQTip = folder + "cssQTip";
        public static string cssRangeSlider = folder + "cssRangeSlider";
        public static string cssSessionManager = folder + "cssSessionManager";
        public static string cssSwitchery = folder + "cssSwitchery";
        public static string cssdatarangepicker = folder + "cssdatarangepicker";
        public static string csstest = folder + "csstest";
        public static string csstestimage = folder + "csstestimage";
        public static string csstouchspin = folder + "csstouchspin";
        public static string datapicker = folder + "datapicker";
        public static string datarangepicker = folder + "datarangepicker";
        public static string jsAddNewTest = folder + "jsAddNewTest";
        public static string jsBootstrapTreeView = folder + "jsBootstrapTreeView";
        public static string jsDualList = folder + "jsDualList";
        public static string jsEasyPieChart = folder + "jsEasyPieChart";
        public static string jsFooTable = folder + "jsFooTable";
        public static string jsICheck = folder + "jsICheck";
        public static string jsJqGrid = folder + "jsJqGrid";
        public static string jsManualCapture = folder + "jsManualCapture";
        public static string jsPerson = folder + "jsPerson";
        public static string jsPersonEdit = folder + "jsPersonEdit";
        public static string jsQTip = folder + "jsQTip";
        public static string jsRangeSlider = folder + "jsRangeSlider";
        public static string jsReports = folder + "jsReports";
        public static string jsSessionManager = folder + "jsSessionManager";
        public static string ladda = folder + "ladda";
        public static string peity = folder + "peity";
        public static string process = folder + "process";
        public static string shortUrl = folder + "shortUrl";
        public static string storageExam = folder + "storageExam";
        public static string switchery = folder + "switchery";
        public static string test = folder + "test";
        public static string testBoolean = folder + "testBoolean";
        public static string testWon = folder + "testWon";
        public static string testimage = folder + "testimage";
        public static string testset = folder + "testset";
        public static string touchspin = folder + "touchspin";
    }
}
