using System;
using System.Linq;
using DORBETRA.Elrerio.Utility.Enums;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class PsychometricCaptureModel
    {
        /// <summary>
        /// Records the time used in a section of the exam (it only grows); a finished section
        /// updates the exam's state.
        /// </summary>
        internal void SaveSection(Entities context, int companyId, int personProcessId, long examId, int sectionId, int usedSeconds, bool isFinalizeSection, int languageId)
        {
            int testId = context.Examen_persona.Join(context.Cuestionario, ep => ep.id_cuestionario, c => c.id_cuestionario, (ep, c) => new { ep, c })
                .Where(h => h.ep.id_examen_persona == examId).Select(h => h.c.id_prueba).FirstOrDefault();
            var section = context.Examen_Seccion_Contestada.FirstOrDefault(esc => esc.id_examen_persona == examId && esc.id_seccion_cuestionario == sectionId && esc.id_prueba == testId);
            if (section == null)
            {
                section = new Examen_Seccion_Contestada { id_examen_persona = examId, id_seccion_cuestionario = sectionId, id_prueba = testId, tiempo_utilizado_segundos = 0 };
                context.Examen_Seccion_Contestada.Add(section);
            }
            if (section.tiempo_utilizado_segundos < usedSeconds)
                section.tiempo_utilizado_segundos = usedSeconds;
            context.SaveChanges();

            if (isFinalizeSection)
                UpdateExamStatus(context, companyId, personProcessId, examId, languageId);
        }

        /// <summary>
        /// Closes the exam once every section has time recorded (questionnaires of more than 10
        /// positions count each step 1..10 once), calculates it and checks the whole process.
        /// </summary>
        private void UpdateExamStatus(Entities context, int companyId, int personProcessId, long examId, int languageId)
        {
            var exam = context.Examen_persona.Single(f => f.id_examen_persona == examId);
            var positions = context.Seccion_Cuestionario.Where(s => s.id_cuestionario == exam.id_cuestionario).Select(s => s.posicionamiento).ToList();
            var timed = (from esc in context.Examen_Seccion_Contestada
                         join sc in context.Seccion_Cuestionario on esc.id_seccion_cuestionario equals sc.id_seccion_cuestionario
                         where esc.id_examen_persona == examId && esc.tiempo_utilizado_segundos > 0
                         select sc.posicionamiento).ToList();
            bool folded = positions.Count > 0 && positions.Max() > 10;
            Func<int, int> step = p => folded ? (p % 10 == 0 ? 10 : p % 10) : p;
            if (positions.Select(step).Except(timed.Select(step)).Any())
                return;

            exam.completada = true;
            exam.activa = false;
            exam.fecha_contestado = DateTime.Now;
            exam.veces_contestado = (exam.veces_contestado ?? 0) + 1;
            context.SaveChanges();

            string abbreviation = context.Cuestionario.Where(c => c.id_cuestionario == exam.id_cuestionario)
                .Join(context.Prueba, c => c.id_prueba, p => p.id_prueba, (c, p) => p.abreviatura).Single();
            // Calculate names the tests P1..P16 as the enum's Cleaver..Behaviors, in the order of their SaveP<n> procedures.
            TestEnum test;
            if (Enum.TryParse(abbreviation, out test))
                Calculate(companyId, personProcessId, examId, test <= TestEnum.P16 ? test - TestEnum.P1 + TestEnum.Cleaver : test, languageId);

            CalculateCompetencesCompleteProfile(context, companyId, personProcessId, languageId);
        }

        /// <summary>
        /// Questions that take two answers lose their answers when they have fewer.
        /// </summary>
        private void DropTestAnswersIfNotAnsweredInPairs(Entities context, long[] examIds)
        {
            DropTestAnswersIfNotAnswered(context, examIds, 2);
        }

        /// <summary>
        /// Gordon: each question takes a "more" and a "less" answer; without both they are dropped.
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
        /// Questions that take four answers lose their answers when they have fewer.
        /// </summary>
        private void DropTestAnswersIfNotAnsweredInQuatrains(Entities context, long[] examIds)
        {
            DropTestAnswersIfNotAnswered(context, examIds, 4);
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

        /// <summary>
        /// True when the process's position has a competence configuration for its level.
        /// </summary>
        private bool VerifyPerfilCompetence(Entities context, long personProcessId)
        {
            int companyId = (from pp in context.Persona_Proceso
                             join p in context.Persona on pp.id_persona equals p.id_persona
                             where pp.id_persona_proceso == personProcessId
                             select p.id_empresa).SingleOrDefault();
            return context.LevelConfig((int)personProcessId, companyId, true).Any();
        }

        /// <summary>
        /// True when every test of the position's profile is answered in the process.
        /// </summary>
        private bool VerifyCompletedTestsProfile(Entities context, int companyId, long personProcessId)
        {
            int jobPositionId = context.Persona_Proceso.Where(f => f.id_persona_proceso == personProcessId).Select(f => f.id_puesto ?? 0).SingleOrDefault();
            var profile = ProcessModel.GetTestsProfile(context, jobPositionId, companyId).Select(t => t.id_prueba).ToList();
            var completed = (from ppe in context.Persona_Proceso_Examen
                             join ep in context.Examen_persona on ppe.id_examen_persona equals ep.id_examen_persona
                             join c in context.Cuestionario on ep.id_cuestionario equals c.id_cuestionario
                             where ppe.id_persona_proceso == personProcessId && ep.completada == true
                             select c.id_prueba).ToList();
            return profile.Count > 0 && profile.All(completed.Contains);
        }

        /// <summary>
        /// Starts the exam's capture over: its answers and section times are removed and it is
        /// open again.
        /// </summary>
        public void CleanTest(long examId, int personProcessId)
        {
            using (var context = new Entities())
            {
                if (!context.Persona_Proceso_Examen.Any(f => f.id_persona_proceso == personProcessId && f.id_examen_persona == examId))
                    return;
                context.Respuestas_examen_persona.RemoveRange(context.Respuestas_examen_persona.Where(f => f.id_examen_persona == examId));
                context.Examen_Seccion_Contestada.RemoveRange(context.Examen_Seccion_Contestada.Where(f => f.id_examen_persona == examId));
                var exam = context.Examen_persona.Single(f => f.id_examen_persona == examId);
                exam.completada = false;
                exam.activa = true;
                exam.calculado = false;
                exam.fecha_contestado = null;
                context.SaveChanges();
            }
        }
    }
}
