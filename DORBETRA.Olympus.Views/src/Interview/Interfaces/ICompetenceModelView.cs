/*
 * Contract for a competence list: ModelID is read-write, while CompetenceID and SelectedCompanies
 * are read-only. Tables arrive through CompetencesBind and CompetenceDescriptionBind, and two
 * events typed by the EnterpriseDesign delegates report status updates and saves.
 */
using System;
using System.Data;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;

namespace DORBETRA.Olympus.Views.Interview.Interfaces
{
    public  interface ICompetenceModelView:IBaseView
    {        
        int ModelID { get; set;}
        int CompetenceID { get; }
        String CompetenceName { get; set; }
        String CompetenceDescription { get; set; }
        int SelectedCompanies { get;}


        void CompetencesBind(DataTable data);
        void CompetenceDescriptionBind(DataTable data);

        //Events
        event CompetenceUpdateStatusHandler CompetenceUpdateStatus;
        event CompetenceSaveHandler CompetenceSave;

    }
}
