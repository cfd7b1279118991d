using System;
using System.Web;
using System.Web.Mvc;
using System.IO;
using System.Web.Mvc.Html;
using System.Reflection;
using System.Security.Cryptography;
using System.Drawing.Imaging;
using System.Drawing.Text;
using DORBETRA.Elrerio.Helper;

namespace DORBETRA.Elrerio.Helper
{
    /// <summary>
    /// Metodos de Extencion multiproposito para el motor RAZOR.
    /// </summary>
    public static class HtmlHelperExtensions
    {
        /// <summary>
        /// Obtiene la vresion de la aplicacion actual.
        /// </summary>
        /// <param name="helper">Instancia del motor RAZOR</param>
        /// <returns>cadena que trae la version actual de la aplicacion</returns>
        public static System.Web.IHtmlString AssemblyVersion(this HtmlHelper helper)
        {
            // MinorRevision is the low 16 bits of Revision. The AppVersion resource must take four
            // placeholders, {0} to {3}.
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            return MvcHtmlString.Create(string.Format(Language.LngPyxoomHelper.AppVersion,
                version.Major, version.Minor, version.Build, version.MinorRevision));
        }
        /// <summary>
        /// Obtiene el texto de derechos de autor de la aplicacion.
        /// </summary>
        /// <param name="helper">Instancia del motor Rapzor</param>
        /// <returns>Cadena con las leyendas de derecho de la aplicacion Pyxoom.Helper</returns>
        public static System.Web.IHtmlString AssemblyCopyright(this HtmlHelper helper)
        {
            object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
            return attributes.Length == 0 ? MvcHtmlString.Create(Language.LngPyxoomHelper.AppTitle) :
                    MvcHtmlString.Create(string.Format(Language.LngPyxoomHelper.AppCopyright, ((AssemblyCopyrightAttribute)attributes[0]).Copyright, Language.LngPyxoomHelper.AppTitle));
        }
    }
}
