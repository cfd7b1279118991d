/*
 * Declares person-process delegates: a parameterless save and search, and an advanced search that
 * takes identity fields as strings, an optional birth date and a company id.
 */
using System;

namespace DORBETRA.Olympus.Views.ProcessTracking.Delegates
{
    public delegate void PersonProcessSaveHandler();
    public delegate void PersonProcessSearchHandler();
    public delegate void PersonAdvancedSearchHandler(string personalIdentifier, string firstName, string middleName, string firstLastName, string secondLastName, string email, string gender, DateTime? birthDay, int companyID);
}
