/*
 * Lists the exams assigned to a person process for display, ordered by the test's orden and
 * skipping those marked invalid, with each exam's state, decrypted test name and total section
 * time.
 */
using System.Collections.Generic;
using System.Linq;
using DORBETRA.Elrerio.GestionInteractive.Classes;
using DORBETRA.Elrerio.Utility;

namespace DORBETRA.Elrerio.GestionInteractive.Models.Evaluation
{
    internal partial class TestModel
    {
        /// <summary>
        /// Exámenes asignados al proceso, en el orden de sus pruebas
        /// </summary>
        public static List<ExamItem> GetTests(int personProcessId)
        {
            using (Entities context = new Entities())
            {
                // ep.invalido != true keeps both false and null rows. minutes and started are
                // per-row subqueries: the sum of the questionnaire's section minutes, and whether
                // any answered-section row exists for the exam.
                var rows = (from ppe in context.Persona_Proceso_Examen
                            join ep in context.Examen_persona on ppe.id_examen_persona equals ep.id_examen_persona
                            join c in context.Cuestionario on ep.id_cuestionario equals c.id_cuestionario
                            join p in context.Prueba on c.id_prueba equals p.id_prueba
                            where ppe.id_persona_proceso == personProcessId && ep.invalido != true
                            orderby p.orden
                            select new
                            {
                                ep.id_examen_persona,
                                p.orden,
                                ep.veces_contestado,
                                ep.activa,
                                ep.completada,
                                p.abreviatura,
                                p.nombre,
                                minutes = context.Seccion_Cuestionario.Where(s => s.id_cuestionario == c.id_cuestionario).Sum(s => s.tiempo_minutos),
                                started = context.Examen_Seccion_Contestada.Any(s => s.id_examen_persona == ep.id_examen_persona)
                            }).ToList();

                // InProgress means some section has an answered row but completada is not true.
                // Time example: sections of 15 and 20.5 minutes sum to 35.5, which decimal.Round
                // rounds to the even 36, giving "36 min" (34.5 would give 34); with no sections or
                // only null minutes the sum is null and Time is empty.
                return rows.Select(r => new ExamItem
                {
                    ExamId = r.id_examen_persona,
                    Order = r.orden ?? 0,
                    RespondedTimes = r.veces_contestado ?? 0,
                    Active = r.activa ?? false,
                    Completed = r.completada ?? false,
                    InProgress = r.started && r.completada != true,
                    Abbreviatura = r.abreviatura,
                    Name = Encryption.Decrypt(r.nombre),
                    Time = r.minutes.HasValue ? decimal.Round(r.minutes.Value).ToString() + " min" : string.Empty
                }).ToList();
            }
        }
    }
}
