/*
 * Describes an interviewer by person id and full name, with competences held both as a string
 * array and as a list of CompetenceItem.
 */
using System.Collections.Generic;

namespace DORBETRA.Elrerio.Helper.Classes.Entitys
{
    public class InterviewerItem
    {
        public int PersonId { get; set; }
        public string FullName { get; set; }
        public string[] Competences { get; set; }
        public List<CompetenceItem> LstCompetences { get; set; }
    }
}
