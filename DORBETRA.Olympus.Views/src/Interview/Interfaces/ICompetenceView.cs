/*
 * Exposes a competence's model, ID, type, name, description and three flags as read-only values
 * for a presenter to read; CompEdit, DescEdit and Type are read-write, and the view raises
 * SaveCompetence and UpdateCompetence.
 */
using System;
using DORBETRA.Olympus.Views.Interview.Delegates;

namespace DORBETRA.Olympus.Views.Interview.Interfaces
{
    public  interface ICompetenceView:IBaseView
    {        
        int ModelID { get; }
        int CompetenceId { get; }
        int CompetenceType { get; }
        String Name { get; }
        String Description { get; }
        Boolean GenericBit { get; }
        Boolean activeBit { get; }
        Boolean centralBit { get; }
        String CompEdit { get; set; }
        String DescEdit { get; set; }
        String Type { get; set; }

        //Events
        event SaveCompetence SaveCompetence;
        event UpdateCompetence UpdateCompetence;
        
    }
}
