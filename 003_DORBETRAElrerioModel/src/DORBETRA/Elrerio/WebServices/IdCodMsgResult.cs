namespace DORBETRA.Elrerio.WebServices
{
    /// <summary>
    /// Result codes the process web service answers with (0 is not used).
    /// </summary>
    public static class IdCodMsgResult
    {
        public const int Success = 1;
        public const int NullParameter = 2;
        public const int FieldRequired = 3;
        public const int ProcessEvaluationOpen = 4;
        public const int SysNotAvailabe = 5;
        public const int EventOrVacancyId = 6;
        public const int JobPositionId = 7;
        public const int MostRecentStudiesId = 8;
        public const int CandidateGender = 9;
        public const int DateFormat = 10;
        public const int ProcessIdOnQueryResult = 11;
        public const int QueryResultDownload = 12;
        public const int TestId = 13;
        public const int NotAuthorized = 14;
        public const int SysException = 15;
    }
}
