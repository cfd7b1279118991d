/*
 * Declares a company-administration view. Read-only filters give a name, date range and structure,
 * and company rows return through bindCompanies. The sub- and admin-prefixed properties hold a
 * company's period, structure and administrator details. ActiveCompany passes an active flag with
 * a company ID. GetCompanyContractInfo passes a company ID, and contract text returns as a string
 * through bindCorporativeContractInfo. SaveCompany, UpdateCompanyActions and Search take no
 * arguments, so their handlers must read the view.
 */
using System;
using System.Data;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;

namespace DORBETRA.Olympus.Views
{
    public interface ICompaniesAdmonView : IBaseView
    {
        string companyName { get; }
        DateTime? beginDate { get; }
        DateTime? endDate { get; }
        int? structureID { get; }
        int companyForUpdate { get; }
        string Elements { get; set; }
        string CompanyNames { get; set; }


        string subCompanyName { get; set; }
        DateTime? subBeginDate { get; set; }
        DateTime? subEndDate { get; set; }
        /// <summary>
        /// Paired with subEndDate to express a company period with no set end.
        /// </summary>
        bool undefinedPeriod { get; set; }
        int? subStructureId { get; set; }
        string adminName { get; set; }
        string adminMiddleName { get; set; }
        string adminLastName { get; set; }
        string adminSLastName { get; set; }
        string adminEmail { get; set; }
        string companyActions { get; set; }
        string contractDataForUpdate { get; set; }
        string companyAvailableUsers { get; set; }
        string faUsers { get; set; }
        string spUsers { get; set; }
        string cnUsers { get; set; }
        /// <summary>
        /// User rows kept on the view as a DataTable, alongside the string-typed user fields above.
        /// </summary>
        DataTable dataTableUsers { get; set; }

        void bindCompanies(DataTable data);
        void bindCompanyActions(DataTable data);
        void bindCorporativeContractInfo(string data);
        event SearchEventsHandler Search;
        event ActiveHandler ActiveCompany;
        event SaveHandler SaveCompany;
        event SaveHandler UpdateCompanyActions;
        event GetCompanyContract GetCompanyContractInfo;
    }
}
