using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using DORBETRA.Elrerio.Helper.Classes.Security;
using DORBETRA.Elrerio.Helper.Models;
using DORBETRA.Elrerio.Utility;
using System.Data.Odbc;
using System.Web.Optimization;
using Ionic.Zip;
using DORBETRA.Elrerio.HaspAPI;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using System.Security.Principal;
using System.Web.WebPages.Html;

namespace DORBETRA.Elrerio.Helper
{
    /// <summary>
    /// Clase que Pertmite crear componetes genericos para las paginas basados en razor de PYXOOM.
    /// </summary>
    public static class BasicHelper
    {
        /// <summary>
        /// Crea el contenido html para el mensaje de loading en las paginas de Pyxoom.Hmtml
        /// </summary>
        /// <returns>contenido html para el mensaje de loading en las paginas </returns>
        public static IHtmlString Loading()
        {
            // Nine sk-cube divs are emitted. The cube-grid spinner style is laid out for that many
            // cells, so changing the count changes the animation's shape.
            return new HtmlString(
                "<center>" +
                    "<div class=\"spiner\">" +
                        "<div class=\"sk-spinner sk-spinner-cube-grid\">" +
                            "<div class=\"sk-cube\"></div>" +
                            "<div class=\"sk-cube\"></div>" +
                            "<div class=\"sk-cube\"></div>" +
                            "<div class=\"sk-cube\"></div>" +
                            "<div class=\"sk-cube\"></div>" +
                            "<div class=\"sk-cube\"></div>" +
                            "<div class=\"sk-cube\"></div>" +
                            "<div class=\"sk-cube\"></div>" +
                            "<div class=\"sk-cube\"></div>" +
                        "</div>" +
                    "</div>" +
                    "<label>" + Language.LngPyxoomHelper.Loading + "</label>" +
                "</center>");
        }
        /// <summary>
        /// Crea el contenido html para el mensaje de loading de los reportes.
        /// </summary>
        /// <returns>contenido html para el mensaje de loading de los reportes</returns>
        public static IHtmlString LoadingReport()
        {
            return new HtmlString(
                "<center>" +
                    "<div class=\"spiner\">" +
                        "<div class=\"sk-spinner sk-spinner-cube-grid\">" +
                            "<div class=\"sk-cube\"></div>" +
                            "<div class=\"sk-cube\"></div>" +
                            "<div class=\"sk-cube\"></div>" +
                            "<div class=\"sk-cube\"></div>" +
                            "<div class=\"sk-cube\"></div>" +
                            "<div class=\"sk-cube\"></div>" +
                            "<div class=\"sk-cube\"></div>" +
                            "<div class=\"sk-cube\"></div>" +
                            "<div class=\"sk-cube\"></div>" +
                        "</div>" +
                    "</div>" +
                    "<label>" + Language.LngPyxoomHelper.LoadingReport + "</label>" +
                "</center>");
        }

        /// <summary>
        /// Componente Combo con los lenguajes actuales Idiomas.
        /// </summary>
        /// <returns>html con componente Combo mostrando los lenguajes</returns>
        public static IHtmlString Languages()
        {
            // Falls back to language 1 when the current identity is not a PyxoomHelperIdentity.
            // Requires HttpContext.Current, so it cannot run outside a web request.
            PyxoomHelperIdentity usr;
            HttpContext ctx = HttpContext.Current;
            int languageId = 1;
            IIdentity userIdentity = ctx.User.Identity;
            // An exact type match is used, so a class derived from PyxoomHelperIdentity also falls
            // back to the defaults.
            if (userIdentity.GetType() == typeof(PyxoomHelperIdentity))
            {
                usr = (PyxoomHelperIdentity)userIdentity;
                languageId = usr.LanguageId;
            }
            Dictionary<int, string> lstLanguages = BaseModel.GetLanguagesBasic(languageId);
            // This value is overwritten on the next line. Only the icon-Lenguaje markup is
            // rendered.
            string sLanguages = "<ul class='cssMenuPyx'><li><a href='#' id='languageEN'><i class='fa fa-language fa-2x'></i></a><ul>";
            sLanguages = "<ul class='cssMenuPyx'><li><a href='#' id='languageEN'><i class='icon-Lenguaje fa-3x'></i></a><ul>";
            foreach (var lng in lstLanguages)
            {
                // Keys and values are concatenated without encoding into single-quoted attributes
                // and link text. The data-id and data-code attributes are what client script reads
                // to identify the chosen language.
                sLanguages += "<li class='languageItem' data-id='" + lng.Key + "' data-code='" + lng.Value + "' ><a>" + lng.Value + "</a></li>";
            }
            sLanguages += "</ul></li></ul>";

            return new HtmlString(sLanguages);
        }

        /// <summary>
        /// Componente Combo para seleccionar las diferentes direcciones del menu de Pyxoom.Html.
        /// </summary>
        /// <returns>html con componente Combo mostrando los itrms del menu</returns>
        public static IHtmlString PyxoomRoutes()
        {
            // Anonymous or non-Pyxoom identities query routes with user 0 and language 1.
            PyxoomHelperIdentity usr;
            HttpContext ctx = HttpContext.Current;
            int usrId = 0;
            IIdentity userIdentity = ctx.User.Identity;
            int languageId = 1;


            if (userIdentity.GetType() == typeof(PyxoomHelperIdentity))
            {
                usr = (PyxoomHelperIdentity)userIdentity;
                usrId = usr.UserId;
                languageId = usr.LanguageId;
            }
            List<UrlMenu> lstUrls = BaseModel.GetUrls(usrId, languageId);
            string sRoutes = @"<ul class='cssMenuPyx'><li><a href='#' id='classicPyx'>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" + Language.LngPyxoomHelper.Classic + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</a><ul>";
            foreach (var url in lstUrls)
            {
                // URL, description and title are written unencoded into single-quoted attributes
                // and text. The data-url attribute carries the route for client script.
                sRoutes += "<li class='pyxoomUrlItem' data-url='" + url.url + "' title='" + url.description + "' ><a>" + url.title + "</a></li>";
            }
            sRoutes += "</ul></li></ul>";

            return new HtmlString(sRoutes);
        }
    }
}
