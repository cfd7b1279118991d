/*
 * Static lookup helpers for report screens: test abbreviations to "P" codes and back, variable
 * codes to short labels, and one numeric helper for a LIFO chart. All lookups use exact,
 * case-sensitive matches and return an empty string for unknown input, including null. The two
 * test mappings are not exact inverses. VPSW maps to P4 but P4 maps to VAL, and VALL maps to P8
 * but P8 maps to ALL. "CP (C)" maps to P14 but P14 maps to a localized short name. P16 maps to KOS
 * with no reverse entry.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Models.Reports
{
    public class UIUtils
    {
        /// <summary>
        /// Maps a test abbreviation to its "P" code. For example, "RAV" gives "P9" and "rav" gives
        /// "". Abbreviations not listed, such as "KOS", also give "".
        /// </summary>
        public static string GetCodeNameByAbreviation(string codigo)
        {
            string codename = "";

            switch (codigo)
            {
                case "CLE":
                    codename = "P1";
                    break;
                case "GDN":
                    codename = "P2";
                    break;
                case "IA":
                    codename = "P3";
                    break;
                case "VPSW":
                    codename = "P4";
                    break;
                case "BTA":
                    codename = "P5";
                    break;
                case "TMN":
                    codename = "P6";
                    break;
                case "IPM":
                    codename = "P7";
                    break;
                case "VALL":
                    codename = "P8";
                    break;
                case "RAV":
                    codename = "P9";
                    break;
                case "CP":
                    codename = "P10";
                    break;
                case "BAR":
                    codename = "P11";
                    break;
                case "LIFO":
                    codename = "P12";
                    break;
                case "PPV":
                    codename = "P13";
                    break;
                case "CP (C)":
                    codename = "P14";
                    break;
                case "WON":
                    codename = "P15";
                    break;
            }

            return codename;
        }

        /// <summary>
        /// Obtiene el nombre corto de la prueba a partir de su codigo
        /// </summary>
        /// <param name="codigo"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public static string GetTestNameByCode(string codigo, string culture)
        {
            string name = "";

            switch (codigo)
            {
                case "P1":
                    name = "CLE";
                    break;
                case "P2":
                    name = "GDN";
                    break;
                case "P3":
                    name = "IA";
                    break;
                case "P4":
                    name = "VAL";
                    break;
                case "P5":
                    name = "BTA";
                    break;
                case "P6":
                    name = "TMN";
                    break;
                case "P7":
                    name = "IPM";
                    break;
                case "P8":
                    name = "ALL";
                    break;
                case "P9":
                    name = "RAV";
                    break;
                case "P10":
                    name = "CP";
                    break;
                case "P11":
                    name = "BAR";
                    break;
                case "P12":
                    name = "LIFO";
                    break;
                case "P13":
                    name = "PPV";
                    break;
                case "P14":
                    name = culture == "en-US" ? "CP Short" : "CP Corto";
                    break;
                case "P15":
                    name = "WON";
                    break;
                case "P16":
                    name = "KOS";
                    break;
            }

            return name;
        }

        /// <summary>
        /// The listed codes run from V58 to V97 except V79. That gap, like any other unknown code,
        /// returns "".
        /// </summary>
        public static string GetVariableNameByCode(string codigo)
        {
            string variable = "";
            switch (codigo)
            {
                case "V58":
                    variable = "Hi";
                    break;
                case "V59":
                    variable = "Dp";
                    break;
                case "V60":
                    variable = "Mf";
                    break;
                case "V61":
                    variable = "Pa";
                    break;
                case "V62":
                    variable = "Ma";
                    break;
                case "V63":
                    variable = "Is";
                    break;
                case "V64":
                    variable = "Hs";
                    break;
                case "V65":
                    variable = "D";
                    break;
                case "V66":
                    variable = "Pt";
                    break;
                case "V67":
                    variable = "Es";
                    break;
                case "V68":
                    variable = "A";
                    break;
                case "V69":
                    variable = "R";
                    break;
                case "V70":
                    variable = "Fyo";
                    break;
                case "V71":
                    variable = "A-MAC";
                    break;
                case "V72":
                    variable = "HR";
                    break;
                case "V73":
                    variable = "Do";
                    break;
                case "V74":
                    variable = "Rs";
                    break;
                case "V75":
                    variable = "Dpr";
                    break;
                case "V76":
                    variable = "GM";
                    break;
                case "V77":
                    variable = "GF";
                    break;
                case "V78":
                    variable = "EPK";
                    break;
                case "V80":
                    variable = "Is1";
                    break;
                case "V81":
                    variable = "Is2";
                    break;
                case "V82":
                    variable = "Is3";
                    break;
                case "V83":
                    variable = "ANS";
                    break;
                case "V84":
                    variable = "MIE";
                    break;
                case "V85":
                    variable = "OBS";
                    break;
                case "V86":
                    variable = "DEP";
                    break;
                case "V87":
                    variable = "SAU";
                    break;
                case "V88":
                    variable = "DEL";
                    break;
                case "V89":
                    variable = "ENJ";
                    break;
                case "V90":
                    variable = "CIN";
                    break;
                case "V91":
                    variable = "PAS";
                    break;
                case "V92":
                    variable = "BAE";
                    break;
                case "V93":
                    variable = "ISO";
                    break;
                case "V94":
                    variable = "FAM";
                    break;
                case "V95":
                    variable = "DTR";
                    break;
                case "V96":
                    variable = "RTR";
                    break;
                case "V97":
                    variable = "PTA";
                    break;
            }
            return variable;
        }

        /// <summary>
        /// Computes a·b/√(a²+b²) rounded to one decimal. This is the distance from the right-angle
        /// corner to the hypotenuse of a right triangle with legs a and b. For example, 3 and 4
        /// give 12/5 = 2.4. A null in either argument returns 0.
        /// </summary>
        public static double GetLifoChartMissingValue(double? value1, double? value2)
        {
            if (value1 == null || value2 == null)
                return (double)0;

            // When both values are 0 the expression is 0/0, which yields NaN, and Math.Round
            // returns NaN unchanged rather than 0.
            return Math.Round(((double)value1 * (double)value2) / Math.Sqrt(((double)value1 * (double)value1) + ((double)value2 * (double)value2)), 1);
        }
    }
}
