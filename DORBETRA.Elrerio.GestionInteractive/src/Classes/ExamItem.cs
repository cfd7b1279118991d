/*
 * ExamItem holds one exam's state for display: order, times answered, the Active, Completed and
 * InProgress flags, names, a time string and its TestTypeEnum. ExamTestItem pairs an exam-person
 * id with a TestAbbrEnum test.
 */
using DORBETRA.Elrerio.GestionInteractive.Classes.Enums;
using DORBETRA.Elrerio.Utility.Enums;

namespace DORBETRA.Elrerio.GestionInteractive.Classes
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

    /// <summary>
    /// Par id de Examen, Id de prueba
    /// </summary>
    public class ExamTestItem
    {
        public long ExamPersonId;
        public TestAbbrEnum TestId;
    }

}
