/*
 * Holds an evidence grade's model, name, value and ID as read-write members, binds a list through
 * an untyped object, and raises save and delete events.
 */
using System;
using DORBETRA.Olympus.Views.Interview.Delegates;

namespace DORBETRA.Olympus.Views.Interview.Interfaces
{
    public  interface IEvidence_GradeView
    {
        int ModelID { get; set; }
        String Name { get; set; }
        int Value { get; set; }
        int EvidenceGradeID { get; set; }

        void EvidenceGradeBind(Object data);

        //Events
        event SaveEvidenceGrade SaveEvidenceGrade;
        event DeleteEvidenceGrade DeleteEvidenceGrade;
    }
}
