/*
 * Returns a short text code for each TestEnum value, picking one of two lookup tables by the
 * isForAdm flag. Each call to GetAbr builds a new dictionary. In the regular table, P3 and P8
 * share a code, and so do P1 and P14, so a code does not always lead back to one value.
 */
using System.Collections.Generic;

namespace DORBETRA.Elrerio.Utility.Enums
{
    public class TestAbrDictionary
    {
        /// <summary>
        /// With isForAdm false, P6 gives "T"; with true, P6 gives "TMN".
        /// </summary>
        public static string GetAbr(TestEnum code, bool isForAdm = false)
        {
            var abr = string.Empty;
            if (isForAdm == false)
            {
                // When the key is missing, TryGetValue sets abr to null and not to the empty
                // string above.
                GetDictionary().TryGetValue(code, out abr);
            }
            else
            {
                GetDictionaryAdm().TryGetValue(code, out abr);
            }
            return abr;
        }

        private static Dictionary<TestEnum, string> GetDictionary()
        {
            return new Dictionary<TestEnum, string>()
            {
                { TestEnum.P1, "C" },
                { TestEnum.P2, "G" },
                { TestEnum.P3, "A" },
                { TestEnum.P4, "VAL" },
                { TestEnum.P5, "BTA" },
                { TestEnum.P6, "T" },
                { TestEnum.P7, "M" },
                { TestEnum.P8, "A" },
                { TestEnum.P9, "R" },
                { TestEnum.P10, "CP" },
                { TestEnum.P11, "BA" },
                { TestEnum.P12, "L" },
                { TestEnum.P13, "PPV" },
                { TestEnum.P14, "C" },
                { TestEnum.P15, "W" },
                { TestEnum.P16, "KOS" }
            };
        }

        /// <summary>
        /// Covers the same keys P1 to P16 as GetDictionary, mostly with longer codes.
        /// </summary>
        private static Dictionary<TestEnum, string> GetDictionaryAdm()
        {
            return new Dictionary<TestEnum, string>()
            {
                { TestEnum.P1, "CLE" },
                { TestEnum.P2, "GDN" },
                { TestEnum.P3, "IA"},
                { TestEnum.P4, "VAL" },
                { TestEnum.P5, "BTA" },
                { TestEnum.P6, "TMN" },
                { TestEnum.P7, "IPM" },
                { TestEnum.P8, "ALL" },
                { TestEnum.P9, "RAV" },
                { TestEnum.P10, "CP" },
                { TestEnum.P11, "BAR" },
                { TestEnum.P12, "LFO" },
                { TestEnum.P13, "PPV" },
                { TestEnum.P14, "CPC" },
                { TestEnum.P15, "WON" },
                { TestEnum.P16, "KOS" }
            };
        }
    }
}
