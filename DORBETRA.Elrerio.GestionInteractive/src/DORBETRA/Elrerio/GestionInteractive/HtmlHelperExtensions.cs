using DORBETRA.Elrerio.Language;
using System;
using System.Reflection;
using System.Web;
using System.Web.Mvc;


namespace DORBETRA.Elrerio.GestionInteractive
{
    /// <summary>
    /// Fonctions et propriétés d'extension des méthodes génériques HTML de MVC
    /// </summary>
    public static class HtmlHelperExtensions
    {
        /// <summary>
        /// Numéro de version de l'assembly
        /// </summary>
        public static IHtmlString AssemblyVersion(this HtmlHelper helper)
        {
            var version = Assembly.GetExecutingAssembly().GetName().Version;
            // Only Major, Minor and MajorRevision go to the format; MajorRevision is the upper 16
            // bits of Revision, so version 2.3.0.65538 renders with 2, 3 and 1.
            var render = string.Format(LngElrerioInt.AppVersion, version.Major, version.Minor, version.MajorRevision);

            return MvcHtmlString.Create(render);
        }

        /// <summary>
        /// Copyright de l'assembly
        /// </summary>
        public static IHtmlString AssemblyCopyright(this HtmlHelper helper)
        {
            var assemblyCopyrightAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
            var render = assemblyCopyrightAttributes.Length == 0 ? LngElrerioInt.AppTitle : string.Format(LngElrerioInt.AppCopyright, (assemblyCopyrightAttributes[0] as AssemblyCopyrightAttribute).Copyright, LngElrerioInt.AppTitle);

            return MvcHtmlString.Create(render);
        }
    }
}
