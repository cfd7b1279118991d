using System.Collections.Generic;

namespace SecurityManager.Security
{
    /// <summary>
    /// The signed-in user that the pages keep in session and hand to their presenters.
    /// </summary>
    public interface IDorbetraIdentity
    {
        int UserID { get; }
        int Id_Persona { get; }
        string UserName { get; }
        string SecondUserName { get; }
        string Lastname { get; }
        string SecondLastName { get; }
        string Codigo_Rol { get; }
        string DefaultPage { get; }
    }

    /// <summary>
    /// The signed-in company: its ids, corporate scheme, parameters and enabled actions.
    /// </summary>
    public interface ICompanyConfiguration
    {
        int CompanyID { get; }
        int CompanyIdCalculate { get; }
        string CompanyName { get; }
        bool IsCorporative { get; }
        int CorporativeId { get; }
        bool SchemaCentralCorp { get; }
        Dictionary<string, string> ConfigurationParameters { get; }
        Dictionary<string, string> ActionsCompany { get; }

        /// <summary>
        /// The company that calculations run for: the company chosen in the corporate selector,
        /// or CompanyIdCalculate when none is chosen (0).
        /// </summary>
        int GetCompanyCalculate(int companySelected);
    }
}
