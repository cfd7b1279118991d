/*
 * Computes the section position at which an exam should continue, starting from the
 * highest-positioned section already answered for the exam. A P8 test past position 10 yields -1.
 * Otherwise, once every non-demo question of that section has an answer, the next position is
 * returned.
 */
using System.Linq;
using System.Linq.Expressions;
using DORBETRA.Elrerio.Helper.Classes;
using DORBETRA.Elrerio.Helper.Classes.ViewModels;
using DORBETRA.Elrerio.Utility.Enums;

namespace DORBETRA.Elrerio.Helper.Models {
    public partial class CaptureModel : BaseModel {
        private int GetTestSetPositionP8(Entities context, TestQuestionaireViewModel tq) {
            int position = -1;
            // Sorting by position in descending order and taking the first gives the furthest
            // section reached, or null when no section was answered.
            var sectionP = (from esc in context.Examen_Seccion_Contestada
                           join sc in context.Seccion_Cuestionario on esc.id_seccion_cuestionario equals sc.id_seccion_cuestionario
                           where esc.id_examen_persona == tq.ExamId
                           select new { pos = sc.posicionamiento, time = esc.tiempo_utilizado_segundos }).OrderByDescending(f => f.pos).FirstOrDefault();

            if (sectionP == null) {
                position = 1;
            } else {
                position = sectionP.pos;
            }

            // For P8, a reached position of 11 or more becomes -1.
            if (tq.TestAbbreviation == TestEnum.P8.ToString() && position > 10) {
                position = -1;
            }

            // A finished test keeps -1, so the section counts below are not needed.
            if (position == -1) {
                return position;
            }

            //ADDING THE CODE BELOW TO COVER POSIBLE FALLA ON ANSWERS
            int quest = (from q in context.Respuestas_examen_persona
                         from pp in context.Preguntas_prueba
                         from sc in context.Seccion_Cuestionario
                         where q.id_examen_persona == tq.ExamId && pp.id_preguntas_prueba == q.id_preguntas_prueba && pp.id_seccion_cuestionario == sc.id_seccion_cuestionario && sc.id_cuestionario == tq.QuestionaireId && sc.posicionamiento == position && pp.isDemo == false
                         select q).Select(f => f.id_preguntas_prueba).Distinct().Count();


            // The cast gives the section id the nullable type of the question's section column, so
            // the two join keys have the same type.
            var p = (from sc in context.Seccion_Cuestionario join pp in context.Preguntas_prueba on (int?)sc.id_seccion_cuestionario equals pp.id_seccion_cuestionario where sc.id_cuestionario == tq.QuestionaireId && sc.posicionamiento==position && pp.isDemo == false select 1).Count();

            // Both counts cover only this section's non-demo questions. For example, 12 answered
            // questions against a 12-question section moves position 3 to 4.
            if (quest == p)
                position++;


            // This is the reached section while it still has unanswered questions, or the one
            // after it.
            return position;
        }
    }
}
