/*
 * Holds one exam's state for capture: its id, position in order, response count, active, completed
 * and in-progress flags, display texts and test type.
 */
using DORBETRA.Elrerio.Utility.Enums;

namespace DORBETRA.Elrerio.Helper.Classes.Capture
{
    public class ExamItem
    {
        public long ExamId { get; set; }
        public int Order { get; set; }
        public int RespondedTimes { get; set; }
        public bool Active { get; set; }
        public bool Completed { get; set; }
        public bool InProgress { get; set; }
        public string Abbreviatura { get; set; }
        public string Name { get; set; }
        public string Time { get; set; }
        public TestTypeEnum TestType { get; set; }
    }
}
