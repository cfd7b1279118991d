/*
 * Builds the per-person PDFs of a massive competence report with Crystal Reports, together with
 * small helpers for vacancy averages, lookups, text fallback, age text and parallelism limits.
 * Each report method sets the thread's UI culture, builds its data sets from the general info `g`
 * and the single report `mr`, then loads the template at `g.ReportPath`. It binds the main report
 * and its named subreports, sets the text parameters and exports to PDF bytes. The company layout
 * chooses its subreports from the `g` flags, while the evaluate layout always binds the same set.
 */
using DORBETRA.Elrerio.Helper.Classes.Entitys.Reports;
using DORBETRA.Elrerio.Helper.CrystalReports.DataSets;
using DORBETRA.Elrerio.Language;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks; 

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class MassiveReportModel : BaseModel
    {
        /// <summary>
        /// Obtiene el rendimiento promedio de un grupo dado de vacantes
        /// </summary>
        /// <param name="context">Objeto de referencia del contexto para la Base de Datos</param>
        /// <param name="vIds">Arreglo de identificadores de vacantes</param>
        /// <returns>Diccionario con rendimiento descriptivo</returns>
        private static Dictionary<int, decimal?> GetAverageVacancyYield(Entities context, int[] vIds)
        {
            // Joins each competence indicator to its person-process row to reach the vacancy id,
            // and keeps only vacancies listed in `vIds` whose `rendimiento` is neither null nor
            // -1. It then averages per vacancy. For example, values 80, -1, 90 and null for one
            // vacancy give 85. A vacancy with no qualifying rows gets no key in the result, so
            // callers must handle a missing key.
            var dictRet = context.Indicadores_Competencias
                                 .Join(context.Persona_Proceso,
                                       ic => ic.id_persona_proceso,
                                       pp => pp.id_persona_proceso,
                                       (ic, pp) => new { ic, pp })
                                 .Where(c => vIds.Contains(c.pp.id_vacante) && c.ic.rendimiento != -1 && c.ic.rendimiento != null)
                                 .GroupBy(c => new { c.pp.id_vacante })
                                 .Select(grp => new { grp.Key.id_vacante, rend = grp.Average(f => f.ic.rendimiento) })
                                 .ToDictionary(f => f.id_vacante, f => f.rend);

            // Keys are distinct vacancy ids because the query groups by `id_vacante`, so
            // `ToDictionary` cannot meet a duplicate key.
            return dictRet;
        } /// <summary>
        /// Filtra la cadena dada como parametro y retornar el valor asociado a la llave enviada. Si la llave no pertenece a la
        /// cadena retorna Vacio
        /// </summary>
        /// <param name="dic">Diccionario a filtrar</param>
        /// <param name="key">llave de consulta</param>
        /// <returns>Valor asociado a la llave en el diccionario o Vacio si la llave no se encuentra.</returns>
        private static string GetDictionaryValue(Dictionary<int, string> dic, int key)
        {
            // Starts as empty so an absent key returns "" rather than null.
            String returnValue = String.Empty;

            // When the key is present, `TryGetValue` overwrites `returnValue`, so a key stored
            // with a null value returns null, not "". A null `dic` throws here.
            if (dic.ContainsKey(key))
            {
                // The return value of `TryGetValue` is ignored because `ContainsKey` has already
                // confirmed the key.
                dic.TryGetValue(key, out returnValue);
            }

            return returnValue;
        } /// <summary>
        /// Retorna la cadena "Segundo texto" de acuerdo a la condicion que se cumpla. Ambos textos no pueden ser nulos.
        /// </summary>
        /// <param name="firstText">Texto principal</param>
        /// <param name="secondText">Texto de respuesta por violacion a la condicion</param>
        /// <param name="isNoNullableFirstText">Condicion para no retornar el primer texto, si esta condicion se cumple se retorna el segundo texto</param>
        private static string GetText(string firstText, string secondText, bool isNoNullableFirstText)
        {
            // `firstText` is used only when the flag is true and the text is neither null nor
            // empty. In every other case `secondText` comes back unchanged, even if it is null.
            if (isNoNullableFirstText && !String.IsNullOrEmpty(firstText))
                return firstText;
            else
                return secondText;
        } /// <summary>
        /// Obtiene la descripcion de la edad dada como parametro
        /// </summary>
        private static string GetDescriptAge(string birthday)
        {
            // `birthday` must match "dd/MM/yyyy" exactly under the invariant culture, otherwise
            // `ParseExact` throws a `FormatException`. For example, "15/08/1990" parses, but
            // "1990-08-15" or "15/8/1990" do not.
            var age = GetAge(DateTime.ParseExact(birthday, "dd/MM/yyyy", CultureInfo.InvariantCulture));

            // An age of 0 is shown as no data. This covers a birth date less than a year ago as
            // well as the null case handled in `GetAge`.
            if (age == 0)
            {
                return LngPyxoomHelper.NoData;
            }
            // For example, "15/08/1990" on 10/03/2024 gives age 33, rendered as "33" followed by
            // the localized years word.
            return $"{age} {LngPyxoomHelper.Years}";
        } /// <summary>
        /// Obtiene la edad de una fecha dada como parametro
        /// </summary>
        /// <param name="birthDay">Una fecha nullable date</param>
        /// <returns>la edad como un integer</returns>
        private static int GetAge(DateTime? birthDay)
        {
            // A missing date gives 0, which `GetDescriptAge` turns into the no-data text.
            if (!birthDay.HasValue) return 0;

            //tomando la fecha de nacimiento
            var birthDate = birthDay.Value;
            int dayBirth = birthDate.Day;
            int monthBirth = birthDate.Month;
            int yearBirth = birthDate.Year;

            //tomando la fecha actual
            var now = DateTime.Now;
            int dayNow = now.Day;
            int monthNow = now.Month;
            int yearNow = now.Year;

            // Starts from the plain difference of years, then takes one off if this year's
            // birthday is still ahead.
            int yearCalc = yearNow - yearBirth;
            int ageCalc = yearCalc;
            // The birthday falls today, so the full year difference stands.
            if (monthBirth == monthNow && dayBirth == dayNow)
                ageCalc = yearCalc;
            else if (monthBirth > monthNow)
                ageCalc = ageCalc - 1;
            else if (yearBirth < yearNow && monthBirth == monthNow && dayNow < dayBirth)    //comparando la fecha actual con la fecha de nacimiento
                ageCalc = ageCalc - 1;
            else
                ageCalc = yearCalc;

            // A birth month earlier than the current month falls through to the `else` branch and
            // keeps the full difference.
            return ageCalc;
        }
        /// <summary>
        /// Retorna la carga de forma paralela que puede tener el procesamiento dentro de un método usando ParallelOptions.
        /// </summary>
        private static ParallelOptions ParallelOptionsGet()
        {
            // Uses half the logical processors, rounded down. For example, 8 processors give 4 and
            // 3 give 1.
            var parallelism = Math.Truncate(Convert.ToDecimal(Environment.ProcessorCount) / 2);

            // With a single processor the half is 0.5, which truncates to 0, so the limit is
            // raised to 1.
            if (parallelism < 1)
            {
                parallelism = 1;
            }

            // The conversion cannot overflow, because the value is at most half of
            // `ProcessorCount`.
            return new ParallelOptions
            {
                MaxDegreeOfParallelism = Convert.ToInt32(parallelism)
            };
        }
        /// <param name="g">Información General del Reporte Masivo</param>
        /// <param name="mr">Reporte a Generar</param>
        /// <param name="culture"> Idioma actual</param>
        private static byte[] getReportCompany(MassiveReportGeneralInfo g, MassiveReport mr, String culture)
        {
            // Sets the UI culture of the current thread before any data set is built or any
            // localized text is read. The second argument lets user overrides of that culture
            // apply, and the setting stays on this thread after the method returns.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture, true);
            // The front-page data set feeds both the main report and the `crPortada` subreport.
            var dsPortada = GetCompanyFront(g, mr, culture);
            var dsGrafica = GetGraphResult(g.GraphRanges, mr.GraphInfo, g.Competences, g.WithBasicCompetences);
            var dsInterpretaciones = GetCompanyInterpretations(g, mr.Interpretations, mr.PersonInfo.ppi);
            // The talent-management data is built even when neither flag uses it, because
            // `crRequeriments` can still need `dsCursos` through `ShowStructureCompetences`.
            var dsCursos = GetCompanyTalentManagement(g, mr, culture);

            using (ReportDocument reporte = new ReportDocument())
            {
                // The template must be loaded before any data source or parameter is set. The
                // subreport names used below must exist in it.
                reporte.Load(g.ReportPath);
                reporte.SetDataSource(dsPortada);
                reporte.Subreports["crPortada"].SetDataSource(dsPortada);
                reporte.Subreports["crGrafica"].SetDataSource(dsGrafica);
                // With talent management on, the requirement, interpretation, recommendation,
                // course, program and technical-course subreports are bound, along with the course
                // titles and texts. Otherwise only `crInterpretaciones`, and optionally
                // `crRequeriments`, are bound.
                if (g.ShowTalentManagement)
                {
                    reporte.Subreports["crRequeriments"].SetDataSource(dsCursos.Requeriments);
                    reporte.Subreports["crCompanyInterpretations"].SetDataSource(dsCursos.Interpretations);
                    reporte.Subreports["crCompanyRecomendations"].SetDataSource(dsCursos.Recomendations);
                    reporte.Subreports["crEvaluateCourses"].SetDataSource(dsCursos.Courses);
                    reporte.Subreports["crEvaluatePrograms"].SetDataSource(dsCursos.Programs);
                    reporte.Subreports["crCoursesTechnical"].SetDataSource(dsCursos.TechnicalCources);
                    reporte.SetParameterValue("ppTitlePersonal", LngPyxoomHelper.CourseTitlePersonal);
                    reporte.SetParameterValue("ppTitlePersonal", LngPyxoomHelper.CourseTitlePersonal);
                    reporte.SetParameterValue("ppTitlePersonal", LngPyxoomHelper.CourseTitlePersonal);
                    reporte.SetParameterValue("ppTitleTecnical", LngPyxoomHelper.CourseTitleTecnical);
                    reporte.SetParameterValue("ppTitleTecnical", LngPyxoomHelper.CourseTitleTecnical);
                    reporte.SetParameterValue("ppTitleTecnical", LngPyxoomHelper.CourseTitleTecnical);
                    reporte.SetParameterValue("TextDesc1", LngPyxoomHelper.TextDesc1);
                    reporte.SetParameterValue("TextDesc1", LngPyxoomHelper.TextDesc1);
                    reporte.SetParameterValue("TextDesc1", LngPyxoomHelper.TextDesc1);
                    reporte.SetParameterValue("TextDesc2", LngPyxoomHelper.TextDesc2);
                    reporte.SetParameterValue("TextDesc2", LngPyxoomHelper.TextDesc2);
                    reporte.SetParameterValue("TextDesc2", LngPyxoomHelper.TextDesc2);
                    reporte.SetParameterValue("TextDesc3", LngPyxoomHelper.TextDesc3);
                    reporte.SetParameterValue("TextDesc3", LngPyxoomHelper.TextDesc3);
                    reporte.SetParameterValue("TextDesc3", LngPyxoomHelper.TextDesc3);
                    reporte.SetParameterValue("ppAditionalNote", LngPyxoomHelper.NoteNoCourses);
                    reporte.SetParameterValue("ppAditionalNote", LngPyxoomHelper.NoteNoCourses);
                    reporte.SetParameterValue("ppAditionalNote", LngPyxoomHelper.NoteNoCourses);
                }
                else
                {
                    if (g.ShowStructureCompetences)
                    {
                        reporte.Subreports["crRequeriments"].SetDataSource(dsCursos.Requeriments);
                    }
                    // `dsInterpretaciones` is used only in this branch. It comes from
                    // `mr.Interpretations` and the person info `ppi`.
                    reporte.Subreports["crInterpretaciones"].SetDataSource(dsInterpretaciones);
                }

                // The stream is rewound before copying, and its length is converted to `int`, so
                // an export over `int.MaxValue` bytes would throw.
                using (Stream ms = reporte.ExportToStream(ExportFormatType.PortableDocFormat))
                {
                    var toBytes = new byte[ms.Length];
                    ms.Position = 0;
                    ms.Read(toBytes, 0, Convert.ToInt32(ms.Length));
                    return toBytes.ToArray();
                }
            }
        }

        private static byte[] getReportEvaluate(MassiveReportGeneralInfo g, MassiveReport mr, String culture)
        {

            // As in the company report, this thread's UI culture is set before the front page and
            // the talent-management data are built.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture, true);
            var dsPortada = GetEvaluateFront(g, mr, culture);
            var dsGrafica = GetEvaluateGraph(mr.GraphInfo, g.Competences);
            // One talent-management result supplies five subreports: requirements,
            // interpretations, recommendations, courses and technical courses.
            var vmCourses = GetEvaluateTalentManagement(g, mr, culture);

            var dsPerformance = vmCourses.Requeriments;
            var dsInterpretacion = vmCourses.Interpretations;
            var dsCourses = vmCourses.Courses;
            var dsTechnicalCourses = vmCourses.TechnicalCources;
            var dsOutcomeCourses = vmCourses.Recomendations;


            using (ReportDocument reporte = new ReportDocument())
            {
                // This layout binds its subreports unconditionally, so the template at
                // `g.ReportPath` must contain every `crEvaluate` subreport named here as well as
                // `crGrafica`.
                reporte.Load(g.ReportPath);
                reporte.SetDataSource(dsPortada);
                reporte.Subreports["crGrafica"].SetDataSource(dsGrafica);
                reporte.Subreports["crEvaluateRequeriments"].SetDataSource(dsPerformance);
                reporte.Subreports["crEvaluateInterpretations"].SetDataSource(dsInterpretacion);
                reporte.Subreports["crEvaluateResults"].SetDataSource(dsOutcomeCourses);
                reporte.Subreports["crEvaluateCourses"].SetDataSource(dsCourses);
                reporte.Subreports["crEvaluateCoursesTechnical"].SetDataSource(dsTechnicalCourses);
                // Fills the note, description texts and course titles from `LngPyxoomHelper` under
                // the culture set at the start of the method.
                reporte.SetParameterValue("ppAditionalNote", LngPyxoomHelper.NoteNoCourses);
                reporte.SetParameterValue("TextDesc1", LngPyxoomHelper.TextDesc1);
                reporte.SetParameterValue("TextDesc2", LngPyxoomHelper.TextDesc2);
                reporte.SetParameterValue("TextDesc3", LngPyxoomHelper.TextDesc3);
                reporte.SetParameterValue("ppTitleTecnical", LngPyxoomHelper.CourseTitleTecnical);
                reporte.SetParameterValue("ppTitlePersonal", LngPyxoomHelper.CourseTitlePersonal);
                reporte.SetParameterValue("ppAditionalNote", LngPyxoomHelper.NoteNoCourses);
                reporte.SetParameterValue("TextDesc1", LngPyxoomHelper.TextDesc1);
                reporte.SetParameterValue("TextDesc2", LngPyxoomHelper.TextDesc2);
                reporte.SetParameterValue("TextDesc3", LngPyxoomHelper.TextDesc3);
                reporte.SetParameterValue("ppTitleTecnical", LngPyxoomHelper.CourseTitleTecnical);
                reporte.SetParameterValue("ppTitlePersonal", LngPyxoomHelper.CourseTitlePersonal);
                // The PDF bytes are copied out before the `using` blocks dispose the stream and
                // the report document.
                using (Stream ms = reporte.ExportToStream(ExportFormatType.PortableDocFormat))
                {
                    var toBytes = new byte[ms.Length];
                    ms.Position = 0;
                    ms.Read(toBytes, 0, Convert.ToInt32(ms.Length));
                    return toBytes.ToArray();
                }
            }
        } 
    }
}
