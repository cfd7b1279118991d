namespace DORBETRA.Elrerio.Utility.Enums
{
    /// <summary>
    /// Kind of a test in a person's capture list (ExamItem.TestType); no code names a value yet.
    /// </summary>
    public enum TestTypeEnum
    {
    }
}
