/*
 * Builds the site's script and style bundles, each stored under a virtual-path key that pages
 * request by name. RegisterBundles is the one entry point: it calls the group registrars in a
 * fixed sequence, and each adds its bundles to the same BundleCollection. The groups are base
 * libraries, third-party plugins, per-page files, then a few smaller plugin groups. File paths are
 * either written out as app-relative "~/" strings or built from the prefixes in the nested
 * RelativeDirectory class. Optimization is switched off at the end, so every bundle is served as
 * its separate source files rather than as one combined, minified response.
 */
using System.Web.Optimization;
using DORBETRA.Elrerio.Helper.Classes.Enums;
using DORBETRA.Elrerio.Utility.Enums;

namespace DORBETRA.Elrerio.Helper {
	public sealed class BundleConfig {
		/// <summary>
		/// Called with the application's bundle table; the registrars only add entries to it and
		/// never read them back.
		/// </summary>
		public static void RegisterBundles(BundleCollection bundles) {
			RegisterBundlesGeneral(bundles);
			RegisterBundlesPlugins(bundles);
			RegisterBundlesByPage(bundles);
			RegisterBundlesManualCapture(bundles);
			RegisterBundlesFooTable(bundles);
			RegisterBundlesLadda(bundles);
			RegisterBundlesBootstrapTreeView(bundles);
			RegisterBundlesSessionManager(bundles);
			RegisterBundlesQTip2(bundles);
			// With this false, System.Web.Optimization emits one tag per file and skips
			// concatenation and minification, whatever the compilation debug setting; setting it
			// true would serve each bundle as a single minified response.
			BundleTable.EnableOptimizations = false;
		}

		/// <summary>
		/// Per-page bundles, mostly one page stylesheet and one page script, so a page loads only
		/// its own files.
		/// </summary>
		private static void RegisterBundlesByPage(BundleCollection bundles) {
			// cssViews resolves to "~/Content/Views/", so the first file is
			// "~/Content/Views/login.css"; the two jQuery UI theme files come from
			// "~/Content/themes/base/".
			bundles.Add(
				new StyleBundle(BundleProps.csslogin)
					.Include(RelativeDirectory.cssViews + "login.css", RelativeDirectory.css + "themes/base/dialog.css",
						RelativeDirectory.css + "themes/base/jquery-ui.css")
				);
			// jsViews resolves to "~/Scripts/Views/", so this looks for
			// "~/Scripts/Views/login.js", not under the "~/Scriptsp/" tree that the other page
			// scripts here use.
			bundles.Add(
				new ScriptBundle(BundleProps.login).Include(RelativeDirectory.jsViews + "login.js")
				);

			bundles.Add(
				new StyleBundle(BundleElrerioHelper.cssProcess).Include("~/Content/Views/Process/Process.css", "~/Content/Views/Process/Folder.css"));
			// Folder.js, ShortUrl.js and dorbetraSteps.js are listed ahead of AddProcess.js, which
			// keeps them loading first.
			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.process)
					.Include("~/Scriptsp/Process/Process.js", "~/Scriptsp/Process/Folder.js", "~/Scriptsp/Process/ShortUrl.js",
						"~/Scripts/dorbetraSteps.js", "~/Scriptsp/Process/AddProcess.js")
				);

