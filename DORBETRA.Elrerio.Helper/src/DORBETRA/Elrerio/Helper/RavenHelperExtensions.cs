using System;
using System.Web;
using System.Web.Mvc;
using System.Resources;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Classes.ViewModels;

namespace DORBETRA.Elrerio.Helper
{
    /// <summary>
    /// Componentes para el test basado en la prueba de Raven.
    /// </summary>
    public static class RavenHelperExtensions
    {
        /// <summary>
        /// Pregunta basado en Raven modo escritura
        /// </summary>
        public static IHtmlString HtmlQuestionRav(this HtmlHelper helper, TestQuestionItem question)
        {
            // Only the start tag is rendered. The view must write the matching closing div. The
            // "r" plus QuestionId class is what selects this question's styling.
            var builder = new TagBuilder("div");
            builder.AddCssClass("quest-rav r" + question.QuestionId);
            return MvcHtmlString.Create(builder.ToString(TagRenderMode.StartTag));
        }

        /// <summary>
        /// Respuesta basado en Raven
        /// </summary>
        public static IHtmlString HtmlAnswerRav(this HtmlHelper helper, TestQuestionItem question, object htmlAttributes)
        {
            var divTag = new TagBuilder("div");
            divTag.AddCssClass("inputsLine");
            var label = new TagBuilder("label");
            // The label is emitted as a complete element, and the input is appended after it.
            label.SetInnerText(string.Format("{0}.", question.Position));
            divTag.InnerHtml = label.ToString();
            var txt = new TagBuilder("input");
            txt.AddCssClass("responseChar");
            txt.MergeAttribute("id", "txtAnswerResponse");
            txt.MergeAttribute("type", "text");
            txt.MergeAttribute("value", question.answerAlpha);
            txt.MergeAttribute("maxlength", "1");
            // Every answer input gets the same id, txtAnswerResponse. Scripts needing a specific
            // question use the "p" attribute, which holds the question position.
            txt.MergeAttribute("p", question.Position.ToString());
            txt.MergeAttribute("onKeyPress", "return mngrTest.onKeyChar(event);");
            txt.MergeAttribute("onChange", "mngrTest.saveLS(this);");
            txt.MergeAttribute("onFocus", "mngrTest.showQuestion(" + question.Position + ");");
            if (htmlAttributes != null)
            {
                // The final true lets caller attributes replace the defaults above, including the
                // id and the event handlers.
                txt.MergeAttributes(new System.Web.Routing.RouteValueDictionary(htmlAttributes), true);
            }
            divTag.InnerHtml += txt;
            // The whole div is returned, including its InnerHtml.
            return MvcHtmlString.Create(divTag.ToString());
        }


        /// <summary>
        /// Respuesta basado en Raven modo Drag and Drop.
        /// </summary>
        public static IHtmlString HtmlAnswerRavOption(this HtmlHelper helper, TestAnswerItem answer)
        {
            var divTag = new TagBuilder("div");
            string label = UtilityHtmlExtensions.CreateLabel(string.Format("{0}", answer.Position), null);
            divTag.InnerHtml += label;
            var imgOption = new TagBuilder("div");
            // The image class is taken from the name up to the first dot. Example: "a3.png" gives
            // "anwer-rav a3". A null Name throws.
            imgOption.AddCssClass("anwer-rav " + answer.Name.Split('.')[0]);
            // The click handler is attached only when Push is set. Otherwise the option renders
            // without a click action.
            if (answer.Push)
            {
                imgOption.MergeAttribute("onClick", "mngrTest.setAnswerValue(event," + answer.Position + ");");
            }
            divTag.InnerHtml += imgOption.ToString();

            return MvcHtmlString.Create(divTag.ToString());
        }
    }
}
