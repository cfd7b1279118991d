/*
 * Describes one test in a person's process: its ids, name and enum code, interactive, additional,
 * retaken, completed and protocol flags, the attempt count and the yield.
 */
using DORBETRA.Elrerio.Utility.Enums;

namespace DORBETRA.Elrerio.Helper.Classes.Entitys
{
    public class PersonProcessTest
    {
        public int TestId { get; set; }
        public long PersonExamId { get; set; }
        public string Name { get; set; }
        public TestEnum Code { get; set; }
	    /// <summary>
	    /// CodeName is computed again on every read by passing Code and true to
	    /// TestAbrDictionary.GetAbr, so it always follows the current Code and never needs to be
	    /// set.
	    /// </summary>
	    public string CodeName { get {return DORBETRA.Elrerio.Utility.Enums.TestAbrDictionary.GetAbr(Code, true);} }
        public bool IsInteractive { get; set; }
        public bool IsAdditional { get; set; }
        public bool IsRetaked { get; set; }
        public bool Completed { get; set; }
        public int Attempts { get; set; }
        public decimal Yield { get; set; }

        public bool isProtocolOP { get; set; }
    }
}
