/*
 * Declares vacancy programming delegates. Most are parameterless void handlers for searches and
 * saves. The head-vacancy information search takes an assessment group history id, and the
 * responsibles search takes a head vacancy id.
 */
namespace DORBETRA.Olympus.Views.ProcessTracking.Delegates
{
    public delegate void VacantInformationGetHandler();
    public delegate void SearchJobPositionsHandler();
    public delegate void VacancySearchHandler();
    public delegate void VacancySaveHandler();
    public delegate void SearchUserColumnsHandler();
    public delegate void SaveUserColumnsHandler();
    public delegate void HeadsVacancySearchHandler();
    public delegate void HeadVacancyInformationSearchHandler(int assessmentGroupHistoryID);
    public delegate void ProcessResponsiblesSearchHandler(int headVacancyID);
    public delegate void RecruiterInformationSaveHandler();
}
