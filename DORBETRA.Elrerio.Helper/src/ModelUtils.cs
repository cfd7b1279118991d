/*
 * Static helpers turn loosely formatted text into values. The numeric parsers fall back to a
 * default the caller supplies instead of throwing. A lookup maps letters to numbers, an evaluator
 * does arithmetic through XPath, and a second lookup maps codes to names. None of the methods
 * share state or depend on call order, and the constructor is empty, so callers use the class only
 * through its static members.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Mvc;
using System.Xml.XPath;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class ModelUtils
    {
        public ModelUtils()
        {
        }

        /// <summary>
        /// Null or empty input skips parsing and returns the default. Any parse failure, such as a
        /// format error or a value outside int range, is swallowed and also yields the default. For
        /// example ParseInt("12a", 5) returns 5, while ParseInt("42", 5) returns 42. int.Parse uses
        /// the current culture to decide which formats it accepts.
        /// </summary>
        public static int ParseInt(string stringValue, int defaultValue)
        {
            int value = defaultValue;

            try
            {
                if (stringValue != null && stringValue.Length > 0)
                {
                    value = int.Parse(stringValue);
                }
            }
            catch { /* Ignore exceptions */ }

            return value;
        }

        /// <summary>
        /// Same fallback rules as ParseInt, with the range widened to long.
        /// </summary>
        public static long ParseLong(string stringValue, long defaultValue)
        {
            long value = defaultValue;

            try
            {
                if (stringValue != null && stringValue.Length > 0)
                {
                    value = long.Parse(stringValue);
                }
            }
            catch { /* Ignore exceptions */ }

            return value;
        }

        /// <summary>
        /// Same fallback rules. double.Parse takes the decimal separator from the current culture,
        /// so "1.5" can fail and return the default under a culture that uses a comma.
        /// </summary>
        public static double ParseDouble(string stringValue, double defaultValue)
        {
            double value = defaultValue;

            try
            {
                if (stringValue != null && stringValue.Length > 0)
                {
                    value = double.Parse(stringValue);
                }
            }
            catch { /* Ignore exceptions */ }

            return value;
        }

        /// <summary>
        /// Same fallback rules. The default is an int and is widened to decimal when parsing does
        /// not succeed.
        /// </summary>
        public static decimal ParseDecimal(string stringValue, int defaultValue)
        {
            decimal value = defaultValue;

            try
            {
                if (stringValue != null && stringValue.Length > 0)
                {
                    value = decimal.Parse(stringValue);
                }
            }
            catch { /* Ignore exceptions */ }

            return value;
        }

        //GetValueFromLetter
        public static int GetValueFromLetter(string val)
        {
            int VAL = 0;
            // Only the upper-case letters A to F map to 1 to 6. Lower case, longer strings and
            // null all reach the default branch and give 0.
            switch (val)
            {
                case "A":
                    VAL = 1; break;
                case "B":
                    VAL = 2; break;
                case "C":
                    VAL = 3; break;
                case "D":
                    VAL = 4; break;
                case "E":
                    VAL = 5; break;
                case "F":
                    VAL = 6; break;
                default:
                    VAL = 0; break;
            }
            return VAL;
        }

        #region Functions
        public static double Evaluate(string expression)
        {
            // The expression is wrapped in XPath number() and evaluated against an empty
            // one-element document, so only its arithmetic matters. XPath has no / or % arithmetic
            // operators, so those become div and mod, and spaces go around +, - and * to keep the
            // tokens apart. For example "6/2+1" becomes "6 div 2 + 1" and returns 4. Text that is
            // not valid XPath makes the call throw.
            var loDataTable = new System.Xml.XPath.XPathDocument
              (new System.IO.StringReader("<r/>")).CreateNavigator().
              Evaluate(string.Format("number({0})",
              new System.Text.RegularExpressions.Regex(@"([\+\-\*])").
                Replace(expression, " ${1} ").
                Replace("/", " div ").
                Replace("%", " mod "))); return Convert.ToDouble(loDataTable);
        }
        #endregion

        //Metodo que regresa la prueba dependiendo del codigo indicado
        public static string GetTestNameByCode(string codigo)
        {
            string codigoPrueba = "";
            // Codes P1 to P11 map to fixed short names. Matching is exact and case-sensitive, and
            // any other code, including null, returns an empty string.
            switch (codigo)
            {
                case "P1":
                    codigoPrueba = "CLE";
                    break;
                case "P2":
                    codigoPrueba = "GDN";
                    break;
                case "P3":
                    codigoPrueba = "IA";
                    break;
                case "P4":
                    codigoPrueba = "VPSW";
                    break;
                case "P5":
                    codigoPrueba = "BTA";
                    break;
                case "P6":
                    codigoPrueba = "TMN";
                    break;
                case "P7":
                    codigoPrueba = "IPM";
                    break;
                case "P8":
                    codigoPrueba = "VALL";
                    break;
                case "P9":
                    codigoPrueba = "RAV";
                    break;
                case "P10":
                    codigoPrueba = "CP";
                    break;
                case "P11":
                    codigoPrueba = "BAR";
                    break;
            }
            return codigoPrueba;
        }
    }
}
