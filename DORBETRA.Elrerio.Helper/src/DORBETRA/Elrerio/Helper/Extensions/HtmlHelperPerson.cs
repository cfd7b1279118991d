/*
 * Builds HTML fragments as strings for MVC views and adds an action filter for expired sessions.
 * Tile and TileTest emit the same layout: a grid column holding a tile box that works as a
 * Bootstrap dropdown toggle, followed by an action menu. TileTest works out the tile's body text
 * and CSS class from a PersonProcessTest, while Tile takes them ready-made. SpanYield turns a
 * color name into a badge class and adds a dropdown only when the yield is nonzero. SessionExpire
 * runs before each action it decorates; when the session user is gone it records the session end,
 * signs the user out and redirects to Home/Login with the requested URL as returnUrl.
 */
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using System;
using System.Web;
using System.Web.Mvc;
using System.Security.Principal;
using DORBETRA.Elrerio.Helper.Classes;
using DORBETRA.Elrerio.Helper.Classes.Security;
using System.Web.Security;
using DORBETRA.Elrerio.Helper.Models;

namespace DORBETRA.Elrerio.Helper.Extensions
{
    public static class HtmlHelperPerson
    {
        /// <summary>
        /// Caller-supplied text (title, status, body, description) is HTML-encoded before it is
        /// placed in the markup. The action menu is always emitted, including "Eliminar prueba".
        /// </summary>
        public static IHtmlString Tile(string tileTitle, string statusTile, string tileBody, string tileDescription, bool isAdditional)
        {
            string dropdownAttribute = string.Empty;

            // The status "newtest" gets neither the dropdown attributes nor the dropdown-toggle
            // class, so that tile does not open the menu even though the menu markup is still
            // written.
            if (statusTile == "newtest")
                dropdownAttribute = "  ";
            else
                dropdownAttribute = " data-toggle='dropdown' aria-haspopup='true' aria-expanded='true' title='Acciones' ";

            return new HtmlString( "\r\n" +
                            "                            <div class='col-lg-3 col-md-3 col-sm-3 col-xs-3'  >" +
                                    "<div class='tile-box " + HttpUtility.HtmlEncode(statusTile) + (statusTile == "newtest" ? "  " : " dropdown-toggle ") + "  ' " + dropdownAttribute + "  >"+
                                        "<div class='tile-box-header'><span>" + HttpUtility.HtmlEncode(tileTitle) + "</span></div>" +
                                            "<div class='tile-box-body'><span>" + HttpUtility.HtmlEncode(tileBody) + "</span></div>" +
                                                "<div class='tile-box-footer'>" +
                                                    "    <div class='row'>" +
                                                        "        <div class='description col-lg-9 col-md-9 col-sm-9 col-xs-9'><span>" + HttpUtility.HtmlEncode(tileDescription) + "</span></div>" +
                                                        "        <div class='icon  col-lg-3 col-md-3 col-sm-3 col-xs-3'><span> " + (isAdditional ? "*" : "&nbsp; ") + "</span></div>" +
                                "    </div>" +
                                "</div>" +
                            "</div>" +
                            "</div>"+
                            "<ul id='ulActions' class='dropdown-menu pull-right'>"+
                            "<li class='dropdown-header'></li>"+
                            "<li><a href='#'><i class=' '></i><span> Ir a Captura</span></a></li>"+
                            "<li><a href='#'><i class=' '></i><span> Reporte de puntaje natural</span></a></li>"+
                            "<li class='dropdown-submenu'>"+
                                    "<a href='#'><i class=' '></i><span> Reporte Individual</span></a>"+
                                        "<ul class='dropdown-menu'>"+
                                            "<li><a href='#'><i class=' '></i><span> Word</span></a></li>" +
                                            "<li><a href='#'><i class=' '></i><span> PDF</span></a></li>"+
                                        "</ul>"+
                                    "</li>" +
                            "<li><a href='#'><i class=' '></i><span> Formato de protocolo</span></a></li>"+
                            "<li><a href='#'><i class=' '></i><span> Formato de cuestionario</span></a></li>"+
                            "<li><a href='#'><i class=' '></i><span> Eliminar prueba</span></a></li>"+
                       "</ul>"+
                            "</div>");
        }

