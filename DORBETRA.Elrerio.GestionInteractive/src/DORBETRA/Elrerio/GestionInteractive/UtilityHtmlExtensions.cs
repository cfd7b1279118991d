/*
 * Shared helpers for the test renderers: one builds an encoded label element, the other turns a
 * number of minutes into localized time text.
 */
using System;
using System.Web.Mvc;

namespace DORBETRA.Elrerio.GestionInteractive
{
    internal class UtilityHtmlExtensions
    {
        internal static string CreateLabel(string content, string className)
        {
            TagBuilder tag = new TagBuilder("label");
            // A null className leaves out the class attribute, and null content gives an empty
            // label.
            if (className != null)
            {
                tag.AddCssClass(className);
            }
            if (content != null)
            {
                tag.SetInnerText(content);
            }
            return tag.ToString(TagRenderMode.Normal);
        }

        internal static string GetLimitTimeString(double minutes)
        {
            double num = minutes;
            string str = Language.LngElrerioInt.TestProgressTimeMinutes;
            // Below one minute, the time is shown in whole seconds rounded up. For example, 0.5
            // gives 30 seconds, and 0.01 gives Ceiling(0.6) = 1, which uses the singular word.
            // Zero minutes gives 0 with the plural.
            if (num < 1.0)
            {
                double num1 = Math.Ceiling(minutes * 60.0);
                num = num1;
                if (num1 == 1)
                {
                    str = Language.LngElrerioInt.TestProgressTimeSecond;
                }
                else
                {
                    str = Language.LngElrerioInt.TestProgressTimeSeconds;
                }
            }
            else if (num == 1.0)
            {
                str = Language.LngElrerioInt.TestProgressTimeMinute;
            }
            // Exactly 1.0 uses the singular minute word. Larger values keep their fractions, for
            // example 2.5.
            return string.Format(Language.LngElrerioInt.TestProgressTime, num, str);
        }
    }
}
