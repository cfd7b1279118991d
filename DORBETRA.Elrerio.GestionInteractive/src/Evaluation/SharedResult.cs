/*
 * Carries values only: a linked document's code, id, name, optional type and sharing flag, tied to
 * an exam by ExamId.
 */
using System;

namespace DORBETRA.Elrerio.GestionInteractive.Models.Evaluation
{
    public class SharedResult
    {
        public string Code { get; set; }
        public int LinkDocumentId { get; set; }
        public string Name { get; set; }
        public Nullable<int> TypeDocument { get; set; }
        public bool IsShared { get; set; }
        public long ExamId { get; set; }

    }
}
