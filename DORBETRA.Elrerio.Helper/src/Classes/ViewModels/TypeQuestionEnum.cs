/*
 * Codes question types with explicit values that skip 2 and 8, so casting either number yields an
 * unnamed value.
 */
namespace DORBETRA.Elrerio.Helper.Classes.ViewModels
{
    public enum TypeQuestionEnum
    {
        Forced = 1,       
        TrueFalse = 3,
        NumberCalculate = 4,             
        Sets = 5,
        MultipleAnswers = 6,       
        Open = 7,
        EqualOpposite = 9,             
        YesNo = 10,
        MultipleChoice = 11,
        MultipleNumberCalculate = 12,
        Character = 13,
        Time = 14,
        CompleteBox = 15,
        /// <summary>
        /// TYPE ANWSER MULTIPLE HIERARCHICAL
        /// </summary>
        MultipleHierarchical = 16,
        /// <summary>
        /// SpatialReasoning, at 17, is the highest code.
        /// </summary>
        SpatialReasoning = 17
    }
}
