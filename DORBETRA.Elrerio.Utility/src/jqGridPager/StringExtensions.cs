/*
 * String helpers for the jqGrid pager: whitespace normalization, conversion of filter text to a
 * property's primitive type, and lenient or strict parsing to int and bool. GridFilterModel calls
 * Convert to turn posted filter text into a constant for its query expression. Convert supports
 * string plus eight numeric, date and boolean type codes, and throws ArgumentException for any
 * other.
 */
using System;
using System.Text.RegularExpressions;
using System.Web;
using DORBETRA.Elrerio.Utility;

namespace DORBETRA.Elrerio.Utility.jqGridPager
{
    public static class StringExtensions
    {
        /// <summary>
        /// Matches any run of whitespace, including tabs and line breaks, so that each run can be
        /// replaced by one space.
        /// </summary>
        public static Regex WhiteCollapseRegex =
                            new Regex(@"\s+|\t+|\n+|\r+", RegexOptions.Multiline);

        /// <summary>
        /// Clean value
        /// </summary>
        /// <param name="text"></param>
        /// <returns>null if value</returns>
        public static string NormalizeSafe(this string text)
        {
            // Null, empty or all-whitespace input returns null; for example, "  " gives null,
            // while "  a \t b " gives "a b".
            if (string.IsNullOrWhiteSpace(text)) return null;

            return NormalizeString(text.Trim());
        }
        public static string NormalizeString(this string value)
        {
            if (string.IsNullOrEmpty(value)) return null;

            // Collapses each whitespace run into a single space, then trims; if nothing is left,
            // returns null rather than an empty string.
            string result = WhiteCollapseRegex.Replace(value, " ").Trim();

            return string.IsNullOrEmpty(result) ? null : result;
        }

        public static object Convert(this string stringValue, Type type)
        {
            // For an enum type, GetTypeCode returns the code of its underlying type, so an
            // Int32-backed enum hits the Int32 case and returns a plain int.
            var typeCode = Type.GetTypeCode(type);

            switch (typeCode)
            {
                case TypeCode.String:
                    return stringValue;

                // These Parse calls use the current culture for decimal separators and date
                // formats. Invalid text throws FormatException, and numbers out of range throw
                // OverflowException.
                case TypeCode.Int16:
                    return short.Parse(stringValue);

                case TypeCode.Int32:
                    return int.Parse(stringValue);

                case TypeCode.Int64:
                    return long.Parse(stringValue);

                case TypeCode.DateTime:
                    return DateTime.Parse(stringValue);

                case TypeCode.Decimal:
                    return decimal.Parse(stringValue);

                case TypeCode.Boolean:
                    return bool.Parse(stringValue);

                case TypeCode.Double:
                    return double.Parse(stringValue);

                case TypeCode.Single:
                    return float.Parse(stringValue);

                default:
                    throw new ArgumentException("Type de conversión " + type.Name + " no soportado.");
            }
        }

        public static int ConvertToIntOrNegative(this string strinValue)
        {

            // Returns -1 for null, non-numeric or out-of-range text, so an actual "-1" input looks
            // the same as a failure.
            int ConvertValue = -1;

            try
            {
                ConvertValue = int.Parse(strinValue);
            }
            catch
            {
                ConvertValue = -1;
            }

            return ConvertValue;
        }

        public static bool ConvertToBoolOrValidationException(this string strinValue)
        {

            try
            {

                // Only "true" or "false" in any letter case, with no trimming, are accepted. Any
                // other text, or null, whose ToUpper call throws, reaches the catch, which throws
                // the same ArgumentException message.
                if (strinValue.ToUpper() == "TRUE")
                {
                    return true;
                }
                else if (strinValue.ToUpper() == "FALSE")
                {
                    return false;
                }
                else
                {
                    throw new ArgumentException("El valor suministrado es inválido.");
                }

            }
            catch
            {
                throw new ArgumentException("El valor suministrado es inválido.");
            }



        }
    }
}
