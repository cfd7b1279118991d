/*
 * Callback carrying the language ID whose domain levels are requested.
 */
namespace DORBETRA.Olympus.Views.Interactive.Delegates
{
    public delegate void LanguageDomainLevelsSearchHandler(int languageID);
}
