/*
 * Loads the data for the per-person competence reports (company and evaluated-person versions) and
 * for figures grouped over a list of person-process ids. Most methods open their own
 * ElrerioDataContext and read rows. Where a row needs translating or decrypting, they first
 * materialize with ToList, so TextOf and sDecrypt run in memory while the context is still open.
 * Translated text comes from Texto_idioma through TextOf, using a language id resolved once per
 * call from the culture. When no translation exists, it falls back to the stored name, which is
 * mostly decrypted. Interpretation, recommendation and course rows are tied to the person's stored
 * competence results by competence id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Model.Clases;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// Datos de los reportes de competencias (empresa y evaluado) e integral por persona en proceso
    /// </summary>
    public partial class ModelReportsMasive
    {
        /// <summary>
        /// Resolves the culture string to the language id used by every Texto_idioma lookup in
        /// these methods; each public caller resolves it once, before its query.
        /// </summary>
        private static int LanguageOf(string culture)
        {
            return new ModelReports().getIdioma(culture);
        }

        /// <summary>
        /// Returns null when the row has no text id or no translation in that language, so callers
        /// can chain ?? to their own fallback. Each call is a separate query, so a list of N rows
        /// costs N lookups.
        /// </summary>
        private static string TextOf(ElrerioDataContext context, long? textId, int languageId)
        {
            return textId == null ? null : context.Texto_idioma.Where(t => t.id_texto == textId && t.id_idioma == languageId).Select(t => t.texto).FirstOrDefault();
        }

        /// <summary>
        ///     Etiquetas del eje de la gráfica de competencias (de 10 en 10 hasta 100)
        /// </summary>
        public static List<string> GetGraphRanges(string culture)
        {
            // Always ten labels, "10" through "100"; the culture argument does not change them.
            return Enumerable.Range(1, 10).Select(i => (i * 10).ToString()).ToList();
        }

        /// <summary>
        /// Lists each competence used by any model of the company once, with translated name and
        /// description or, failing that, the decrypted stored ones.
        /// </summary>
        public static List<CompetenceDecript> GetCompetencesByCompany(int companyId, string culture)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                int languageId = LanguageOf(culture);
                // Distinct runs in SQL on the selected columns, so a competence shared by several
                // models collapses to one row. ToList follows so that TextOf and sDecrypt, which
                // cannot be translated to SQL, run in memory.
                return (from M in context.Modelo
                        join MC in context.Modelo_Competencias on M.id_modelo equals MC.id_modelo
                        join VC in context.Var_Competencias on MC.id_var_competencia equals VC.id_var_competencia
                        where M.id_empresa == companyId
                        select new { VC.id_var_competencia, VC.nombre, VC.descripcion, VC.id_texto, VC.id_texto_desc }).Distinct().ToList()
                       .Select(c => new CompetenceDecript
                       {
                           Id = c.id_var_competencia,
                           Name = TextOf(context, c.id_texto, languageId) ?? sDecrypt(c.nombre),
                           Descr = TextOf(context, c.id_texto_desc, languageId) ?? sDecrypt(c.descripcion)
                       }).ToList();
            }
        }

        /// <summary>
        /// Maps each of the company's development level ids to its translated name, falling back to
        /// the stored name as is (not decrypted). The first ToList loads the rows so the
        /// translation runs in memory.
        /// </summary>
        public static Dictionary<int, string> GetLevelsDes(int companyId, string culture)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                int languageId = LanguageOf(culture);
                return context.Nivel_Desarrollo.Where(n => n.id_empresa == companyId).ToList()
                              .ToDictionary(n => n.id_nivel_desarrollo, n => TextOf(context, n.id_texto, languageId) ?? n.nombre_nivel_desarrollo);
            }
        }

        /// <summary>
        ///     Rendimiento promedio de los contratados (estatus 2) por vacante de las personas en proceso
        /// </summary>
        public static Dictionary<int, decimal?> GetAverageHiredGroup(List<int> lPP)
        {
            // The average spans every hired person in the same vacancies, not only the ids passed
            // in. A vacancy with no hired rows is absent from the result. Average over decimal?
            // skips nulls, but rows with -1 are not excluded here.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Materialized to an array so the second query can use it as a plain IN list of
                // vacancy ids.
                int[] vIds = context.Persona_Proceso.Where(f => lPP.Contains(f.id_persona_proceso)).Select(f => f.id_vacante).Distinct().ToArray();
                return (from IC in context.Indicadores_Competencias
                        join PP in context.Persona_Proceso on IC.id_persona_proceso equals PP.id_persona_proceso
                        where vIds.Contains(PP.id_vacante) && PP.id_estatus_persona == (int)PersonStatusCode.CON
                        group IC by PP.id_vacante into grp
                        select new { id_vacante = grp.Key, rend = grp.Average(f => f.rendimiento) }).ToDictionary(f => f.id_vacante, f => f.rend);
            }
        }

        /// <summary>
        ///     Rendimiento promedio por vacante de las personas en proceso (sin los no calculados)
        /// </summary>
        public static Dictionary<int, decimal?> GetAverageVacancyYield(List<int> lPP)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Same vacancy collection as GetAverageHiredGroup; here every person in those
                // vacancies counts, whatever their status.
                int[] vIds = context.Persona_Proceso.Where(f => lPP.Contains(f.id_persona_proceso)).Select(f => f.id_vacante).Distinct().ToArray();
                // Both -1 and null are dropped before averaging. Example: yields 80, 60, -1 and
                // null in one vacancy give (80 + 60) / 2 = 70.
                return (from IC in context.Indicadores_Competencias
                        join PP in context.Persona_Proceso on IC.id_persona_proceso equals PP.id_persona_proceso
                        where vIds.Contains(PP.id_vacante) && IC.rendimiento != -1 && IC.rendimiento != null
                        group IC by PP.id_vacante into grp
                        select new { id_vacante = grp.Key, rend = grp.Average(f => f.rendimiento) }).ToDictionary(f => f.id_vacante, f => f.rend);
            }
        }

        /// <summary>
        ///     Portada del reporte de competencias para la empresa
        /// </summary>
        public static ReportCompFrontInfo GetFrontInfoCompany(int personProcessID, int vacancyID, string culture)
        {
            // Builds the cover fields for the company report. The culture picks both the
            // translation language and the date format.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                int languageId = LanguageOf(culture);
                // A vacancy id of 0 means "not given", so it is looked up from the person-process
                // before the report date is read.
                if (vacancyID == 0)
                    vacancyID = GetVacancyIdByPersonProcess(personProcessID, context);
                // Position and schooling are left joins, so a missing one yields null Position or
                // School rather than dropping the person. Single throws when the person-process or
                // its person row does not exist.
                var f = (from PP in context.Persona_Proceso
                         join P in context.Persona on PP.id_persona equals P.id_persona
                         join PU in context.Puesto on PP.id_puesto equals PU.id_puesto into pus
                         from PU in pus.DefaultIfEmpty()
                         join ES in context.Escolaridad on P.id_escolaridad equals ES.id_escolaridad into ess
                         from ES in ess.DefaultIfEmpty()
                         where PP.id_persona_proceso == personProcessID
                         select new { P, Position = PU.nombre, School = ES.id_texto_esc }).Single();
                // Only the first indicator row is used; when there is none, every indicator field
                // below stays null.
                var ind = context.Indicadores_Competencias.FirstOrDefault(i => i.id_persona_proceso == personProcessID);
                DateTime? reportDate = GetReportDate(vacancyID, context);
                int companyId = GetCompanyIdByPersonProcessId(personProcessID, context);
                // Ages come out as "<n> Años", or "S.D" without a birth date. Yields print with
                // "0.##", so 85 gives "85" and 85.456 gives "85.46". Pru joins the distinct test
                // abbreviations with commas, for example "A,B". The nested queries run while the
                // context is still open.
                return new ReportCompFrontInfo
                {
                    Ano = f.P.fecha_nacimiento == null ? "S.D" : new ModelBase().GetAge(f.P.fecha_nacimiento) + " Años",
                    Esc = TextOf(context, f.School, languageId),
                    Ins = f.P.institucion_educativa,
                    Car = f.P.carrera,
                    Emp = f.P.ultima_empresa,
                    UPu = f.P.ultimo_puesto,
                    Fec = reportDate.HasValue ? reportDate.Value.ToString(culture == "en-US" ? "MM/dd/yyyy" : "dd/MM/yyyy") : string.Empty,
                    Pto = f.Position,
                    Pru = string.Join(",", (from PPE in context.Persona_Proceso_Examen
                                            join EP in context.Examen_persona on PPE.id_examen_persona equals EP.id_examen_persona
                                            join C in context.Cuestionario on EP.id_cuestionario equals C.id_cuestionario
                                            join PR in context.Prueba on C.id_prueba equals PR.id_prueba
                                            where PPE.id_persona_proceso == personProcessID
                                            select PR.abreviatura).Distinct().ToArray()),
                    Lan = (from IP in context.Idioma_Persona
                           join IC in context.Idioma_Catalogo on IP.id_idioma equals IC.id_idioma
                           where IP.id_persona == f.P.id_persona
                           select IC.nombre).ToArray(),
                    Ren = ind == null || ind.rendimiento == null ? null : ind.rendimiento.Value.ToString("0.##"),
                    Exc = ind == null || ind.excedente == null ? null : ind.excedente.Value.ToString("0.##"),
                    Cla = ind == null ? null : ind.clasificacion,
                    RGB = ind == null ? null : ind.rgb,
                    Col = ind == null ? null : ind.color,
                    RBo = ind == null || ind.rendimientoBasico == null ? null : ind.rendimientoBasico.Value.ToString("0.##"),
                    SRb = ActiveBasicCompetence(companyId).ToString()
                };
            }
        }

        /// <summary>
        ///     Portada del reporte de competencias para el evaluado
        /// </summary>
        public static ReportCompFrontEvaluateInfo GetFrontInfoEvaluate(int personProcessID, int vacancyID, string culture)
        {
            // Fills only age, career and application date for the evaluated person's cover. Single
            // throws if the person-process has no person row.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                var p = (from PP in context.Persona_Proceso
                         join P in context.Persona on PP.id_persona equals P.id_persona
                         where PP.id_persona_proceso == personProcessID
                         select P).Single();
                return new ReportCompFrontEvaluateInfo
                {
                    Ano = p.fecha_nacimiento == null ? "S.D" : new ModelBase().GetAge(p.fecha_nacimiento) + " Años",
                    Car = p.carrera,
                    Fec = GetApplicationDate(context, personProcessID)
                };
            }
        }

        /// <summary>
        /// Identity data for one person-process. Position is a left join, so without one jpi and
        /// ptp become 0, and loi and jpn become null. First name and paternal surname are decrypted
        /// individually, and the full name is assembled by GetFullName_.
        /// </summary>
        public static ReportPersonInfo GetPersonInfo(int personProcessID, int vacancyID, string culture)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                if (vacancyID == 0)
                    vacancyID = GetVacancyIdByPersonProcess(personProcessID, context);
                // Single makes a missing person-process id fail loudly instead of returning an
                // empty report.
                var f = (from PP in context.Persona_Proceso
                         join P in context.Persona on PP.id_persona equals P.id_persona
                         join PU in context.Puesto on PP.id_puesto equals PU.id_puesto into pus
                         from PU in pus.DefaultIfEmpty()
                         where PP.id_persona_proceso == personProcessID
                         select new { PP, P, PU }).Single();
                // When vacancyID arrives as 0, it has already been replaced above, so vid and iev
                // use the looked-up vacancy.
                return new ReportPersonInfo
                {
                    pid = f.P.id_persona,
                    ppi = f.PP.id_persona_proceso,
                    jpi = f.PP.id_puesto ?? 0,
                    loi = f.PU == null ? null : f.PU.id_nivel_organizacional,
                    ptp = f.PU == null ? 0 : f.PU.id_perfil,
                    vid = vacancyID,
                    iev = GetIsEvent(vacancyID),
                    pfn = GetFullName_(f.P.primer_nombre, f.P.segundo_nombre, f.P.apellido_paterno, f.P.apellido_materno),
                    pnf = sDecrypt(f.P.primer_nombre),
                    pnl = sDecrypt(f.P.apellido_paterno),
                    jpn = f.PU == null ? null : f.PU.nombre,
                    gen = f.P.sexo,
                    photo = f.P.fotografia == null ? null : f.P.fotografia.ToArray()
                };
            }
        }

        /// <summary>
        ///     Gráfica de competencias para la empresa: por competencia una fila de la persona (vpr, su valor) y una del
        ///     perfil (vpf, su rango), cada una con el id de la competencia
        /// </summary>
        public static ReportGraphInfo[] GetGraphInfo(int personProcesID, int? levelOrgID, int? profileID, int vacancyID, List<CompetenceDecript> competences)
        {
            // Profile details are loaded once and searched in memory per result.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                var details = context.Detalle_Competencias.Where(d => d.id_perfil == profileID).ToList();
                // Each stored result yields two rows. Example: competence 7 with value 65 and
                // profile range 70 gives {tipo 1, ran 65, vpr 7, vpf 0} and {tipo 2, ran 70, vpr
                // 0, vpf 7}. The name comes from the list passed in, and is empty when it is not
                // there.
                return context.Resultado_Competencia_Persona_Proceso.Where(r => r.id_persona_proceso == personProcesID).ToList()
                              .SelectMany(r =>
                              {
                                  // No detail for the competence in this profile means bas is 0.
                                  var d = details.FirstOrDefault(b => b.id_var_competencia == r.id_var_competencia);
                                  return new[] { 1, 2 }.Select(tipo => new ReportGraphInfo
                                  {
                                      vci = r.id_var_competencia,
                                      ran = tipo == 1 ? r.valor : r.rango_perfil,
                                      cla = r.clave == true ? 1 : 0,
                                      vpf = tipo == 2 ? r.id_var_competencia : 0,
                                      vpr = tipo == 1 ? r.id_var_competencia : 0,
                                      nom = competences.Where(c => c.Id == r.id_var_competencia).Select(c => c.Name).FirstOrDefault() ?? string.Empty,
                                      tipo = tipo,
                                      bas = d != null && d.basica == true ? 1 : 0
                                  });
                              }).ToArray();
            }
        }

        /// <summary>
        /// Both bounds are inclusive, and the first matching range in list order wins. With ranges
        /// [0,50] and [51,100], the value 50.5 matches neither, and null comes back.
        /// </summary>
        private static Rango_Competencia RangeOf(List<Rango_Competencia> ranges, decimal value)
        {
            return ranges.FirstOrDefault(g => g.rango_inf <= value && value <= g.rango_sup);
        }

        /// <summary>
        ///     Interpretación por competencia según el rango del valor obtenido y el nivel organizacional
        /// </summary>
        public static ReportInterprInfo[] GetCompetencesInterpretation(int personProcessID, int? levelOrgID, int vacancyID, string culture)
        {
            // Gives one interpretation per stored result. It always uses the evaluated-person text
            // (interpretacion_evaluado); the culture does not affect it.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // The company comes from the person-process and vacancy, so the ranges and
                // interpretations below are that company's own.
                int companyId = GetCompanyIdByPersonProcessID(context, personProcessID, vacancyID);
                var ranges = context.Rango_Competencia.Where(r => r.id_empresa == companyId).ToList();
                return context.Resultado_Competencia_Persona_Proceso.Where(r => r.id_persona_proceso == personProcessID).ToList()
                              .Select(r =>
                              {
                                  var range = RangeOf(ranges, r.valor);
                                  // No matching range skips the query and leaves the text null;
                                  // otherwise one query per result filters by company,
                                  // organizational level, competence and range.
                                  var text = range == null ? null : context.Interpretacion_Competencias
                                      .Where(i => i.id_empresa == companyId && i.id_nivel_organizacional == levelOrgID && i.id_var_competencia == r.id_var_competencia && i.id_rango_competencia == range.id_rango_competencia)
                                      .Select(i => i.interpretacion_evaluado).FirstOrDefault();
                                  return new ReportInterprInfo { cat = r.id_var_competencia, tex = sDecrypt(text), val = r.valor };
                              }).ToArray();
            }
        }

        /// <summary>
        ///     Requerimientos del puesto: valor del perfil y descriptor del rango por competencia
        /// </summary>
        public static ReportAdmTalReqInfo[] GetRequisitionJobByPersonProcesID(int personProcessID, int companyId, string culture)
        {
            // The position's profile gives one row per required competence, with its value and the
            // company's descriptor for the rounded range.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // The inner join to Puesto means a person-process without a position gives null
                // here.
                var pp = (from PP in context.Persona_Proceso
                          join PU in context.Puesto on PP.id_puesto equals PU.id_puesto
                          where PP.id_persona_proceso == personProcessID
                          select new { PU.id_perfil, PU.id_nivel_organizacional }).SingleOrDefault();
                // Both a missing process and a missing position return an empty array instead of
                // throwing.
                if (pp == null)
                    return new ReportAdmTalReqInfo[0];
                var descriptors = context.Descriptor_Competencia.Where(d => d.id_empresa == companyId && d.id_nivel_organizacional == pp.id_nivel_organizacional).ToList();
                // The range is the profile value divided by 10 and rounded with Math.Round's
                // default to-even rule. So 75 gives 7.5, rounded to 8, and 65 gives 6.5, rounded
                // to 6. A descriptor is picked only when its rango equals that number.
                return context.Detalle_Competencias.Where(d => d.id_perfil == pp.id_perfil).ToList()
                              .Select(d => new ReportAdmTalReqInfo
                              {
                                  vci = d.id_var_competencia,
                                  val = d.valor,
                                  tex = descriptors.Where(x => x.id_var_competencia == d.id_var_competencia && x.rango == (int)Math.Round(d.valor / 10)).Select(x => x.descriptor).FirstOrDefault()
                              }).ToArray();
            }
        }

        /// <summary>
        ///     Nivel de desarrollo asignado a cada competencia de la persona en proceso
        /// </summary>
        public static ReportAdmTalCompByLevelDes[] GetDesLevelsComp(int personProcessID, int companyId)
        {
            // Rows follow the recommendation results, one per assigned development level. Value
            // and profile range come from the competence results already loaded, matched by
            // competence id.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Loaded once, so the per-row lookups below run in memory.
                var values = context.Resultado_Competencia_Persona_Proceso.Where(r => r.id_persona_proceso == personProcessID).ToList();
                return context.Resultado_Recomendacion_Persona_Proceso.Where(r => r.id_persona_proceso == personProcessID).ToList()
                              .Select(r => new ReportAdmTalCompByLevelDes
                              {
                                  vci = r.id_var_competencia,
                                  ndi = r.id_nivel_desarrollo,
                                  val = values.Where(v => v.id_var_competencia == r.id_var_competencia).Select(v => v.valor).FirstOrDefault(),
                                  ran = values.Where(v => v.id_var_competencia == r.id_var_competencia).Select(v => v.rango_perfil).FirstOrDefault()
                              }).ToArray();
            }
        }

        /// <summary>
        /// Built on GetDesLevelsComp, so it returns one row per recommendation result. byCompany
        /// chooses the company text or the evaluated-person text of the same interpretation.
        /// </summary>
        public static ReportAdmTalIntInfo[] GetInterpretationCompByPP(int personProcessID, int companyId, int? levelOrgID, bool byCompany, string culture)
        {
            ReportAdmTalCompByLevelDes[] results = GetDesLevelsComp(personProcessID, companyId);
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                var ranges = context.Rango_Competencia.Where(r => r.id_empresa == companyId).ToList();
                return results.Select(r =>
                {
                    // A value that took the default because the competence had no result is still
                    // matched against the ranges like any other value.
                    var range = RangeOf(ranges, r.val);
                    var interp = range == null ? null : context.Interpretacion_Competencias
                        .FirstOrDefault(i => i.id_empresa == companyId && i.id_nivel_organizacional == levelOrgID && i.id_var_competencia == r.vci && i.id_rango_competencia == range.id_rango_competencia);
                    return new ReportAdmTalIntInfo { vci = r.vci, ndi = r.ndi, tex = interp == null ? null : sDecrypt(byCompany ? interp.interpretacion_empresa : interp.interpretacion_evaluado) };
                }).ToArray();
            }
        }

        /// <summary>
        /// One row per recommendation result joined to its recommendation. byCompany picks
        /// texto_empresa or texto_evaluado before decrypting.
        /// </summary>
        public static ReportAdmTalRecInfo[] GetRecomendationCompByPP(int personProcessID, bool byCompany, string culture)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return (from RR in context.Resultado_Recomendacion_Persona_Proceso
                        join RD in context.Recomendacion_Desarrollo on RR.id_recomendacion equals RD.id_recomendacion
                        where RR.id_persona_proceso == personProcessID
                        select new { RR.id_var_competencia, RR.id_nivel_desarrollo, RD.texto_empresa, RD.texto_evaluado }).ToList()
                       .Select(r => new ReportAdmTalRecInfo { vci = r.id_var_competencia, ndi = r.id_nivel_desarrollo, tex = sDecrypt(byCompany ? r.texto_empresa : r.texto_evaluado) })
                       .ToArray();
            }
        }

        /// <summary>
        /// Courses assigned to the person-process, filtered by whether the course is a program
        /// (bit_programa equals isProgram) and ordered by orden. conCurso is always true in these
        /// rows.
        /// </summary>
        public static ReportAdmTalCurInfo[] GetCoursesByPP(int personProcessID, bool isProgram)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                var values = context.Resultado_Competencia_Persona_Proceso.Where(r => r.id_persona_proceso == personProcessID).ToList();
                // The development level is a left join, so a course row without one keeps nnd null
                // instead of disappearing.
                return (from RC in context.Resultado_Curso_Persona_Proceso
                        join CU in context.Curso on RC.id_curso equals CU.id_curso
                        join ND in context.Nivel_Desarrollo on RC.id_nivel_desarrollo equals ND.id_nivel_desarrollo into nds
                        from ND in nds.DefaultIfEmpty()
                        where RC.id_persona_proceso == personProcessID && CU.bit_programa == isProgram
                        orderby RC.orden
                        select new { RC, CU, Level = ND.nombre_nivel_desarrollo }).ToList()
                       .Select(r => new ReportAdmTalCurInfo
                       {
                           cid = r.CU.id_curso,
                           vci = r.RC.id_var_competencia,
                           ndi = r.RC.id_nivel_desarrollo,
                           val = values.Where(v => v.id_var_competencia == r.RC.id_var_competencia).Select(v => v.valor).FirstOrDefault(),
                           ran = values.Where(v => v.id_var_competencia == r.RC.id_var_competencia).Select(v => v.rango_perfil).FirstOrDefault(),
                           ord = r.RC.orden,
                           prov = r.CU.proveedor,
                           sede = r.CU.Sede,
                           lnk = r.CU.link,
                           conCurso = true,
                           nnd = r.Level
                       }).ToArray();
            }
        }

        /// <summary>
        /// Distinct test ids behind the exams of the given person-processes. It is returned as a
        /// query, and callers run it with ToList.
        /// </summary>
        private static IQueryable<int> TestsOf(ElrerioDataContext context, List<int> lPP)
        {
            return (from PPE in context.Persona_Proceso_Examen
                    join EP in context.Examen_persona on PPE.id_examen_persona equals EP.id_examen_persona
                    join C in context.Cuestionario on EP.id_cuestionario equals C.id_cuestionario
                    where lPP.Contains(PPE.id_persona_proceso)
                    select C.id_prueba).Distinct();
        }

        /// <summary>
        ///     Variables psicométricas de las pruebas que presentaron las personas en proceso
        /// </summary>
        public static VarPsiDecript[] GetVarPsicometricaByCompany(List<int> lPP, string culture)
        {
            // Psychometric variables of the tests above, each with its test abbreviation. Names
            // fall back to the decrypted stored name, and a missing posicionamiento becomes 0.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                int languageId = LanguageOf(culture);
                var tests = TestsOf(context, lPP).ToList();
                return (from V in context.Var_Psicometricas
                        join P in context.Prueba on V.id_prueba equals P.id_prueba
                        where tests.Contains(V.id_prueba)
                        select new { V, P.abreviatura }).ToList()
                       .Select(v => new VarPsiDecript
                       {
                           Id = v.V.id_var_psicometrica,
                           IdPrueba = v.V.id_prueba,
                           Name = TextOf(context, v.V.id_texto, languageId) ?? sDecrypt(v.V.nombre),
                           Code = v.V.codigo,
                           posicion = v.V.posicionamiento ?? 0,
                           tipo = v.V.tipo,
                           CodePrueba = v.abreviatura
                       }).ToArray();
            }
        }

        /// <summary>
        ///     Rangos percentiles (esquema 2) de las pruebas que presentaron las personas en proceso, uno por rango
        /// </summary>
        public static List<RangesPsiList> GetRangesByCompany(List<int> lPP, string culture)
        {
            // Percentile ranges of the tests above, one entry per rango value, sorted ascending.
            // Rows with a null rango are left out.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                int languageId = LanguageOf(culture);
                var tests = TestsOf(context, lPP).ToList();
                // Grouping by rango keeps the first row of each group, so a rango shared by
                // several tests appears once. Which test's row is kept depends on the order the
                // rows come back. Example: rango 3 with percentiles 25 and 50 and no translated
                // text gives Column "R3" and Value "25-50".
                return context.Rangos_percentil.Where(r => tests.Contains(r.id_prueba) && r.rango != null).ToList()
                              .GroupBy(r => r.rango.Value).OrderBy(g => g.Key).Select(g => g.First())
                              .Select(r => new RangesPsiList
                              {
                                  Id = r.rango.Value,
                                  esq = 2,
                                  Code = TextOf(context, r.id_texto_codigo, languageId),
                                  Column = "R" + r.rango,
                                  Value = TextOf(context, r.id_texto, languageId) ?? (r.percentil_inf + "-" + r.percentil_sup)
                              }).ToList();
            }
        }

        /// <summary>
        ///     En la nube: si algún contrato de la empresa incluye el módulo de competencias
        /// </summary>
        public bool IsAdmonTalent(int companyId)
        {
            // True as soon as any contract-module row of the company points to the module with
            // code "COMP"; contract dates are not checked.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return (from C in context.Contratos
                        join CM in context.Contratos_Modulo on C.id_contrato equals CM.id_contrato
                        join M in context.Modulo on CM.id_modulo equals M.id_modulo
                        where C.id_empresa == companyId && M.codigo == "COMP"
                        select CM).Any();
            }
        }

        /// <summary>
        ///     Pruebas programadas en el proceso que aún no se contestan completas
        /// </summary>
        public static List<TestsForEvaluate> GetCompetencesTestsForEvaluate(int personProcessID)
        {
            // Lists tests from exams whose completada is not true. There is no Distinct, so a test
            // in several unfinished exams appears once per exam. prueba_presentada always starts
            // at 0.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return (from PPE in context.Persona_Proceso_Examen
                        join EP in context.Examen_persona on PPE.id_examen_persona equals EP.id_examen_persona
                        join C in context.Cuestionario on EP.id_cuestionario equals C.id_cuestionario
                        join P in context.Prueba on C.id_prueba equals P.id_prueba
                        where PPE.id_persona_proceso == personProcessID && EP.completada != true
                        select new { P.id_prueba, P.nombre }).ToList()
                       .Select(t => new TestsForEvaluate { prueba_requerida = t.id_prueba, descripcion = sDecrypt(t.nombre), prueba_presentada = 0 })
                       .ToList();
            }
        }
    }
}
