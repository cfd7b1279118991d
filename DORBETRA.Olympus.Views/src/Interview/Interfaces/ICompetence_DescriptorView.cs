/*
 * Descriptor editing contract: company, competence and level IDs and the flags are read-only,
 * Range and Descriptor are read-write, and CompetenceName is write-only. OrganizationalsLevelsBind
 * takes a DataTable while GetDescriptorList takes an untyped object, and the view raises
 * SaveDescriptor.
 */
using System;
using System.Data;
using DORBETRA.Olympus.Views.Interview.Delegates;

namespace DORBETRA.Olympus.Views.Interview.Interfaces
{
    public  interface ICompetence_DescriptorView
    {
        int CompanyID { get; }
        int CompetenceId { get; }
        int LevelID { get; }
        int Range { get; set; }
        string CompetenceName { set; }
        string Descriptor { get; set; }
        string TitleRange { get; }
        bool allLevels { get; }
        int SelectedCompanies { get; }
        bool EsCorporativo { get; }

        int CompanyIdCalculate { get; }
        void GetDescriptorList(Object data);
        void OrganizationalsLevelsBind(DataTable data);

        //Events
        event SaveDescriptor SaveDescriptor;
    }
}
