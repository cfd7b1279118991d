/*
 * Declares interview delegates: one handler receives a language id to look up domain levels, and
 * six parameterless void handlers cover warning types, candidate languages and nationalities, and
 * candidate saving.
 */
namespace DORBETRA.Olympus.Views.ProcessTracking.Delegates
{
    #region common interview
    public delegate void LanguageDomainLevelsSearchHandler(int languageID);
    #endregion

    #region general interview
    public delegate void SaveWarningTypesHandler();
    public delegate void CandidateLanguagesSearchHandler();
    public delegate void CandidateNationalitiesSearchHandler();
    public delegate void CandidateSaveHandler();
    public delegate void SearchWarningTypesByUserHandler();
    public delegate void SearchWarningTypesHandler();
    #endregion
}
