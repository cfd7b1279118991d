/*
 * Reopens one section of a person's exam: removes its completion record and answers, then marks
 * the exam active and not completed, all saved in one SubmitChanges call.
 */
using System;
using System.Linq;

namespace DORBETRA.Elrerio.Model
{
	public partial class ModelPsychometric :
		ModelBase
	{
        public void UnlockSectionExam(Int64 personExamID, int questionarySectionID)
        {
            using (var context = new ElrerioDataContext())
            {

                // SingleOrDefault returns null if the section was never marked answered, and
                // throws if more than one record matches.
                Examen_Seccion_Contestada examenSeccionContestada = context.Examen_Seccion_Contestada.SingleOrDefault(ec => (ec.id_examen_persona == personExamID) && (ec.id_seccion_cuestionario == questionarySectionID));

                
                if (examenSeccionContestada != null)
                    context.Examen_Seccion_Contestada.DeleteOnSubmit(examenSeccionContestada);

                // Only answers to questions in this section are selected; answers to other
                // sections stay.
                var answersexampersona = from rep in context.Respuestas_examen_persona
                                         where rep.id_examen_persona == personExamID && (from pp in context.Preguntas_prueba where pp.id_seccion_cuestionario == questionarySectionID select pp.id_preguntas_prueba).Contains(rep.id_preguntas_prueba)
                                         select rep;

                context.Respuestas_examen_persona.DeleteAllOnSubmit(answersexampersona.ToList());

                var examenPersona = context.Examen_persona.SingleOrDefault(ec => (ec.id_examen_persona == personExamID));

                examenPersona.interactive = true;
                examenPersona.completada = false;
                examenPersona.activa = true;

                // Nothing reaches the database before this call, so the deletions and flag changes
                // are saved together.
                context.SubmitChanges();
            }
        }
	}
}