        /// <summary>
        /// Works as an HtmlHelper extension, so views call it as Html.TileTest(test). The eid
        /// attribute carries the encoded PersonExamId, which lets client script tell which assigned
        /// test a tile belongs to.
        /// </summary>
        public static IHtmlString TileTest(this HtmlHelper html, PersonProcessTest personProcessTest)
        {
            string dropdownAttribute = " data-toggle='dropdown' aria-haspopup='true' aria-expanded='true' title='Acciones' ";
            string cssClass = "normal";

            // A positive Yield takes precedence over every completion state. For example, Yield 72
            // shows "% 72" whatever the Completed or Attempts values are.
            var tileBody = personProcessTest.Yield > 0 ? "% " + personProcessTest.Yield.ToString() : string.Empty;
            var tileDescription = personProcessTest.IsInteractive ? "Interactiva" : "Manual";

            // With no yield, the body is chosen in this order: Completed gives "Completada";
            // otherwise zero Attempts gives "Pendiente" plus the "pending" CSS class; anything
            // else gives "Incompleta". For example, Yield 0, Completed false and Attempts 2 gives
            // "Incompleta" with the class "normal".
            if (tileBody.Length == 0)
            {
                if (personProcessTest.Completed)
                {
                    tileBody = "Completada";
                }
                else if (personProcessTest.Attempts == 0)
                {
                    tileBody = "Pendiente";
                    cssClass = "pending";
                }
                else
                {
                    tileBody = "Incompleta";
                }
            }

            // tileDescription is not encoded because it can only be one of two literals chosen
            // above. CodeName and the computed body are encoded.
            return new HtmlString("\r\n" +
                            "                            <div class='assignedTest col-lg-3 col-md-3 col-sm-3 col-xs-3' eid='"+ HttpUtility.HtmlEncode(personProcessTest.PersonExamId) +"'>" +
                                    "<div class='tile-box " + cssClass + " dropdown-toggle   ' " + dropdownAttribute + "  >" +
                                        "<div class='tile-box-header'><span>" + HttpUtility.HtmlEncode(personProcessTest.CodeName) + "</span></div>" +
                                            "<div class='tile-box-body'><span>" + HttpUtility.HtmlEncode(tileBody) + "</span></div>" +
                                                "<div class='tile-box-footer'>" +
                                                    "    <div class='row'>" +
                                                        "        <div class='description col-lg-9 col-md-9 col-sm-9 col-xs-9'><span>" + tileDescription + "</span></div>" +
                                                        "        <div class='icon  col-lg-3 col-md-3 col-sm-3 col-xs-3'><span> " + (personProcessTest.IsAdditional ? "*" : "&nbsp; ") + "</span></div>" +
                                "    </div>" +
                                "</div>" +
                            "</div>" +
                            "</div>" +
                            "<ul id='ulActions' class='dropdown-menu pull-right'>" +
                            "<li class='dropdown-header'></li>" +
                            "<li><a href='#'><i class=' '></i><span> Ir a Captura</span></a></li>" +
                            "<li><a href='#'><i class=' '></i><span> Reporte de puntaje natural</span></a></li>" +
                            "<li class='dropdown-submenu'>" +
                                    "<a href='#'><i class=' '></i><span> Reporte Individual</span></a>" +
                                        "<ul class='dropdown-menu'>" +
                                            "<li><a href='#'><i class=' '></i><span> Word</span></a></li>" +
                                            "<li><a href='#'><i class=' '></i><span> PDF</span></a></li>" +
                                        "</ul>" +
                                    "</li>" +
                            "<li><a href='#'><i class=' '></i><span> Formato de protocolo</span></a></li>" +
                            "<li><a href='#'><i class=' '></i><span> Formato de cuestionario</span></a></li>" +
                            (personProcessTest.IsAdditional ? "<li class='assignedTestDrop'><a href='#'><i class=' '></i><span> Eliminar prueba</span></a></li>" : string.Empty) +
                       "</ul>" +
                            "</div>");
        }

