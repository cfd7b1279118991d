/*
 * Builds a person's history grid with one row per process, read from the view. It then adds three
 * columns per test and fills them from a single list of exams, matched to each row in memory. The
 * columns must be added before the rows are filled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// A person's processes with their results and tests (the person history grid).
    /// </summary>
    public partial class ModelTracking : ModelBase
    {
        /// <summary>
        /// The tests of the company (ModelEnterpriseDesign.GetCompanyTests).
        /// </summary>
        public DataTable GetCompanyTests(int companyID)
        {
            return new ModelEnterpriseDesign().GetCompanyTests(companyID);
        }

        /// <summary>
        /// The person's processes (Persona_Proceso_PeopleInformation_View), newest first, and for each test column
        /// prefix X (IA = P3, ...): X the latest exam of the test, X_TESTID the test and X_RET whether it was retaken.
        /// </summary>
        public DataTable GetHistoricalData(int personID)
        {
            // Each pair maps a grid column prefix (first) to the test abbreviation it matches in
            // Prueba.abreviatura (second). Adding a pair adds three columns to the grid.
            string[,] tests = { { "CLE", "P1" }, { "GDN", "P2" }, { "IA", "P3" }, { "VPSW", "P4" }, { "BTA", "P5" }, { "TMN", "P6" }, { "MMPI", "P7" }, { "VALL", "P8" },
                                { "RAV", "P9" }, { "CP", "P10" }, { "BAR", "P11" }, { "LIFO", "P12" }, { "PPV", "P13" }, { "CPShort", "P14" }, { "WON", "P15" } };
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                DataTable result = context.Persona_Proceso_PeopleInformation_View.Where(v => v.id_persona == personID).OrderByDescending(v => v.fecha_registro).ToList().AsDataTable();
                // One query loads all exams of all the person's processes, so the row loop below
                // filters this list instead of querying once per row and test.
                var exams = (from v in context.Persona_Proceso_PeopleInformation_View
                             join ppe in context.Persona_Proceso_Examen on v.id_persona_proceso equals ppe.id_persona_proceso
                             join ep in context.Examen_persona on ppe.id_examen_persona equals ep.id_examen_persona
                             join c in context.Cuestionario on ep.id_cuestionario equals c.id_cuestionario
                             join p in context.Prueba on c.id_prueba equals p.id_prueba
                             where v.id_persona == personID
                             select new { ppe.id_persona_proceso, ep.id_examen_persona, ep.veces_contestado, p.id_prueba, p.abreviatura }).ToList();
                for (int i = 0; i < tests.GetLength(0); i++)
                {
                    result.Columns.Add(tests[i, 0], typeof(long));
                    result.Columns.Add(tests[i, 0] + "_TESTID", typeof(int));
                    result.Columns.Add(tests[i, 0] + "_RET", typeof(bool));
                }
                foreach (DataRow row in result.Rows)
                    for (int i = 0; i < tests.GetLength(0); i++)
                    {
                        // The latest exam is the one with the highest id_examen_persona among this
                        // process's exams of the test. With no exam the row gets 0, 0 and false.
                        // The retake flag is true only when veces_contestado exceeds 1; for
                        // example, 2 gives true.
                        var exam = exams.Where(e => e.id_persona_proceso == (int)row["id_persona_proceso"] && e.abreviatura == tests[i, 1]).OrderByDescending(e => e.id_examen_persona).FirstOrDefault();
                        row[tests[i, 0]] = exam == null ? 0 : exam.id_examen_persona;
                        row[tests[i, 0] + "_TESTID"] = exam == null ? 0 : exam.id_prueba;
                        row[tests[i, 0] + "_RET"] = exam != null && exam.veces_contestado > 1;
                    }
                return result;
            }
        }
    }
}
