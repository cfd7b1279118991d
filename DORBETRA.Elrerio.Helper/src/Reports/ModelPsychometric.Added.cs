/*
 * Serves report data for psychometric exams. It offers a check for a flat Cleaver profile and a
 * table of the process's tests together with the person's details. Each public method opens its
 * own Entities context and disposes it before returning, so no state carries over between calls
 * and they can come in any order. GetAllTestCodes reads the person first and then the tests,
 * decrypting the birth date and each test name before the rows are written.
 */
using System;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Utility;

namespace DORBETRA.Elrerio.Helper.Models.Reports
{
    public partial class ModelPsychometric
    {
        /// <summary>
        /// This is the percentile that each Total is compared against. A value counts as at the
        /// median when it lies within 0.005 of it, so 49.996 matches (difference 0.004) and 49.99
        /// does not (difference 0.01).
        /// </summary>
        private const double CleaverMedia = 50;

        /// <summary>
        /// True when every stored "Total" percentile (Cleaver calculation type 3) of the exam sits
        /// at the median: a flat profile that has to be taken again.
        /// </summary>
        public bool CleaverCheckFlatProfile(long examId, int personProcessId)
        {
            using (Entities context = new Entities())
            {
                var totals = (from repp in context.Resultado_Examen_Persona_Proceso
                              join cre in context.Cleaver_Resultados_Examen on repp.id_resultado_examen_persona equals cre.id_resultado_examen_persona
                              where repp.id_examen_persona == examId && repp.id_persona_proceso == personProcessId && repp.id_tipo_calculo_cleaver == 3
                              select cre.percentil_valor).ToList();
                // The Count check keeps an exam with no stored type-3 results from counting as
                // flat, because All over an empty list is true.
                return totals.Count > 0 && totals.All(p => Math.Abs(p - CleaverMedia) < 0.005);
            }
        }

        /// <summary>
        /// One row per test scheduled in the process (only testCode's when given): the test, its
        /// state and answer date and norm, and the person's data (name, gender, age, position).
        /// </summary>
        public DataTable GetAllTestCodes(int personProcessId, string testCode)
        {
            var table = new DataTable("Tests");
            // Only completada is typed bool and only fecha_contestado DateTime. Every other
            // column, edad included, holds text, so an unknown age can stay an empty string.
            foreach (var c in new[] { "abreviatura", "prueba", "completada", "fecha_contestado", "baremo", "nombre", "sexo", "edad", "puesto" })
                table.Columns.Add(c, c == "completada" ? typeof(bool) : c == "fecha_contestado" ? typeof(DateTime) : typeof(string));

            using (Entities context = new Entities())
            {
                // The left join on Puesto still returns a person whose process has no position,
                // with Position null. SingleOrDefault throws if more than one row matches the id.
                var person = (from pp in context.Persona_Proceso
                              join p in context.Persona on pp.id_persona equals p.id_persona
                              join pu in context.Puesto on pp.id_puesto equals pu.id_puesto into pus
                              from pu in pus.DefaultIfEmpty()
                              where pp.id_persona_proceso == personProcessId
                              select new { p, Position = pu.nombre }).SingleOrDefault();
                // An unknown process gives back the empty table with its columns already defined,
                // not null.
                if (person == null)
                    return table;

                // An empty testCode selects every test of the process; otherwise only tests with
                // that abbreviation are listed. Rows are sorted by the test's orden.
                var tests = (from ppe in context.Persona_Proceso_Examen
                             join ep in context.Examen_persona on ppe.id_examen_persona equals ep.id_examen_persona
                             join c in context.Cuestionario on ep.id_cuestionario equals c.id_cuestionario
                             join pr in context.Prueba on c.id_prueba equals pr.id_prueba
                             where ppe.id_persona_proceso == personProcessId && (testCode == "" || pr.abreviatura == testCode)
                             orderby pr.orden
                             select new
                             {
                                 pr.abreviatura,
                                 pr.nombre,
                                 ep.completada,
                                 ep.fecha_contestado,
                                 Baremo = (from r in context.Resultado_Examen_Persona_Proceso
                                           join b in context.Baremo on r.id_baremo equals b.id_baremo
                                           where r.id_examen_persona == ep.id_examen_persona
                                           select b.nombre).FirstOrDefault()
                             }).ToList();

                string name = GetFullName(person.p.primer_nombre, person.p.segundo_nombre, person.p.apellido_paterno, person.p.apellido_materno);
                DateTime birthday;
                // The birth date is decrypted and parsed only as dd/MM/yyyy. For example,
                // 07/03/1990 yields an age, while any other text leaves the age empty instead of
                // failing.
                string age = DateTime.TryParseExact(Encryption.Decrypt(person.p.fecha_nacimiento), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out birthday)
                    ? GetAge(birthday).ToString() : string.Empty;
                foreach (var t in tests)
                    table.Rows.Add(t.abreviatura, Encryption.Decrypt(t.nombre), t.completada ?? false, (object)t.fecha_contestado ?? DBNull.Value, t.Baremo, name, person.p.sexo, age, person.Position);
            }
            return table;
        }
    }
}
