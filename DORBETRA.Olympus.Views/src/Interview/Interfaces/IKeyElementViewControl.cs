/*
 * Key element editor contract: competence ID, description, key element ID, Active and competence
 * name are read-write, and the company values are read-only. KeyElementsBind takes an untyped
 * object, and three events request a save, a delete and a list reload.
 */
using System;
using DORBETRA.Olympus.Views.Interview.Delegates;

namespace DORBETRA.Olympus.Views.Interview.Interfaces
{
    public  interface IKeyElementViewControl 
    {        
        int CompetenteID { get; set; }   
        string Description { get; set; }   
        int KeyElement { get; set; }  
        bool Active { get; set; }
        string CompetenceName { get; set; }
        int CompanyID { get; }
        int SelectedCompanies { get; }
        int CompanyIdCalculate { get; }
        bool EsCorporativo { get; }

        void KeyElementsBind(Object data);
        event SaveKeyElement SaveKeyElement;
        event DeleteKeyElement DeleteKeyElement;
        event GetKeyElementsList GetKeyElementsList;
    }
}
