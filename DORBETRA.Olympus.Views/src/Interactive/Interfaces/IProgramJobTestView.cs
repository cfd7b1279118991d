/*
 * Contract for a paged job-position list: the presenter binds organizational levels, positions and
 * a page list, while CurrentPage, TotalRows, MaxRowsByPage and FilterJobSearch carry paging and
 * filter state in both directions. GetPositions and GetJobPositionByPage are view methods a
 * presenter can call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DORBETRA.Olympus.Views.Interactive.Delegates;

namespace DORBETRA.Olympus.Views.Interactive.Interfaces
{
    public interface IProgramJobTestView : InteractiveBaseView
    {
        String SelectedJobPositionID { get; set; }
        String SelectedJobPositionName { get; set; }
        String NivelOrg { get; set; }
        int CurrentPage { get; set; }
        int TotalRows { get; set; }
        String FilterJobSearch { get; set; }
        int MaxRowsByPage { get; set; }

        void OrganizationalLevelBind(DataTable objData);
        void BindJobPositions(DataTable data);
        void BindPagesList(Dictionary<String, String> data);
        void GetPositions();
        void GetJobPositionByPage();
    }
}
