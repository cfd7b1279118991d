using System;
using System.Linq;
using DORBETRA.Elrerio.GestionInteractive.Classes.Enums;

namespace DORBETRA.Elrerio.GestionInteractive.Models.Evaluation
{
    public partial class PsychometricModel
    {
        /// <summary>
        /// Cierra el examen cuando todas sus secciones tienen tiempo registrado (en los cuestionarios de
        /// más de 10 posiciones, cada paso 1..10 una vez) o cuando la página ya no tiene sección que mostrar
        /// (finished), lo calcula y revisa el fin del proceso.
        /// </summary>
        private void UpdateExamStatus(Entities context, int companyId, int personProcessId, long examId, int languageId, bool finished = false)
        {
            var exam = context.Examen_persona.Single(f => f.id_examen_persona == examId);

            var positions = context.Seccion_Cuestionario.Where(s => s.id_cuestionario == exam.id_cuestionario).Select(s => s.posicionamiento).ToList();
            var timed = (from esc in context.Examen_Seccion_Contestada
                         join sc in context.Seccion_Cuestionario on esc.id_seccion_cuestionario equals sc.id_seccion_cuestionario
                         where esc.id_examen_persona == examId && esc.tiempo_utilizado_segundos > 0
                         select sc.posicionamiento).ToList();

            bool folded = positions.Count > 0 && positions.Max() > 10;
            Func<int, int> step = p => folded ? (p % 10 == 0 ? 10 : p % 10) : p;

            if (!finished && positions.Select(step).Except(timed.Select(step)).Any())
                return;

            exam.completada = true;
            exam.activa = false;
            exam.calculado = true;
            exam.fecha_contestado = DateTime.Now;
            exam.veces_contestado = (exam.veces_contestado ?? 0) + 1;
            context.SaveChanges();

            string abbreviation = context.Cuestionario.Where(c => c.id_cuestionario == exam.id_cuestionario)
                .Join(context.Prueba, c => c.id_prueba, p => p.id_prueba, (c, p) => p.abreviatura).Single();

            TestAbbrEnum test;
            if (Enum.TryParse(abbreviation, out test))
                this.Calculate(context, companyId, personProcessId, examId, test, languageId);

            new CompetencesModel().CalculateFinishedProcess(context, companyId, personProcessId, languageId);
        }

        /// <summary>
        /// Preguntas que piden dos respuestas (tipo con respuestas_requeridas 2): se borran si tienen menos.
        /// </summary>
        private void DropTestAnswersIfNotAnsweredInPairs(Entities context, long[] examIds)
        {
            this.DropTestAnswersIfNotAnswered(context, examIds, 2);
        }

        /// <summary>
        /// Gordon: cada pregunta lleva una respuesta "más" y una "menos"; sin alguna de las dos se borran.
        /// </summary>
        private void DropTestAnswersIfNotAnsweredInPairsGdn(Entities context, long[] examIds)
        {
            var incomplete = context.Respuestas_examen_persona
                .Where(f => examIds.Contains(f.id_examen_persona) && (f.resp_mas != null || f.resp_menos != null))
                .GroupBy(f => new { f.id_examen_persona, f.id_preguntas_prueba })
                .Where(g => !g.Any(f => f.resp_mas != null) || !g.Any(f => f.resp_menos != null))
                .SelectMany(g => g);

            context.Respuestas_examen_persona.RemoveRange(incomplete);
            context.SaveChanges();
        }

        /// <summary>
        /// Preguntas que piden cuatro respuestas (tipo con respuestas_requeridas 4): se borran si tienen menos.
        /// </summary>
        private void DropTestAnswersIfNotAnsweredInQuatrains(Entities context, long[] examIds)
        {
            this.DropTestAnswersIfNotAnswered(context, examIds, 4);
        }

        private void DropTestAnswersIfNotAnswered(Entities context, long[] examIds, int required)
        {
            var incomplete = (from rep in context.Respuestas_examen_persona
                              join pp in context.Preguntas_prueba on rep.id_preguntas_prueba equals pp.id_preguntas_prueba
                              join tp in context.Tipo_pregunta on pp.id_tipo_pregunta equals tp.id_tipo_pregunta
                              where examIds.Contains(rep.id_examen_persona) && tp.respuestas_requeridas == required
                              select rep)
                              .GroupBy(f => new { f.id_examen_persona, f.id_preguntas_prueba })
                              .Where(g => g.Count() < required)
                              .SelectMany(g => g);

            context.Respuestas_examen_persona.RemoveRange(incomplete);
            context.SaveChanges();
        }
    }
}
