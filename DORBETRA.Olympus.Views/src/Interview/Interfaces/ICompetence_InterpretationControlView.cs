/*
 * Interpretation editor contract keyed by company, competence and level. The view supplies IDs and
 * flags as read-only values, exchanges level, ranges and interpretation text through read-write
 * members, and fills its two range lists from string-to-string dictionaries. Three events let
 * handlers save an interpretation or reload levels and interpretations.
 */
using System;
using DORBETRA.Olympus.Views.Interview.Delegates;
using System.Collections.Generic;

namespace DORBETRA.Olympus.Views.Interview.Interfaces
{
    public  interface ICompetence_InterpretationControlView
    {
        int CompanyId { get; }
        int CompetenceId { get; }
        String CompetenceName { get;set;}
        int LevelID { get;set;}
        int RangeCompetence { get;set;}
        int RangeProfile { get;set;}
        string InterpretationCompany { get;set;}
        string InterpretationEvaluate { get; set; }
        bool GenericComplement { get; }
        int SelectedCompanies { get; }
        int CompanyIdCalculate { get; }

        bool IsCorporative { get; }
        /// <summary>
        /// Both bind methods take Object, so the concrete type rests on an agreement with the
        /// caller, and a mismatch fails only when the implementation casts it.
        /// </summary>
        void OrganizationalLevelsBind(Object data);
        void InterpretationsBind(Object data);
        void CompetencesRangesBind(Dictionary<string, string> data);
        void CompetencesProfilesRangesBind(Dictionary<string, string> data);

        //Events
        event SaveInterpretationHandler SaveInterpretation;
        event GetOrganizationalLevels GetOrganizationalLevels;
        event GetListInterpretations GetListInterpretations;
    }
}
