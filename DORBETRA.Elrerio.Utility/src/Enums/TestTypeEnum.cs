namespace DORBETRA.Elrerio.Utility.Enums
{
    /// <summary>
    /// Kind of a test in an exam list (ExamItem.TestType of both MVC sites); no value is named by the callers.
    /// </summary>
    public enum TestTypeEnum
    {
    }
}
