/*
 * Internal enum codes for psychometric variables and calculation types, plus a test id constant;
 * the scoring model uses the enums.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public class CleaverValues
    {
        internal enum PsychometricsVariables { Percentil = 0, Drive = 1, Influence = 2, Stainess = 3, Compliance = 4 }
        internal enum TypeOperation { More = 1, Less = 2, Total = 3, HF = 4 }

        internal const int TEST_ID = 1;

        public CleaverValues()
        {
        }
    }
}
