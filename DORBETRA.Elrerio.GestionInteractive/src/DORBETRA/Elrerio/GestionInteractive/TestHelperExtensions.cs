/*
 * Renders the HTML for an online test as Razor HtmlHelper extensions: exam list entries, question
 * and answer labels, the time limit and progress bar, and the text boxes where answers are typed.
 * Each public helper builds a TagBuilder tree and returns it as an MvcHtmlString, so the view
 * writes it without encoding it again. The input helpers share one path. First comes a wrapper div
 * with an optional "special" class and position label. Then GenerateHtmlAnswersInputs, or its Won
 * twin, either emits one text input per item or hands special questions to the sudoku or
 * number-series builders. Every input carries qId and p attributes, and sometimes s. Its change,
 * focus and key-press handlers call mngrTest script functions.
 */
using DORBETRA.Elrerio.GestionInteractive.Classes;
using DORBETRA.Elrerio.GestionInteractive.Classes.ViewModel;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.Utility.Enums;
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace DORBETRA.Elrerio.GestionInteractive
{
    public static class TestHelperExtensions
    {
        public static IHtmlString HtmlTestItem(this HtmlHelper helper, ExamItem item)
        {
            TagBuilder tag = new TagBuilder("div");
            tag.AddCssClass("testItem");
            // Clicking the entry calls showInstruction with the exam id, which is concatenated
            // into the script without quotes.
            tag.MergeAttribute("onClick", "return showInstruction(" + item.ExamId + ");");

            string labelAbbr = UtilityHtmlExtensions.CreateLabel(item.Abbreviatura, "testItemCode");
            string labelName = UtilityHtmlExtensions.CreateLabel(item.Name, "testItemName");
            string labelTime = UtilityHtmlExtensions.CreateLabel(item.Time, "testItemTime");
            // The status text comes from GetStatusTest. CreateLabel encodes all four labels before
            // they are joined as the div's inner HTML.
            string labelStatus = UtilityHtmlExtensions.CreateLabel(GetStatusTest(item), "testItemStatus");

            tag.InnerHtml = labelAbbr + labelName + labelTime + labelStatus;
            return MvcHtmlString.Create(tag.ToString(TagRenderMode.Normal));
        }

        /// <summary>
        /// Renders the question text as an encoded label, followed by an empty img with class
        /// imgQuestion and an i element with classes iQuestion and fa.
        /// </summary>
        public static IHtmlString HtmlQuestion(this HtmlHelper helper, TestQuestionItem question)
        {
            TagBuilder tag = new TagBuilder("div");
            tag.AddCssClass("divQuestion");
            // CreateLabel encodes the text, so &nbsp; is replaced first; otherwise it would show
            // literally.
            tag.InnerHtml = UtilityHtmlExtensions.CreateLabel(question.Name.Replace("&nbsp;", " "), "labelQuestion");
            TagBuilder tagImg = new TagBuilder("img");
            tagImg.AddCssClass("imgQuestion");
            tag.InnerHtml += tagImg.ToString(TagRenderMode.SelfClosing);
            TagBuilder tagIcon = new TagBuilder("i");
            tagIcon.AddCssClass("iQuestion fa");
            tag.InnerHtml += tagIcon.ToString(TagRenderMode.Normal);
            return MvcHtmlString.Create(tag.ToString(TagRenderMode.Normal));
        }

        /// <summary>
        /// Has the same shape as HtmlQuestion, but the text sits inside a div.labelQuestion &gt; p
        /// pair instead of a label, and the image gets class imgQuestionWon.
        /// </summary>
        public static IHtmlString HtmlQuestionWon(this HtmlHelper helper, TestQuestionItem question)
        {
            TagBuilder tag = new TagBuilder("div");
            tag.AddCssClass("divQuestion");
            TagBuilder labelq = new TagBuilder("div"); labelq.AddCssClass("labelQuestion");
            TagBuilder pq = new TagBuilder("p");
            // Unlike HtmlQuestion, the name goes in as markup, not encoded text. Only the &nbsp;
            // entity is turned into a plain space.
            pq.InnerHtml = question.Name.Replace("&nbsp;", " ");
            labelq.InnerHtml = pq.ToString(TagRenderMode.Normal);
            tag.InnerHtml = labelq.ToString(TagRenderMode.Normal);
            TagBuilder tagImg = new TagBuilder("img");
            tagImg.AddCssClass("imgQuestionWon");
            tag.InnerHtml += tagImg.ToString(TagRenderMode.SelfClosing);
            TagBuilder tagIcon = new TagBuilder("i");
            tagIcon.AddCssClass("iQuestion fa");
            tag.InnerHtml += tagIcon.ToString(TagRenderMode.Normal);
            return MvcHtmlString.Create(tag.ToString(TagRenderMode.Normal));
        }

        /// <summary>
        /// Renders one answer option as an encoded div. Its qId and pos attributes tie it to its
        /// question and its place in the list.
        /// </summary>
        public static IHtmlString HtmlAnswer(this HtmlHelper helper, TestAnswerItem answer, string prefix = null)
        {
            TagBuilder tag = new TagBuilder("div");
            tag.AddCssClass("labelAnswer");
            // Only answers with Push set are clickable. Char is placed inside single quotes in the
            // script call.
            if (answer.Push)
            {
                tag.MergeAttribute("onClick", string.Format("mngrTest.setAnswerValue(event, '{0}');", answer.Char));
            }
            tag.MergeAttribute("qId", answer.QuestionId.ToString());
            tag.MergeAttribute("pos", answer.Position.ToString());
            // SetInnerText encodes prefix plus name. A null prefix adds nothing, so prefix "a) "
            // with name "Paris" shows "a) Paris".
            tag.SetInnerText((prefix == null? string.Empty: prefix) + answer.Name);
            return MvcHtmlString.Create(tag.ToString(TagRenderMode.Normal));
        }

        public static IHtmlString HtmlAnswerForBooleanAnswers(this HtmlHelper helper, TestAnswerItem answer, string prefix = null)
        {
            var answerName = answer.Name;
            // The codes V, C and F are matched exactly and case-sensitively and replaced with
            // localized texts. Any other name, such as "v", is shown unchanged.
            if (answer.Name == "V")
            {
                answerName = LngElrerioInt.NameTrue;
            }
            else if (answer.Name == "C")
            {
                answerName = LngElrerioInt.NameTrue2;
            }
            else if (answer.Name == "F")
            {
                answerName = LngElrerioInt.NameFalse;
            }
            else
            {
                answerName = answer.Name;
            }

            // From here on the markup is the same as HtmlAnswer, except that it uses the
            // translated name.
            TagBuilder tag = new TagBuilder("div");
            tag.AddCssClass("labelAnswer");
            if (answer.Push)
            {
                tag.MergeAttribute("onClick", string.Format("mngrTest.setAnswerValue(event, '{0}');", answer.Char));
            }
            tag.MergeAttribute("qId", answer.QuestionId.ToString());
            tag.MergeAttribute("pos", answer.Position.ToString());
            tag.SetInnerText((prefix == null ? string.Empty : prefix) + answerName);
            return MvcHtmlString.Create(tag.ToString(TagRenderMode.Normal));
        }

        public static IHtmlString HtmlLabelLimitTime(this HtmlHelper helper, double minutes)
        {
            TagBuilder tag = new TagBuilder("label");
            tag.AddCssClass("labelTimeOut");
            // The time text is encoded here. HtmlProgressBar writes the same text as raw inner
            // HTML.
            tag.SetInnerText(UtilityHtmlExtensions.GetLimitTimeString(minutes));
            return MvcHtmlString.Create(tag.ToString(TagRenderMode.Normal));
        }

        public static IHtmlString HtmlProgressBar(this HtmlHelper helper, double minutes)
        {
            TagBuilder tag = new TagBuilder("div");
            tag.AddCssClass("progressbarContainer pull-right");
            TagBuilder tagTime = new TagBuilder("div");
            tagTime.AddCssClass("progressbarLabel pull-left");
            // InnerHtml is assigned without encoding, unlike SetInnerText.
            tagTime.InnerHtml = UtilityHtmlExtensions.GetLimitTimeString(minutes);
            TagBuilder tagReady = new TagBuilder("div");
            tagReady.AddCssClass("progressbarLabel pull-right");
            tagReady.InnerHtml = LngElrerioInt.Ready;
            TagBuilder tagBar = new TagBuilder("div");
            tagBar.AddCssClass("progressbar");
            // Child order is the time label, the localized "ready" label, then an empty
            // div.progressbar.
            tag.InnerHtml = tagTime.ToString(TagRenderMode.Normal) + tagReady.ToString(TagRenderMode.Normal) + tagBar.ToString(TagRenderMode.Normal);
            return MvcHtmlString.Create(tag.ToString(TagRenderMode.Normal));
        }

        /// <summary>
        /// Builds one row of answer inputs for a question. The caller's htmlAttributes are copied
        /// onto every input, and their "special" entry also becomes a class on the row.
        /// </summary>
        public static IHtmlString HtmlAnswerInputs(this HtmlHelper helper, TestQuestionItem question, object htmlAttributes, string[] labels = null)
        {
            TagBuilder tag = new TagBuilder("div");
            tag.AddCssClass("inputsLine");
            if (htmlAttributes != null)
            {
                RouteValueDictionary htmlAttrs = new RouteValueDictionary(htmlAttributes);
                object value = string.Empty;
                // The value is cast to string, so a "special" value of another type throws
                // InvalidCastException.
                if (htmlAttrs.ContainsKey("special") && htmlAttrs.TryGetValue("special", out value))
                {
                    tag.AddCssClass((string)value);
                }
            }
            // With no labels, the row starts with the question number, for example "7.". Passing
            // any labels array, even a single entry, drops this number.
            if (labels == null)
            {
                TagBuilder tagLabel = new TagBuilder("label");
                tagLabel.SetInnerText(string.Format("{0}.", question.Position));
                tag.InnerHtml = tagLabel.ToString(TagRenderMode.Normal);
            }
            // The inputs are appended after the optional number label.
            tag.InnerHtml += GenerateHtmlAnswersInputs(question, htmlAttributes, labels);

            return MvcHtmlString.Create(tag.ToString(TagRenderMode.Normal));
        }

        /// <summary>
        /// Same wrapper as HtmlAnswerInputs, but the inputs come from GenerateHtmlAnswersInputsWon.
        /// </summary>
        public static IHtmlString HtmlAnswerInputsWon(this HtmlHelper helper, TestQuestionItem question, object htmlAttributes, string[] labels = null)
        {
            TagBuilder tag = new TagBuilder("div");
            tag.AddCssClass("inputsLine");
            if (htmlAttributes != null)
            {
                RouteValueDictionary htmlAttrs = new RouteValueDictionary(htmlAttributes);
                object value = string.Empty;
                if (htmlAttrs.ContainsKey("special") && htmlAttrs.TryGetValue("special", out value))
                {
                    tag.AddCssClass((string)value);
                }
            }
            if (labels == null)
            {
                TagBuilder tagLabel = new TagBuilder("label");
                tagLabel.SetInnerText(string.Format("{0}.", question.Position));
                tag.InnerHtml = tagLabel.ToString(TagRenderMode.Normal);
            }
            tag.InnerHtml += GenerateHtmlAnswersInputsWon(question, htmlAttributes, labels);

            return MvcHtmlString.Create(tag.ToString(TagRenderMode.Normal));
        }

        /// <summary>
        /// Overload that also tags the row with its answer index. For one test code it hides rows
        /// from index 60 on.
        /// </summary>
        public static IHtmlString HtmlAnswerInputs(this HtmlHelper helper, TestQuestionItem question, object htmlAttributes, int indiceAnswere, string testAbbr, string[] labels = null)
        {
            TagBuilder tag = new TagBuilder("div");
            // Only when testAbbr equals the EXE12 enum name and indiceAnswere is 60 or more does
            // the row get the hideme class. Index 59 stays visible.
            if (testAbbr == TestEnum.EXE12.ToString())
            {
                if (indiceAnswere >= 60)
                {
                    tag.AddCssClass("hideme");
                }
            }
            tag.AddCssClass("inputsLine");
            // Each row gets a class named after its index, for example indexAnsw3.
            tag.AddCssClass("indexAnsw" + indiceAnswere);
            if (htmlAttributes != null)
            {
                RouteValueDictionary htmlAttrs = new RouteValueDictionary(htmlAttributes);
                object value = string.Empty;
                if (htmlAttrs.ContainsKey("special") && htmlAttrs.TryGetValue("special", out value))
                {
                    tag.AddCssClass((string)value);
                }
            }
            if (labels == null)
            {
                TagBuilder tagLabel = new TagBuilder("label");
                tagLabel.SetInnerText(string.Format("{0}.", question.Position));
                tag.InnerHtml = tagLabel.ToString(TagRenderMode.Normal);
            }
            tag.InnerHtml += GenerateHtmlAnswersInputs(question, htmlAttributes, labels);
            
            return MvcHtmlString.Create(tag.ToString(TagRenderMode.Normal));
        }

        /// <summary>
        /// Emits question.Items text inputs with positions 0, 1, 2 and so on. Special questions
        /// bypass this loop completely.
        /// </summary>
        private static string GenerateHtmlAnswersInputs(TestQuestionItem question, object htmlAttributes, string[] labels = null)
        {
            if (question.Special)
            {
                return GenerateHtmlAnswersSpecial(question, htmlAttributes);
            }
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < question.Items; i++)
            {
                // Per-input labels are used only when more than one is given. In that case labels
                // must have at least Items entries, or labels[i] throws.
                if (labels != null && labels.Length > 1)
                {
                    sb.Append(UtilityHtmlExtensions.CreateLabel(labels[i], null));
                }
                // Position i is zero-based. No s attribute is written here.
                sb.Append(GenerateHtmlAnswersInput(question, htmlAttributes, i).ToString(TagRenderMode.SelfClosing));
            }
            return sb.ToString();
        }

        private static string GenerateHtmlAnswersInputsWon(TestQuestionItem question, object htmlAttributes, string[] labels = null)
        {
            if (question.Special)
            {
                return GenerateHtmlAnswersSpecial(question, htmlAttributes);
            }
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < question.Items; i++)
            {
                if (labels != null && labels.Length > 1)
                {
                    sb.Append(UtilityHtmlExtensions.CreateLabel(labels[i], null));
                }
                sb.Append(GenerateHtmlAnswersInputWon(question, htmlAttributes, i).ToString(TagRenderMode.SelfClosing));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds one text input. Attributes come from the question and position, and the caller's
        /// htmlAttributes are applied last.
        /// </summary>
        private static TagBuilder GenerateHtmlAnswersInput(TestQuestionItem question, object htmlAttributes, int position, int? countOther = null)
        {
            string qId = question.QuestionId.ToString();
            TagBuilder tag = new TagBuilder("input");
            tag.MergeAttribute("type", "text");
            tag.MergeAttribute("qId", qId);
            tag.MergeAttribute("p", position.ToString());
            // The s attribute appears only when countOther is passed. The sudoku builder passes
            // the 1-based cell number.
            if (countOther.HasValue)
            {
                tag.MergeAttribute("s", countOther.ToString());
            }
            tag.MergeAttribute("maxlength", question.CharsMax.ToString());
            tag.MergeAttribute("onChange", "mngrTest.saveLS(this);");
            tag.MergeAttribute("onFocus", "mngrTest.showQuestion(event);");
            // CharsId is passed to the key-press handler as an unquoted value.
            tag.MergeAttribute("onKeyPress", "return mngrTest.onKeyChar(event, " + question.CharsId + ");");
            if (question.Required)
            {
                tag.MergeAttribute("required", "required");
            }
            // The CSS class depends on CharsMax: 1 gives responseChar, 2 gives responseNum, and
            // anything above 2 gives responseText. Zero or less gets none of these.
            if (question.CharsMax == 1)
            {
                tag.AddCssClass("responseChar");
            }
            if (question.CharsMax == 2)
            {
                tag.AddCssClass("responseNum");
            }
            if (question.CharsMax > 2)
            {
                tag.AddCssClass("responseText");
            }
            SetAttributesByType(tag, question, position);
            // MergeAttribute does not replace existing values by default, so this only sets an
            // empty value. Nothing earlier sets value.
            tag.MergeAttribute("value", string.Empty);
            // replaceExisting is true here, so the caller's attributes override anything set
            // above, such as maxlength or type. A "special" entry is also copied onto the input as
            // an attribute.
            tag.MergeAttributes(new RouteValueDictionary(htmlAttributes), true);
            return tag;
        }

        private static TagBuilder GenerateHtmlAnswersInputWon(TestQuestionItem question, object htmlAttributes, int position, int? countOther = null)
        {
            string qId = question.QuestionId.ToString();
            TagBuilder tag = new TagBuilder("input");
            tag.MergeAttribute("type", "text");
            tag.MergeAttribute("qId", qId);
            tag.MergeAttribute("p", position.ToString());
            if (countOther.HasValue)
            {
                tag.MergeAttribute("s", countOther.ToString());
            }
            tag.MergeAttribute("maxlength", question.CharsMax.ToString());
            tag.MergeAttribute("onChange", "mngrTest.saveLS(this);");
            tag.MergeAttribute("onFocus", "mngrTest.showQuestion(event);");
            tag.MergeAttribute("onKeyPress", "return mngrTest.onKeyChar(event, " + question.CharsId + ");");
            // This is the question's own position, not the input's position within the question.
            int pos = question.Position;
            if (question.Required)
            {
                tag.MergeAttribute("required", "required");
            }
            // With one character, questions at positions 23 and 39 get responseNum and all others
            // get responseCharWon. With two characters, only position 14 gets responseCharWon and
            // the rest get responseNum.
            if (question.CharsMax == 1)
            {
                if ((!(pos == 23) && !(pos==39)))
                {
                    tag.AddCssClass("responseCharWon");
                }
                else
                {
                    tag.AddCssClass("responseNum");
                }
                
            }
            if (question.CharsMax == 2)
            {
                if (pos == 14)
                {
                    tag.AddCssClass("responseCharWon");
                }
                else
                {
                    tag.AddCssClass("responseNum");
                }
            }
            if (question.CharsMax > 2)
            {
                tag.AddCssClass("responseTextWon");
            }
            // From here on the steps match GenerateHtmlAnswersInput: placeholders, an empty value,
            // then the caller's attributes override the rest.
            SetAttributesByType(tag, question, position);
            tag.MergeAttribute("value", string.Empty);
            tag.MergeAttributes(new RouteValueDictionary(htmlAttributes), true);
            return tag;
        }

        /// <summary>
        /// Only a Sudoku with exactly 6 items or a SerieBarsit question produces markup. Every
        /// other special question yields an empty string, so its row shows no inputs.
        /// </summary>
        private static string GenerateHtmlAnswersSpecial(TestQuestionItem question, object htmlAttributes)
        {
            if (question.TypeQuestion == TypeQuestionEnum.Sudoku)
            {
                if (question.Items == 6)
                {
                    return GenerateHtmlAnswersSpecialSudokuNum(question, htmlAttributes);
                }
            }
            else if (question.TypeQuestion == TypeQuestionEnum.SerieBarsit)
            {
                return GenerateHtmlAnswersSpecialSerieBarsit(question, htmlAttributes);
            }
            return string.Empty;
        }

        /// <summary>
        /// Lays out a 3×3 grid of nine cells. Cells whose index appears as an Id in AnswersDefault
        /// show that default as a span, and the others get an input.
        /// </summary>
        private static string GenerateHtmlAnswersSpecialSudokuNum(TestQuestionItem question, object htmlAttributes)
        {
            // count holds how many cells have been emitted so far. ix counts the defaults placed
            // and is where the next scan starts. countOther counts the inputs.
            int count = 0, ix = 0, countOther = 0;
            string spanTemplate = "<span class=\"sudokuNum\">{0}</span>";
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < 9; i++)
            {
                // A br goes before cells 3 and 6, which gives three rows of three.
                if (i > 0 && i % 3 == 0)
                {
                    sb.Append("<br />");
                }
                // Searches the defaults from index ix for one whose Id equals the cell index.
                for (int j = ix; j < question.AnswersDefault.Length; j++)
                {
                    if (i == question.AnswersDefault[j].Id)
                    {
                        sb.AppendFormat(spanTemplate, question.AnswersDefault[j].Name);
                        ix++;
                        count++;
                        break;
                    }
                }
                // count still equals i only when no default matched this cell. Take defaults with
                // Ids 0 and 4: cell 0 is a span, then cells 1, 2 and 3 get inputs with p 0, 1, 2
                // and s 2, 3, 4, and cell 4 is a span.
                if (count == i)
                {
                    sb.Append(GenerateHtmlAnswersInput(question, htmlAttributes, countOther, i + 1).ToString(TagRenderMode.SelfClosing));
                    countOther++;
                }
                // Recomputes the number of emitted cells from the spans and inputs placed so far.
                count = ix + countOther;
                // Stops once nine cells have been emitted.
                if (count == 9)
                {
                    break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Shows a number series taken from the question text. The text is the part after the first
        /// '|', split on '|', with an input after each of the first Answers.Length items.
        /// </summary>
        private static string GenerateHtmlAnswersSpecialSerieBarsit(TestQuestionItem question, object htmlAttributes)
        {
            string q = question.Name.Replace("&nbsp;", " ");
            // If there is no '|', IndexOf returns -1, so the whole text becomes the series.
            string series = q.Substring(q.IndexOf('|') + 1);
            string[] items = series.Split('|');
            StringBuilder htmlItems = new StringBuilder();
            for (int i = 0; i < items.Length; i++)
            {
                htmlItems.AppendFormat("<span class=\"serieNum\">{0}</span>", items[i]);
                // For example, "Complete|2|4|8" with two answers yields the series 2, 4, 8, with
                // inputs after 2 and after 4 but not after 8.
                if (question.Answers.Length > i)
                {
                    htmlItems.Append(GenerateHtmlAnswersInput(question, htmlAttributes, i).ToString(TagRenderMode.SelfClosing));
                }
            }
            return htmlItems.ToString();
        }

        /// <summary>
        /// For CronometriaMental questions, inputs 0, 1 and 2 get the placeholders hh, mm and ss.
        /// Later positions and other question types get none.
        /// </summary>
        private static void SetAttributesByType(TagBuilder tag, TestQuestionItem question, int position)
        {
            if (question.TypeQuestion == TypeQuestionEnum.CronometriaMental)
            {
                if (position == 0)
                {
                    tag.MergeAttribute("placeholder", "hh");
                }
                else if (position == 1)
                {
                    tag.MergeAttribute("placeholder", "mm");
                }
                else if (position == 2)
                {
                    tag.MergeAttribute("placeholder", "ss");
                }
            }
        }

        /// <summary>
        /// A completed exam always shows as completed. Otherwise an active exam that has never been
        /// answered shows as inscribed.
        /// </summary>
        private static string GetStatusTest(ExamItem item)
        {
            if (item.Completed)
            {
                return LngElrerioInt.TestCompleted;
            }
            // An exam that is inactive, or active but already answered at least once, shows as
            // incomplete.
            if (item.Active && item.RespondedTimes == 0)
            {
                return LngElrerioInt.TestInscribed;
            }
            return LngElrerioInt.TestIncomplete;
        }
    }
}
