/*
 * Helpers for the IA test set: one finds the lowest position digit among the IA sections of an
 * exam's questionnaire, and the other loads stored cell values as default answers for
 * spatial-reasoning questions.
 */
using System.Linq;
using System.Web;
using System.Web.Mvc;
using DORBETRA.Elrerio.Helper.Classes.Capture;
using DORBETRA.Elrerio.Utility;
using DORBETRA.Elrerio.Helper.Classes;
using DORBETRA.Elrerio.Helper.Classes.ViewModels;
using CrystalDecisions.Shared;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class CaptureModel : BaseModel
    {
        private int GetTestSetPositionIA(Entities context, long examId)
        {
            var questionaireId = context.Examen_persona.Where(p => p.id_examen_persona == examId).Select(p => p.id_cuestionario).SingleOrDefault();
            int pos = -1;
            // Each IA section's position is reduced to its last digit, with 0 counted as 10 (23
            // gives 3, 30 gives 10), and the smallest result is kept.
            var testSetQry = context.Seccion_Cuestionario.Where(sc => sc.id_cuestionario == questionaireId && sc.posicionamiento >= (int)SubTestPositionEnum.IA_Quantitative_First && sc.posicionamiento <= (int)SubTestPositionEnum.IA_Verbal_Second).Select(sc => new { pos = sc.posicionamiento % 10 == 0 ? 10 : sc.posicionamiento % 10 }).OrderBy(f => f.pos).FirstOrDefault();
            if (testSetQry == null)
                pos = 0;
            else
                pos = testSetQry.pos;

            // If no IA section is found, the result is 0, which becomes 1 here. Found positions
            // stay as they are.
            pos = pos + ((pos > 0) ? 0 : 1);
            return pos;
        }

        private void GetTestSetAnswersCompleteBox(Entities context, TestQuestionItem q)
        {
            if (q.TypeQuestion == TypeQuestionEnum.SpatialReasoning)
            {
                // Cells are flattened row-major into a three-column index, so x=1, y=2 gives Id 5.
                // Other question types keep their existing AnswersDefault.
                q.AnswersDefault = context.Preguntas_Cuadro_Valores.Where(pcv => pcv.id_preguntas_prueba == q.QuestionId).Select(pcv => new CatalogItem { Id = (pcv.posicionx * 3) + pcv.posiciony, Name = pcv.valor.ToString() }).ToArray().OrderBy(f => f.Id).ToArray();
            }
        }
    }
}
