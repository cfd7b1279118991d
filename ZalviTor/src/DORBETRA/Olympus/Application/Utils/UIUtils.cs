/*
 * Static helpers for web UI code: lenient number parsing with a caller-supplied fallback, and
 * filling list controls from dictionaries behind a leading placeholder item. They also check
 * whether a site map node lies on the current page's path, and do fixed string lookups between
 * short test codes, P-numbers and variable abbreviations. One more method computes a chart value
 * with a geometric formula. None of the methods keep state between calls.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Web;
using System.Web.UI.WebControls;


namespace DORBETRA.Olympus.Application.Utils
{
    public static class UIUtils
    {
        /// <summary>
        /// Returns defaultValue for null or empty input and for any text int.Parse rejects, because
        /// the catch swallows every exception. For example, "42" gives 42, while "4x" or
        /// "99999999999" (overflow) give defaultValue.
        /// </summary>
        public static int ParseInt(string stringValue, int defaultValue)
        {
            int parseValue = defaultValue;
            try
            {
                if (stringValue != null && stringValue.Length > 0)
                {
                    parseValue = int.Parse(stringValue);
                }
            }
            catch
            {
 
            }
            return parseValue;
        }

        /// <summary>
        /// Same rule as ParseInt but with long.Parse, so values beyond the int range, such as
        /// "99999999999", now parse.
        /// </summary>
        public static long ParseLong(string stringValue, long defaultValue)
        {
            long parseValue = defaultValue;
            try
            {
                if (stringValue != null && stringValue.Length > 0)
                {
                    parseValue = long.Parse(stringValue);
                }
            }
            catch
            {

            }
            return parseValue;
        }

        /// <summary>
        /// Same rule with double.Parse, which reads the text using the current thread culture, so
        /// the decimal separator accepted depends on that culture.
        /// </summary>
        public static double ParseDouble(string stringValue, double defaultValue)
        {
            double parseValue = defaultValue;
            try
            {
                if (stringValue != null && stringValue.Length > 0)
                {
                    parseValue = double.Parse(stringValue);
                }
            }
            catch
            {

            }
            return parseValue;
        }

        public static void SetDictionaryInList(ListControl listControl, Dictionary<string, string> dictionary)
        {
            listControl.Items.Clear();
           
            listControl.Items.Add(new ListItem("-- Todos --", "0"));

            foreach (KeyValuePair<string, string> kvp in dictionary)
            {
                listControl.Items.Add(new ListItem(kvp.Value, kvp.Key));
            }
            listControl.DataBind();
        }

        /// <summary>
        /// Same as the overload above, except that the placeholder text is built from option's
        /// string form, e.g. "-- X --" when option converts to X.
        /// </summary>
        public static void SetDictionaryInList(ListControl listControl, Dictionary<string, string> dictionary, SelectionOptions option)
        {
            listControl.Items.Clear();

            listControl.Items.Add(new ListItem("-- " + option + " --", "0"));

            foreach (KeyValuePair<string, string> kvp in dictionary)
            {
                listControl.Items.Add(new ListItem(kvp.Value, kvp.Key));
            }
            listControl.DataBind();
        }

        /// <summary>
        /// True when the current site map node is node itself or lies beneath it, so a parent menu
        /// entry stays active on its child pages. A null node, or no current node, gives false.
        /// </summary>
        public static bool IsMenuActive(SiteMapNode node)
        {
            if (node == null || SiteMap.CurrentNode == null)
                return false;
            else
                return SiteMap.CurrentNode.Equals(node)
                    || SiteMap.CurrentNode.IsDescendantOf(node);
        }

        /// <summary>
        /// Maps a test abbreviation to its P-number code, P1 to P16. Matching is exact and
        /// case-sensitive, and any other input, null included, gives an empty string.
        /// </summary>
        public static string GetCodeNameByAbreviation(string codigo)
        {
            String result = "";
            switch (codigo)
            {
                case "CLE":
                    result = "P1";
                    break;
                case "GDN":
                    result = "P2";
                    break;
                case "IA":
                    result = "P3";
                    break;
                case "VPSW":
                    result = "P4";
                    break;
                case "BTA":
                    result = "P5";
                    break;
                case "TMN":
                    result = "P6";
                    break;
                case "IPM":
                    result = "P7";
                    break;
                case "VALL":
                    result = "P8";
                    break;
                case "RAV":
                    result = "P9";
                    break;
                case "CP":
                    result = "P10";
                    break;
                case "BAR":
                    result = "P11";
                    break;
                case "LIFO":
                    result = "P12";
                    break;
                case "PPV":
                    result = "P13";
                    break;
                case "CP (C)":
                    result = "P14";
                    break;
                case "WON":
                    result = "P15";
                    break;
                case "KOS":
                    result = "P16";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Reverse lookup of GetCodeNameByAbreviation, but not an exact inverse. P4 gives "VAL"
        /// where the forward map takes "VPSW", and P14 gives "CP Corto" where the forward map takes
        /// "CP (C)". Unknown codes give an empty string.
        /// </summary>
        public static string GetTestNameByCode(string codigo)
        {
            string result = "";
            switch (codigo)
            {
                case "P1":
                    result = "CLE";
                    break;
                case "P2":
                    result = "GDN";
                    break;
                case "P3":
                    result = "IA";
                    break;
                case "P4":
                    result = "VAL";
                    break;
                case "P5":
                    result = "BTA";
                    break;
                case "P6":
                    result = "TMN";
                    break;
                case "P7":
                    result = "IPM";
                    break;
                case "P8":
                    result = "VALL";
                    break;
                case "P9":
                    result = "RAV";
                    break;
                case "P10":
                    result = "CP";
                    break;
                case "P11":
                    result = "BAR";
                    break;
                case "P12":
                    result = "LIFO";
                    break;
                case "P13":
                    result = "PPV";
                    break;
                case "P14":
                    result = "CP Corto";
                    break;
                case "P15":
                    result = "WON";
                    break;
                case "P16":
                    result = "KOS";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Maps V58 through V78 and V80 through V97, 39 codes in all, to short variable names. V79
        /// and any other code give an empty string.
        /// </summary>
        public static string GetVariableNameByCode(string codigo)
        {
            string result = "";
            switch (codigo)
            {
                case "V58":
                    result = "Hi";
                    break;
                case "V59":
                    result = "Dp";
                    break;
                case "V60":
                    result = "Mf";
                    break;
                case "V61":
                    result = "Pa";
                    break;
                case "V62":
                    result = "Ma";
                    break;
                case "V63":
                    result = "Is";
                    break;
                case "V64":
                    result = "Hs";
                    break;
                case "V65":
                    result = "D";
                    break;
                case "V66":
                    result = "Pt";
                    break;
                case "V67":
                    result = "Es";
                    break;
                case "V68":
                    result = "A";
                    break;
                case "V69":
                    result = "R";
                    break;
                case "V70":
                    result = "Fyo";
                    break;
                case "V71":
                    result = "A-MAC";
                    break;
                case "V72":
                    result = "HR";
                    break;
                case "V73":
                    result = "Do";
                    break;
                case "V74":
                    result = "Rs";
                    break;
                case "V75":
                    result = "Dpr";
                    break;
                case "V76":
                    result = "GM";
                    break;
                case "V77":
                    result = "GF";
                    break;
                case "V78":
                    result = "EPK";
                    break;
                case "V80":
                    result = "Is1";
                    break;
                case "V81":
                    result = "Is2";
                    break;
                case "V82":
                    result = "Is3";
                    break;
                case "V83":
                    result = "ANS";
                    break;
                case "V84":
                    result = "MIE";
                    break;
                case "V85":
                    result = "OBS";
                    break;
                case "V86":
                    result = "DEP";
                    break;
                case "V87":
                    result = "SAU";
                    break;
                case "V88":
                    result = "DEL";
                    break;
                case "V89":
                    result = "ENJ";
                    break;
                case "V90":
                    result = "CIN";
                    break;
                case "V91":
                    result = "PAS";
                    break;
                case "V92":
                    result = "BAE";
                    break;
                case "V93":
                    result = "ISO";
                    break;
                case "V94":
                    result = "FAM";
                    break;
                case "V95":
                    result = "DTR";
                    break;
                case "V96":
                    result = "RTR";
                    break;
                case "V97":
                    result = "PTA";
                    break;
            }
            return result;
        }
        /// <summary>
        /// Returns a*b/sqrt(a²+b²) rounded to one decimal, which is the altitude onto the
        /// hypotenuse of a right triangle with legs a and b. For example, 3 and 4 give 12/5 = 2.4,
        /// and 1 and 1 give 0.7071, rounded to 0.7. A missing input gives 0.
        /// </summary>
        public static double GetLifoChartMissingValue( Double? value1, Double? value2)
        {
            double resultado;

            if ( !value1.HasValue || !value2.HasValue ) resultado = 0;
            else
                resultado = Math.Round(value1.Value * value2.Value / Math.Sqrt(value1.Value * value1.Value + value2.Value * value2.Value), 1);
            return resultado;
        }


    }   
}
