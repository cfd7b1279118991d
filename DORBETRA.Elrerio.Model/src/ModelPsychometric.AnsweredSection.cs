/*
 * Returns a DataTable of questionnaire section ids with their booklet number for one person's exam
 * and position. It first reads the sections that exam answered at the position or the position
 * plus 10 or 20. If there are none, it falls back to sections at exactly that position from
 * questionnaires whose description contains "Abstracta". One data context serves both queries and
 * is disposed in the finally block.
 */
using System;
using System.Linq;
using System.Data;
using System.Linq.Expressions;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelPsychometric:ModelBase
    {
        public DataTable GetAnsweredSection(int positionID, long personExamID)
        {

            var keys = new { positionID, personExamID };
            var db = new { context = new PyxoomDataContext(), keys };
            DataTable result;
            try
            {
                // Each position has three variants, so positionID 3 matches 3, 13 and 23.
                // Cuadernillo maps positions below 11 to 1, 11–20 to 2 and the rest to 3, so 13
                // gives 2.
                var answeredSections = (from esc in db.context.Examen_Seccion_Contestada
                                  join sc in db.context.Seccion_Cuestionario on esc.id_seccion_cuestionario equals sc.id_seccion_cuestionario
                                  where esc.id_examen_persona == keys.personExamID && (sc.posicionamiento == keys.positionID || sc.posicionamiento == (keys.positionID + 10) || sc.posicionamiento == (keys.positionID + 20))
                                  select new { esc, sc }).Select(m => new
                      {
                          id_seccion_cuestionario = m.sc.id_seccion_cuestionario,
                          Cuadernillo = m.sc.posicionamiento < 11 ? 1 : ((m.sc.posicionamiento > 10 && m.sc.posicionamiento < 21) ? 2 : 3)
                      }
                                   ).ToList();


                if (answeredSections.Count() > 0)
                {
                    result = answeredSections.AsDataTable();
                }
                else
                {
                    // Only the exact position is matched here, with no +10 or +20 variants.
                    IQueryable<Seccion_Cuestionario> sections = from sc in db.context.Seccion_Cuestionario
                                                                where sc.posicionamiento == db.keys.positionID && db.context.Cuestionario.Where(c=>c.descripcion.Contains("Abstracta")).Select(c=>c.id_cuestionario).Contains(sc.id_cuestionario)
                                                                select sc;
                    var defaultSections = sections.Select(s => new
                    {
                        id_seccion_cuestionario = s.id_seccion_cuestionario,
                        Cuadernillo = s.posicionamiento < 11 ? 1 : ((s.posicionamiento > 10 && s.posicionamiento < 21) ? 2 : 3)
                    });
                   // The query is deferred, so it is converted here, before the finally block
                   // disposes the context.
                   result = defaultSections.AsDataTable();
                }

            }
            finally
            {
                if (db.context != null)
                {
                    db.context.Dispose();
                }
            }
            return result;
        }

    }
}
