// Stand-in for System.Web.Optimization: bundles are named lists of files; with optimizations off
// (as the sites set them) a bundle renders one tag per file, unminified.
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace System.Web.Optimization
{
    public class Bundle
    {
        public Bundle(string virtualPath) { Path = virtualPath; }
        public string Path { get; }
        public List<string> Files { get; } = new List<string>();
        /// <summary>
        /// Kept verbatim, whereas the library expands {version} and wildcard patterns.
        /// </summary>
        public Bundle Include(params string[] virtualPaths) { Files.AddRange(virtualPaths); return this; }
    }

    public class ScriptBundle : Bundle { public ScriptBundle(string virtualPath) : base(virtualPath) { } }

    public class StyleBundle : Bundle { public StyleBundle(string virtualPath) : base(virtualPath) { } }

    public class BundleCollection : List<Bundle>
    {
        public Bundle GetBundleFor(string virtualPath) => this.FirstOrDefault(b => b.Path == virtualPath);
    }

    public static class BundleTable
    {
        public static BundleCollection Bundles { get; } = new BundleCollection();
        public static bool EnableOptimizations { get; set; }
    }

    public static class Styles
    {
        public static IHtmlString Render(params string[] paths) => Tags.Render("<link href=\"{0}\" rel=\"stylesheet\"/>", paths);
    }

    public static class Scripts
    {
        public static IHtmlString Render(params string[] paths) => Tags.Render("<script src=\"{0}\"></script>", paths);
    }

    internal static class Tags
    {
        /// <summary>
        /// EnableOptimizations is ignored here, whereas the library, with it on, renders one bundle
        /// URL instead of each file.
        /// </summary>
        internal static IHtmlString Render(string format, string[] paths) => new HtmlString(string.Join("\n",
            paths.SelectMany(p => BundleTable.Bundles.GetBundleFor(p)?.Files ?? new List<string> { p })
                 .Select(f => string.Format(format, HttpUtility.HtmlAttributeEncode(VirtualPathUtility.ToAbsolute(f))))));
    }
}