			// Every file here is also in the process bundle, so rendering both bundles on one page
			// would load Folder.js, ShortUrl.js and dorbetraSteps.js twice.
			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.shortUrl)
					.Include("~/Scriptsp/Process/Folder.js", "~/Scriptsp/Process/ShortUrl.js",
						"~/Scripts/dorbetraSteps.js")
				);

			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.addPerson).Include("~/Scriptsp/AddPerson/AddPersonalInformation.js"));
			// This stylesheet key comes from BundleProps while the matching addPerson script key
			// comes from BundleElrerioHelper; a page must name both to get the script and its
			// styles.
			bundles.Add(
				new StyleBundle(BundleProps.cssPersonalInformation).Include("~/Content/Views/PersonalInformation.css"));

            bundles.Add(
				new StyleBundle(BundleElrerioHelper.cssPerson).Include("~/Content/Views/Person/Person.css"));
			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.jsPerson).Include("~/Scriptsp/Person/Person.js"));

            bundles.Add(
				new StyleBundle(BundleElrerioHelper.cssPersonEdit).Include("~/Content/Views/Person/Edit.css"));
			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.jsPersonEdit).Include("~/Scriptsp/Person/Edit.js"));

			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.jsAddNewTest).Include("~/Scriptsp/Person/_AddNewTest.js"));

			// Report.js and _NaturalScore.js are always delivered together under one key.
			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.jsReports).Include("~/Scriptsp/Reports/Report.js", "~/Scriptsp/Reports/_NaturalScore.js"));
		}

		/// <summary>
		/// Tree view plugin: its stylesheet and its script sit under separate keys, so a page needs
		/// both to use it.
		/// </summary>
		private static void RegisterBundlesBootstrapTreeView(BundleCollection bundles) {
			bundles.Add(
				new StyleBundle(BundleElrerioHelper.cssBootstrapTreeView)
					.Include("~/Content/Plugins/bootstrap-treeview/bootstrap-treeview.css")
				);
			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.jsBootstrapTreeView)
					.Include("~/Scripts/Plugins/bootstrap-treeview/bootstrap-treeview.js")
				);
		}

		/// <summary>
		/// Unlike the other registrars this one is public, so it can be called on its own as well
		/// as from RegisterBundles. It holds the manual-capture page files and the per-type test
		/// scripts.
		/// </summary>
		public static void RegisterBundlesManualCapture(BundleCollection bundles) {
			bundles.Add(
				new StyleBundle(BundleElrerioHelper.cssManualCapture)
					.Include("~/Content/Views/ManualCapture/manualCapture.css"));
			bundles.Add(
				new StyleBundle(BundleElrerioHelper.jsManualCapture)
					.Include("~/Scriptsp/Capture/Capture.js"));

			// Each capture test type gets its own single-file script bundle; only some of them
			// have a stylesheet bundle beside them.
			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.test)
					.Include("~/Scriptsp/Capture/test.js"));

			bundles.Add(
				new StyleBundle(BundleElrerioHelper.csstest)
					.Include("~/Content/Views/ManualCapture/test.css"));

			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.testBoolean)
					.Include("~/Scriptsp/Capture/testBoolean.js"));

			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.testWon)
					.Include("~/Scriptsp/Capture/testWon.js"));

			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.testimage)
					.Include("~/Scriptsp/Capture/testImages.js"));

			// The key reads csstestimage but the file it serves is testRav.css.
			bundles.Add(
				new StyleBundle(BundleElrerioHelper.csstestimage)
					.Include("~/Content/Views/ManualCapture/testRav.css"));

			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.testset)
					.Include("~/Scriptsp/Capture/testSet.js"));
			bundles.Add(
			  new ScriptBundle(BundleElrerioHelper.storageExam)
				.Include("~/Scriptsp/Capture/dorbetra-storage-exam.js"));
		}

		private static void RegisterBundlesPlugins(BundleCollection bundles) {
			/*SELECT2*/
			bundles.Add(
				new StyleBundle(BundleProps.cssform)
					.Include(RelativeDirectory.cssPlugins + "select2.min.css")
				);
			bundles.Add(
				new ScriptBundle(BundleProps.form)
					.Include(RelativeDirectory.jsPlugins + "select2.full.min.js")
				);
			/*~SELECT2*/

			/*SELECT2*/
			bundles.Add(
				new StyleBundle(BundleProps.cssform)
					.Include(RelativeDirectory.cssPlugins + "select2.min.css")
				);
			bundles.Add(
				new ScriptBundle(BundleProps.form)
					.Include(RelativeDirectory.jsPlugins + "select2.full.min.js")
				);
			/*~SELECT2*/

			/*PACE*/
			bundles.Add(
			   new StyleBundle(BundleProps.csspace)
				   .Include("~/Content/Plugins/pace/pace-theme-corner-indicator.css")
			   );
			// This literal path is the same as jsPlugins + "pace/pace.min.js".
			bundles.Add(
				new ScriptBundle(BundleProps.pace)
					.Include("~/Scripts/Plugins/pace/pace.min.js")
				);
			/*~PACE*/


			/*CHOSEN*/
			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.chosen)
					.Include("~/Scripts/Plugins/chosen/chosen.jquery.js")
				);

			bundles.Add(
				new StyleBundle(BundleElrerioHelper.cssChosen)
					.Include("~/Content/Plugins/chosen/chosen.css")
				);
			/*~CHOSEN*/

			/*DATEPICKER*/
			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.datapicker)
					.Include("~/Scripts/Plugins/datapicker/bootstrap-datepicker.js",
						"~/Scripts/Plugins/datapicker/locales/bootstrap-datepicker.es.js")
				);

			// The datepicker script bundle just above lists bootstrap-datepicker.js before its .es
			// locale file, which registers into the plugin and so has to load second.
			bundles.Add(
				new StyleBundle(BundleElrerioHelper.cssDatapicker)
					.Include("~/Content/Plugins/datapicker/datepicker3.css")
				);
			/*~DATEPICKER*/

			/*touchspin*/
			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.touchspin)
					.Include("~/Scripts/Plugins/touchspin/jquery.bootstrap-touchspin.min.js")
				);

			bundles.Add(
				new StyleBundle(BundleElrerioHelper.csstouchspin)
					.Include("~/Content/Plugins/touchspin/jquery.bootstrap-touchspin.min.css")
				);
			/*~touchspin*/

			/*datarangepicker*/
			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.datarangepicker)
					.Include("~/Scripts/Plugins/fullcalendar/moment-with-locales.min.js",
						"~/Scripts/Plugins/datarangepicker/daterangepicker.js")
				);

			// The script bundle just above loads moment-with-locales.min.js, taken from the
			// fullcalendar folder, ahead of daterangepicker.js, which depends on moment.
			bundles.Add(
				new StyleBundle(BundleElrerioHelper.cssdatarangepicker)
					.Include("~/Content/Plugins/datarangepicker/daterangepicker.css")
				);
			/*~datarangepicker*/

			/*easypiechart*/
			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.jsEasyPieChart)
					.Include(RelativeDirectory.jsPlugins + "EasyPieChart/easypiechart.js")
				);

			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.jsEasyPieChart)
					.Include(RelativeDirectory.jsPlugins + "EasyPieChart/jquery.easypiechart.js")
				);

			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.cssEasyPieChart)
					.Include(RelativeDirectory.cssPlugins + "EasyPieChart/jquery.easy-pie-chart.css")
				);
			/*~easypiechart*/

			/*ICheck*/
			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.jsICheck)
					.Include(RelativeDirectory.jsPlugins + "iCheck/icheck.min.js")
				);

			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.cssICheck)
					.Include(RelativeDirectory.cssPlugins + "iCheck/custom.css", RelativeDirectory.cssPlugins + "iCheck/iCheck-color.css")
				);
			/*~ICheck*/

			/*FileManager*/
			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.cssFileManager)
					.Include(RelativeDirectory.cssPlugins + "FileManager/FileManager.css")
				);
			/*~FileManager*/
			/*bootstrap duallist*/
			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.jsDualList)
					.Include(RelativeDirectory.jsPlugins + "dualListBox/jquery.bootstrap-duallistbox.js")
				);

			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.cssDualList)
					.Include(RelativeDirectory.cssPlugins + "dualListBox/bootstrap-duallistbox.min.css")
				);
			/*~bootstrap duallist*/

			/*RangeSlider*/
			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.jsRangeSlider)
					.Include(RelativeDirectory.jsPlugins + "ionRangeSlider/ion.rangeSlider.min.js")
				);

			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.cssRangeSlider)
					.Include(RelativeDirectory.cssPlugins + "ionRangeSlider/ion.rangeSlider.css", RelativeDirectory.cssPlugins + "ionRangeSlider/ion.rangeSlider.skinNice.css",
					RelativeDirectory.cssPlugins + "ionRangeSlider/ion.normalize.css", RelativeDirectory.cssPlugins + "ionRangeSlider/ion.rangeSlider.skinHTML5.css")
				);
			/*~RangeSlider*/

			/*bootstrap duallist*/
			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.jsDualList)
					.Include(RelativeDirectory.jsPlugins + "dualListBox/jquery.bootstrap-duallistbox.js")
				);

			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.cssDualList)
					.Include(RelativeDirectory.cssPlugins + "dualListBox/bootstrap-duallistbox.min.css")
				);
			/*~bootstrap duallist*/

			/*JqGrid*/
			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.jsJqGrid)
					.Include(RelativeDirectory.jsPlugins + "jqGrid/jquery.jqgrid.src.js"
						, RelativeDirectory.jsPlugins + "jqGrid/jquery.jqgrid.resx.js")
				);

			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.cssJqGrid)
					.Include(RelativeDirectory.cssPlugins + "jqGrid/ui.jqgrid.css")
				);
			/*~JqGrid*/

			/*c3*/
			bundles.Add(
				new StyleBundle(BundleElrerioHelper.cssC3)
					.Include(RelativeDirectory.cssPlugins + "c3/c3.min.css")
				);

			// d3.min.js is listed before c3.min.js because c3 is built on d3 and needs it loaded
			// first.
			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.c3)
					.Include(RelativeDirectory.jsPlugins + "d3/d3.min.js", RelativeDirectory.jsPlugins + "c3/c3.min.js")
				);
			/*~c3*/

			/*switchery*/
			bundles.Add(
				new StyleBundle(BundleElrerioHelper.cssSwitchery)
					.Include(RelativeDirectory.cssPlugins + "switchery/switchery.css")
				);

			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.switchery)
					.Include(RelativeDirectory.jsPlugins + "switchery/switchery.js")
				);
			/*~switchery*/

			/*peity*/
			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.peity)
					.Include(RelativeDirectory.jsPlugins + "peity/jquery.peity.min.js")
				);
			/*~peity*/

			/*BreadCrumb*/
			bundles.Add(
				new StyleBundle(BundleElrerioHelper.cssBreadcrumb)
					.Include(RelativeDirectory.cssPlugins + "breadcrumb/BreadCrumb.css")
				);

			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.breadcrumb)
					.Include(RelativeDirectory.jsPlugins + "breadcrumb/BreadCrumb.js")
				);
			/*~BreadCrumb*/

			/*BootstrapImageGallery*/
			bundles.Add(
				new StyleBundle(BundleElrerioHelper.cssBootstrapImageGallery)
					.Include(
						RelativeDirectory.cssPlugins + "BootstrapImageGallery/blueimp-gallery.css",
						RelativeDirectory.cssPlugins + "BootstrapImageGallery/bootstrap-image-gallery.min.css"
					));

			// jquery.blueimp-gallery.min.js comes before bootstrap-image-gallery.js, which extends
			// the blueimp gallery and needs it loaded first.
			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.BootstrapImageGallery)
					.Include(RelativeDirectory.jsPlugins + "BootstrapImageGallery/jquery.blueimp-gallery.min.js",
						RelativeDirectory.jsPlugins + "BootstrapImageGallery/bootstrap-image-gallery.js")
				);
			/*~BootstrapImageGallery*/
		}

		/// <summary>
		/// FooTable: jsPlugins + "footable/footable.all.min.js" resolves to
		/// "~/Scripts/Plugins/footable/footable.all.min.js".
		/// </summary>
		private static void RegisterBundlesFooTable(BundleCollection bundles)
		{
			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.jsFooTable)
					.Include(RelativeDirectory.jsPlugins + "footable/footable.all.min.js")
				);

			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.cssFootable)
					.Include(RelativeDirectory.cssPlugins + "footable/footable.core.css")
			); 
		}
		/// <summary>
		/// qTip2: both files sit in a folder named jqTip2 under the plugin prefixes.
		/// </summary>
		private static void RegisterBundlesQTip2(BundleCollection bundles)
		{
            bundles.Add(
				new ScriptBundle(BundleElrerioHelper.jsQTip)
					.Include(RelativeDirectory.jsPlugins + "jqTip2/qtip.js")
				);

			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.cssQTip)
					.Include(RelativeDirectory.cssPlugins + "jqTip2/qtip.css")
			);
		} 

		/// <summary>
		/// Session manager page files, in "~/Scriptsp/Home/" and "~/Content/Views/Home/".
		/// </summary>
		private static void RegisterBundlesSessionManager(BundleCollection bundles)
		{
			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.jsSessionManager)
					.Include("~/Scriptsp/Home/SessionManager.js")
				);

			bundles.Add(
				new StyleBundle(BundleElrerioHelper.cssSessionManager)
					.Include("~/Content/Views/Home/SessionManager.css")
			);
		}


		private static void RegisterBundlesLadda(BundleCollection bundles) {
			bundles.Add(
				new StyleBundle(BundleElrerioHelper.cssLadda)
					.Include(RelativeDirectory.cssPlugins + "ladda/ladda-themeless.min.css")
				);
			// Ladda draws its indicator with Spin, and the jQuery wrapper needs Ladda defined, so
			// spin, ladda, then ladda.jquery is the required order.
			bundles.Add(
				new ScriptBundle(BundleElrerioHelper.ladda)
					.Include(RelativeDirectory.jsPlugins + "ladda/spin.min.js",
						RelativeDirectory.jsPlugins + "ladda/ladda.min.js",
						RelativeDirectory.jsPlugins + "ladda/ladda.jquery.min.js"
					));
		}

		/// <summary>
		/// Base bundles shared across pages: Modernizr, the jQuery stack with Bootstrap and the
		/// alert and toast plugins, the combined stylesheet, and the two site-wide scripts.
		/// "modernizr-*" takes any file in "~/Scripts/" that starts with that name.
		/// </summary>
		private static void RegisterBundlesGeneral(BundleCollection bundles) {
			// Use the development version of Modernizr to develop with and learn from. Then, when you're
			// ready for production, use the build tool at http://modernizr.com to pick only the tests you need.
			bundles.Add(
				new ScriptBundle(BundleProps.modernizr)
					.Include(RelativeDirectory.js + "modernizr-*"));
			// "{version}" matches the version number in a file name, so a newer jquery file needs
			// no edit here. "jquery.validate*" takes every file starting with that name. jQuery is
			// listed first because jQuery UI, validation, Bootstrap, jquery.form and the later
			// plugins extend it.
			bundles.Add(
				new ScriptBundle(BundleProps.jquery)
					.Include(RelativeDirectory.js + "jquery-{version}.js",
						RelativeDirectory.js + "jquery-ui-{version}.js",
						RelativeDirectory.js + "jquery.validate*",
						RelativeDirectory.js + "bootstrap.js",
						RelativeDirectory.js + "respond.js",
						RelativeDirectory.js + "jquery.form.js",
						RelativeDirectory.jsPlugins + "sweetalert/sweetalert.min.js",
						RelativeDirectory.jsPlugins + "toastr/toastr.min.js",
						RelativeDirectory.js + "datepicker-es.js"
					));
			// Stylesheets cascade in listed order. bootstrap.css comes first and site.css last, so
			// at equal specificity the site's rules win over Bootstrap, the jQuery UI base theme
			// and the plugin styles.
			bundles.Add(new StyleBundle(BundleProps.css)
					.Include(RelativeDirectory.css + "bootstrap.css",
						RelativeDirectory.css + "themes/base/core.css",
						RelativeDirectory.css + "themes/base/accordion.css",
						RelativeDirectory.css + "themes/base/autocomplete.css",
						RelativeDirectory.css + "themes/base/button.css",
						RelativeDirectory.css + "themes/base/datepicker.css",
						RelativeDirectory.css + "themes/base/dialog.css",
						RelativeDirectory.css + "themes/base/draggable.css",
						RelativeDirectory.css + "themes/base/menu.css",
						RelativeDirectory.css + "themes/base/progressbar.css",
						RelativeDirectory.css + "themes/base/resizable.css",
						RelativeDirectory.css + "themes/base/selectable.css",
						RelativeDirectory.css + "themes/base/selectmenu.css",
						RelativeDirectory.css + "themes/base/sortable.css",
						RelativeDirectory.css + "themes/base/slider.css",
						RelativeDirectory.css + "themes/base/spinner.css",
						RelativeDirectory.css + "themes/base/tabs.css",
						RelativeDirectory.css + "themes/base/tooltip.css",
						RelativeDirectory.css + "themes/base/theme.css",
						RelativeDirectory.css + "font-awesome.css",
						RelativeDirectory.css + "icomoon.css",
						RelativeDirectory.cssPlugins + "sweetalert/sweetalert.css",
						RelativeDirectory.cssPlugins + "toastr/toastr.min.css",
						RelativeDirectory.css + "dorbetraSteps.css",
						RelativeDirectory.css + "site.css"
					));
			bundles.Add(
				new ScriptBundle(BundleProps.pswi)
					.Include(RelativeDirectory.js + "dorbetraInit.js"));
			bundles.Add(
				new ScriptBundle(BundleProps.dorbetra)
					.Include(RelativeDirectory.js + "dorbetraGeneral.js")
				);
		}

		/// <summary>
		/// Static field initializers run in textual order, so folderPlugins, folderViews, css and
		/// js must stay above the fields that concatenate them. If they moved below, they would
		/// still be null there, and cssViews would become just "~/Content/". As shown, cssPlugins
		/// is "~/Content/" + "Plugins/" = "~/Content/Plugins/". The fields are public, static and
		/// writable. They are read when the registrars run, so any change to them has to happen
		/// before RegisterBundles.
		/// </summary>
		private class RelativeDirectory {
			private static string folderPlugins = "Plugins/";
			private static string folderViews = "Views/";

			public static string css = "~/Content/";
			public static string js = "~/Scripts/";
			/// <summary>
			/// "~/Scriptsp/" is the root the per-page scripts sit under; the registrars write those
			/// paths out in full instead of using this field.
			/// </summary>
			public static string jsCustom = "~/Scriptsp/";
			public static string cssViews = css + folderViews;
			/// <summary>
			/// "~/Scripts/Views/", a different root from jsCustom; only the login script uses it.
			/// </summary>
			public static string jsViews = js + folderViews;
			public static string cssPlugins = css + folderPlugins;
			public static string jsPlugins = js + folderPlugins;
		}
	}
}
