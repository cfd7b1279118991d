/*
 * Numeric result codes: 0 for success, 1 to 12 for specific input or state problems, 98 for an
 * unauthorized caller and 99 for a system exception. Callers compare against these constants, so
 * changing a value changes the code that is sent back.
 */
namespace DORBETRA.Elrerio.WebServices
{
    /// <summary>
    /// Result codes the process web service answers with.
    /// </summary>
    public static class IdCodMsgResult
    {
        public const int Success = 0;
        public const int NullParameter = 1;
        public const int FieldRequired = 2;
        public const int ProcessEvaluationOpen = 3;
        public const int SysNotAvailabe = 4;
        public const int EventOrVacancyId = 5;
        public const int JobPositionId = 6;
        public const int MostRecentStudiesId = 7;
        public const int CandidateGender = 8;
        public const int DateFormat = 9;
        public const int ProcessIdOnQueryResult = 10;
        public const int QueryResultDownload = 11;
        public const int TestId = 12;
        public const int NotAuthorized = 98;
        public const int SysException = 99;
    }
}
