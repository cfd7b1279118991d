/*
 * Adds two exam operations to the psychometric model, each opening and disposing its own data
 * context: counting how many non-demo questions a person's exam still lacks answers for, and
 * marking an exam as interactive.
 */
using System;
using System.Linq;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelPsychometric : ModelBase
    {

        public int GetIPMEmptyQuestions(long examID)
        {
            using (ElrerioDataContext db = new ElrerioDataContext())
            {
                // Every answer row stored for this exam counts, one per row.
                var CountAnswers = db.Respuestas_examen_persona.Where(RES => RES.id_examen_persona == examID).Select(RES => RES.id_Respuestas_examen_persona).ToList().Count();
                // Counts the non-demo questions of the exam's questionnaire.
                int questionaryID = db.Examen_persona.Single(e => e.id_examen_persona == examID).id_cuestionario;
                var CountQuestions = db.Preguntas_prueba.Where(PP => PP.id_cuestionario == questionaryID && PP.isDemo == false).Select(PP => PP.id_preguntas_prueba).ToList().Count();
                // For example, 20 non-demo questions and 15 answers give 5 empty questions.
                return CountQuestions - CountAnswers;
            }
        }

        public void UpdateExamForInteractive(long examID)
        {
            using (ElrerioDataContext db = new ElrerioDataContext())
            {
                var exam = db.Examen_persona.SingleOrDefault(p => p.id_examen_persona == examID);
                exam.interactive = true;
                // Writing the flag to the database happens only here.
                db.SubmitChanges();
            }
        }
    }
}
