/*
 * Builds the markup for Raven-style test pages: a question box, a one-character answer input and
 * clickable answer options. The input and the options send user actions to the client script
 * object mngrTest, and every helper returns an MvcHtmlString so the markup is not encoded again.
 */
using DORBETRA.Elrerio.GestionInteractive.Classes.Enums;
using DORBETRA.Elrerio.GestionInteractive.Classes.ViewModel;
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace DORBETRA.Elrerio.GestionInteractive
{
    /// <summary>
    /// Fonctions et propriétés d'extension des méthodes génériques HTML du Raven
    /// </summary>
    public static class RavenHelperExtensions
    {
        /// <summary>
        /// Retourne le composant html à utiliser pour afficher une question Raven
        /// </summary>
        public static IHtmlString HtmlQuestionRav(this HtmlHelper helper, TestQuestionItem question)
        {
            var div = new TagBuilder("div");
            // Each question gets its own class made from its id, e.g. id 12 gives "quest-rav r12".
            div.AddCssClass("quest-rav r" + question.QuestionId);

            var render = div.ToString(TagRenderMode.Normal);
            return MvcHtmlString.Create(render);
        }

        /// <summary>
        /// Retourne le composant html à utiliser pour une réponses Raven
        /// </summary>
        public static IHtmlString HtmlAnswerRav(this HtmlHelper helper, TestQuestionItem question, object htmlAttributes)
        {
            var responseLen = question.QuestionId.ToString();
            var txt = new TagBuilder("input");
            txt.AddCssClass("responseChar");
            txt.MergeAttribute("autofocus", null);
            txt.MergeAttribute("id", "txtAnswerResponse");
            txt.MergeAttribute("type", "text");
            txt.MergeAttribute("value", string.Empty);
            // The answer is limited to a single character, and each key press is first handled by
            // mngrTest.onKeyChar.
            txt.MergeAttribute("maxlength", "1");
            txt.MergeAttribute("onKeyPress", "return mngrTest.onKeyChar(event);");
            if (htmlAttributes != null)
            {
                // Caller attributes replace existing ones, so they can override defaults such as
                // id or maxlength.
                txt.MergeAttributes(new RouteValueDictionary(htmlAttributes), true);
            }

            var render = txt.ToString(TagRenderMode.SelfClosing);
            return MvcHtmlString.Create(render);
        }

        /// <summary>
        /// Retourne le composant html à utiliser pour une réponse Raven
        /// </summary>
        public static IHtmlString HtmlAnswerRavOption(this HtmlHelper helper, TestAnswerItem answer)
        {
            var div = new TagBuilder("div");
            // The label shows the answer's position number.
            var label = UtilityHtmlExtensions.CreateLabel(string.Format("{0}", answer.Position), null);
            div.InnerHtml += label;

            var divAnswer = new TagBuilder("div");
            // The class uses the part of Name before its first dot, e.g. "a3.png" gives "anwer-rav
            // a3"; a name without a dot is used whole.
            divAnswer.AddCssClass("anwer-rav " + answer.Name.Split('.')[0]);
            if (answer.Push)
            {
                // Only answers with Push set react to clicks, passing their position to
                // mngrTest.setAnswerValue.
                divAnswer.MergeAttribute("onClick", "mngrTest.setAnswerValue(event," + answer.Position + ");");
            }
            div.InnerHtml += divAnswer.ToString(TagRenderMode.Normal);

            var render = div.ToString(TagRenderMode.Normal);
            return MvcHtmlString.Create(render);
        }
    }
}
