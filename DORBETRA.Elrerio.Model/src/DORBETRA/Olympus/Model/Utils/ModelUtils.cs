/*
 * Static helpers for the model layer: lenient string-to-number parsers that fall back to a
 * caller-supplied default, fixed lookups from letters and codes to values, and an arithmetic
 * evaluator built on XPath. No member keeps state, so each call stands alone. The public
 * constructor is never needed, since every other member is static.
 */
#region Using Directives

using System;
using System.IO;
using System.Net.Mail;
using System.Xml.XPath;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using Model.Clases;

#endregion

namespace DORBETRA.Olympus.Model.Utils
{
    public class ModelUtils
    {
        #region Constructor
        public ModelUtils() {}
        #endregion

        #region Parsers

        /// <summary>
        /// Empty or null input keeps the default without calling Parse, and the empty catch turns
        /// format or overflow errors into the default too: ParseInt("42", 5) gives 42, while
        /// ParseInt("", 5) and ParseInt("abc", 5) give 5.
        /// </summary>
        public static int ParseInt(string stringValue, int defaultValue)
        {
            int intValue = defaultValue;
            try
            {
                if (stringValue != null && stringValue.Length > 0)
                {
                    intValue = int.Parse(stringValue);
                }
            }
            catch
            {
            }
            return intValue;
        }

        public static long ParseLong(string stringValue, long defaultValue)
        {
            long intValue = defaultValue;
            try
            {
                if (stringValue != null && stringValue.Length > 0)
                {
                    intValue = long.Parse(stringValue);
                }
            }
            catch
            {
            }
            return intValue;
        }

        /// <summary>
        /// Double.Parse follows the current culture, so whether "1.5" or "1,5" parses depends on
        /// the thread's culture settings.
        /// </summary>
        public static double ParseDouble(string stringValue, double defaultValue)
        {
            double doubleValue = defaultValue;
            try
            {
                if (stringValue != null && stringValue.Length > 0)
                {
                    doubleValue = Double.Parse(stringValue);
                }
            }
            catch
            {
            }
            
            return doubleValue;
        }

        /// <summary>
        /// The default comes in as an int and is widened to decimal, so a fractional fallback
        /// cannot be given.
        /// </summary>
        public static decimal ParseDecimal(string stringValue, int defaultValue)
        {
            decimal doubleValue = defaultValue;
            try
            {
                if (stringValue != null && stringValue.Length > 0)
                {
                    doubleValue = Decimal.Parse(stringValue);
                }
            }
            catch
            {
            }

            return doubleValue;
        }
        #endregion

        /// <summary>
        /// Maps "A" through "F" to 1 through 6. Any other text, including lowercase, longer strings
        /// or null, falls to the default branch and yields 0.
        /// </summary>
        public static int GetValueFromLetter(string val)
        {
            int Value = 0;
            switch (val)
            {
                case "A":
                    Value = 1;
                    break;
                case "B":
                    Value = 2;
                    break;
                case "C":
                    Value = 3;
                    break;
                case "D":
                    Value = 4;
                    break;
                case "E":
                    Value = 5;
                    break;
                case "F":
                    Value = 6;
                    break;
                default: Value = 0; break;
                
            }
            return Value;
        }

        /// <summary>
        /// An empty "&lt;r/&gt;" document gives the navigator a context to evaluate the expression
        /// against.
        /// </summary>
        public static double Evaluate(string expression)
        {
            XPathNavigator navigator = new XPathDocument(new StringReader("<r/>"))
                                      .CreateNavigator();
            // Operators are padded with spaces, because XPath allows hyphens inside names, and "/"
            // and "%" become XPath's div and mod. For example, "10/4" becomes "number(10 div 4)",
            // giving 2.5, and "7%3" becomes "number(7 mod 3)", giving 1.
            expression = string.Format("number({0})", new Regex(@"([\+\-\*])")
                                           .Replace(expression, " ${1} ")
                                           .Replace("/", " div ")
                                           .Replace("%", " mod "));

            // Wrapping the expression in number() makes XPath return a double, so the cast holds.
            return (double)navigator.Evaluate(expression);
        }

        /// <summary>
        /// Funcion que lee la clave del test que se guarda en la base de datos y retorna el nombre asociado a esa clave
        /// </summary>
        /// <param name="codigo">La clave</param>
        /// <returns>Nombre del test asociado a esa clave</returns>
        public static string GetTestNameByCode(string codigo)
        {
            string dbname = "";
            // Codes P1 through P11 each map to a fixed name. Any other code, or null, matches no
            // case and returns the empty string.
            switch (codigo)
            {
                case "P1":
                    dbname = "CLE";
                    break;
                case "P2":
                    dbname = "GDN";
                    break;
                case "P3":
                    dbname = "IA";
                    break;
                case "P4":
                    dbname = "VPSW";
                    break;
                case "P5":
                    dbname = "BTA";
                    break;
                case "P6":
                    dbname = "TMN";
                    break;
                case "P7":
                    dbname = "IPM";
                    break;
                case "P8":
                    dbname = "VALL";
                    break;
                case "P9":
                    dbname = "RAV";
                    break;
                case "P10":
                    dbname = "CP";
                    break;
                case "P11":
                    dbname = "BAR";
                    break;
            }
            return dbname;
        }
    }
}