        /// <summary>
        /// yield is formatted with "###.##", so 85.5 gives "85.5%", 100.456 gives "100.46%" and
        /// 0.25 gives ".25%", because the custom format drops the leading zero. A yield of exactly
        /// 0 shows "N.D".
        /// </summary>
        public static IHtmlString SpanYield(string type, decimal yield, string color, int personProcessId)
        {
            string spantext = yield == 0 ? "N.D" : yield.ToString("###.##") + "%";
            string classSpan = string.Empty;
            // The encoded type is reused inside the element ids (divPreview…, spn…, ulPreview…)
            // and the trpt attribute, so two calls with the same type in one page produce
            // duplicate ids.
            string typeText = HttpUtility.HtmlEncode(type);

            string spn = color;
            string str2 = string.Empty;
            // Upper-casing makes the color match case-insensitive, so "verde" and "Verde" both map
            // to badge-green. A null color becomes an empty string and, like any unlisted color,
            // falls to badge-white.
            spn = spn == null ? "" : spn.ToUpper();
            switch (spn)
            {
                case "VERDE":
                    classSpan = "badge-green";
                    break;

                case "AZUL":
                    classSpan = "badge-blue";
                    break;

                case "AMARILLO":
                    classSpan = "badge-yellow";
                    break;

                case "NARANJA":
                    classSpan = "badge-orange";
                    break;

                case "ROJO":
                    classSpan = "badge-red";
                    break;

                default:
                    classSpan = "badge-white";
                    break;
            }

            // A zero yield gets a plain badge with no data-toggle and no menu, so there is nothing
            // to open. A nonzero yield gets a dropdown wrapper whose ul starts out empty.
            if (yield == 0)
            {
                str2 = str2 +
                       "<div class='row'><strong>" + typeText + "</strong></div>" +
                       "<div id='divPreview" + typeText + "' style='display:inline'>" +
                           "<span id='spn" + typeText + "' class='" + classSpan + "' " +
                           "trpt='" + typeText + "' ppid='" + personProcessId + "'>" + spantext +"</span>" +
                        "</div>";
            }
            else
            {
                str2 = str2 +
                       "<div class='row'><strong>" + typeText + "</strong></div>" +
                       "<div id='divPreview" + typeText + "' class='dropdown' style='display:inline' title='Reportes'>" +
                           "<span id='spn" + typeText + "' class='" + classSpan + "' " +
                           "data-toggle='dropdown' trpt='" + typeText + "' ppid='" + personProcessId + "'>" + spantext + "</span>" +
                           "<ul id='ulPreview" + typeText + "' class='dropdown-menu dropdown-menu-left'>" +
                           "</ul>"+
                        "</div>";
            }
            return new HtmlString(str2);
        }
    }

    public class SessionExpire : ActionFilterAttribute
    {
        /// <summary>
        /// Acts only when the "SessionUser" session entry is null. Requests that still have it pass
        /// straight through without calling the base implementation.
        /// </summary>
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            if (HttpContext.Current.Session["SessionUser"] == null)
            {
                try
                {
                    var context = HttpContext.Current;
                    int userId = 0;
                    var principal = context.User.Identity;
                    // The type check is exact, so a subclass of PyxoomHelperIdentity, or any other
                    // identity, leaves userId at 0. UserSesionEnd is still called in that case,
                    // with 0.
                    if (principal.GetType() == typeof(PyxoomHelperIdentity))
                    {
                        userId = ((PyxoomHelperIdentity)principal).UserId;
                    }

                    new SecurityModel().UserSesionEnd(userId);

                }
                finally
                {
                    FormsAuthentication.SignOut();

                }

                // Setting Result short-circuits the action, so the request goes to Home/Login
                // instead. The raw requested URL is passed as returnUrl for use after logging in
                // again.
                filterContext.Result = new RedirectToRouteResult(
                            new System.Web.Routing.RouteValueDictionary
                        {
                                    { "action", "Login" }, 
                                    { "controller", "Home" },
                                    { "returnUrl", filterContext.HttpContext.Request.RawUrl }
                                });
                base.OnActionExecuting(filterContext);
            }
        }
    }

}
