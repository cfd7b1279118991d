/*
 * Builds the table a user picks tests from when programming a person process. It finds the active
 * psychometric configuration, takes that configuration's tests, and loads the process's existing
 * exams. It then merges both onto the list of tests enabled for the company. A test is marked
 * selected when the configuration holds it or the process already has it, and it carries that
 * exam's state.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// The tests to program for a person process.
    /// </summary>
    public partial class ModelPsychometric : ModelBase
    {
        /// <summary>
        /// The company's tests, selected when the active psychometric configuration of the position (else of
        /// the level) holds them or the process already has them, with the process's exam state (capture
        /// mode, started, completed) and the configuration's Cleaver operario setting; none retaken.
        /// </summary>
        public DataTable GetSuggestedTests(int companyID, int? levelID, int jobPositionID, int? personProcessID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // The position's active configuration wins; the level's, for this company, is used
                // only when the position has none. The position lookup does not filter by company,
                // and when several rows are active, FirstOrDefault takes one with no ordering.
                Configuracion_Psi config = (from pc in context.Puesto_Configuracion_Psi
                                            join c in context.Configuracion_Psi on pc.id_configuracion_psi equals c.id_configuracion_psi
                                            where pc.id_Puesto == jobPositionID && pc.bit_activa == true
                                            select c).FirstOrDefault()
                                        ?? (from nc in context.Nivel_Configuracion_Psi
                                            join c in context.Configuracion_Psi on nc.id_configuracion_psi equals c.id_configuracion_psi
                                            where nc.id_empresa == companyID && nc.id_nivel_organizacional == levelID && nc.bit_activa == true
                                            select c).FirstOrDefault();
                // With no configuration, nothing is suggested, and only tests with existing exams
                // come out selected.
                List<int> suggested = config == null ? new List<int>()
                    : context.Prueba_Configuracion_Psi.Where(p => p.id_configuracion_psi == config.id_configuracion_psi).Select(p => p.id_prueba).ToList();
                // One entry per exam of the process. When a test has several exams, only the first
                // one found is used for its row.
                var exams = (from ppe in context.Persona_Proceso_Examen
                             join ep in context.Examen_persona on ppe.id_examen_persona equals ep.id_examen_persona
                             join cu in context.Cuestionario on ep.id_cuestionario equals cu.id_cuestionario
                             where ppe.id_persona_proceso == personProcessID
                             select new { cu.id_prueba, ep.interactive, ep.completada, ep.veces_contestado }).ToList();
                // The same value is written on every row.
                bool cleaverOp = config != null && config.useCleaverOperario == true;

                // Only tests enabled for the company appear, so a configured test missing from
                // Empresa_Prueba is not shown. Example: company tests 1, 2 and 3; the
                // configuration holds 2; the process has an exam of 3 with veces_contestado 1 and
                // completada false. The rows are: 1 not selected; 2 selected with modo_captura
                // null; 3 selected, interactive as stored, iniciada true and completada false.
                return (from ept in context.Empresa_Prueba
                        join p in context.Prueba on ept.id_prueba equals p.id_prueba
                        where ept.id_empresa == companyID
                        orderby p.orden
                        select new { p.id_prueba, p.nombre, p.abreviatura }).ToList()
                        .Select(p => new { p, exam = exams.FirstOrDefault(e => e.id_prueba == p.id_prueba) })
                        .Select(t => new
                        {
                            t.p.id_prueba,
                            t.p.nombre,
                            t.p.abreviatura,
                            seleccionado = t.exam != null || suggested.Contains(t.p.id_prueba),
                            modo_captura = t.exam == null ? null : t.exam.interactive,
                            retomado = false,
                            examen_persona = (long?)null,
                            cleaver_op = cleaverOp,
                            iniciada = t.exam != null && t.exam.veces_contestado > 0,
                            completada = t.exam != null && t.exam.completada == true
                        }).AsDataTable();
            }
        }
    }
}
