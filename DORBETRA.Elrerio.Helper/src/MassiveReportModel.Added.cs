using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Mvc;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Classes.Entitys.Reports;
using DORBETRA.Elrerio.Helper.Classes.Enums;
using DORBETRA.Elrerio.Utility;
using Ionic.Zip;
using Newtonsoft.Json;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class MassiveReportModel
    {
        /// <summary>
        /// Exactly "en-US" gives language 2. Any other culture, null included, gives 1.
        /// </summary>
        private static int LanguageOf(string culture)
        {
            return culture == "en-US" ? 2 : 1;
        }

        /// <summary>
        /// Translated text for the given text id and language, or null when no row matches.
        /// </summary>
        private static string TextOf(Entities context, long? textId, int languageId)
        {
            return context.Texto_idioma.Where(t => t.id_texto == textId && t.id_idioma == languageId).Select(t => t.texto).FirstOrDefault();
        }

        /// <summary>
        /// The report sections of the company, selected when the user chose them.
        /// </summary>
        internal static List<SelectListItem> SectionsGet(int companyId, int userId, int languageId)
        {
            using (var context = new Entities())
            {
                // Ids of the sections this user chose.
                var chosen = context.Seccion_Reporte_Usuario.Where(f => f.id_usuario == userId).Select(f => f.id_seccion_reporte).ToList();
                // bit_activo != false keeps the sections where the flag is true or null. Value
                // carries orden_seccion, not the id, while Selected is matched by id. The label
                // falls back to nombre_seccion when there is no translation, and each label costs
                // one query.
                return context.Seccion_Reporte.Where(f => f.id_empresa == companyId && f.bit_activo != false).OrderBy(f => f.orden_seccion).ToList()
                    .Select(f => new SelectListItem
                    {
                        Value = f.orden_seccion.ToString(),
                        Text = TextOf(context, f.id_texto, languageId) ?? f.nombre_seccion,
                        Selected = chosen.Contains(f.id_seccion_reporte)
                    }).ToList();
            }
        }

        /// <summary>
        /// Builds the integral report of each person process and saves them zipped under the
        /// registered file name; the process log follows the progress.
        /// </summary>
        internal static bool IntegralZipFileSave(MassiveReportGeneralInfo g, string personProcessIds, string fileDir, string keyCode)
        {
            using (var context = new Entities())
            {
                try
                {
                    // The zip is written under this registered name inside fileDir.
                    g.FileName = FileNameGet(context, g.MassiveReportId);
                    GetCompanyInfo(context, g, false);
                    int languageId = LanguageOf(g.Culture);
                    // keyCode arrives encrypted and is decrypted only for this call.
                    var reports = context.GetJsonReportPsiInfo(g.CompanyId, personProcessIds, languageId, Encryption.Decrypt(keyCode)).ToList();
                    // Names are decrypted after ToList, because the decryption runs in memory and
                    // not in the query.
                    var lPsi = (from v in context.Var_Psicometricas
                                join p in context.Prueba on v.id_prueba equals p.id_prueba
                                select new { v.id_var_psicometrica, v.id_prueba, v.nombre, v.codigo, v.posicionamiento, v.tipo, p.abreviatura }).ToList()
                                .Select(v => new VarPsiDecript { Id = v.id_var_psicometrica, IdPrueba = v.id_prueba, Name = Encryption.Decrypt(v.nombre), Code = v.codigo, posicion = v.posicionamiento ?? 0, tipo = v.tipo, CodePrueba = v.abreviatura })
                                .ToArray();
                    // Ten ranges per test code: columns R1 to R10 with values "1" to "10". For
                    // example, two distinct codes give 20 entries.
                    var ranges = lPsi.Select(v => v.CodePrueba).Distinct()
                        .SelectMany(code => Enumerable.Range(1, 10).Select(i => new RangesPsiList { Code = code, Column = "R" + i, Value = i.ToString() })).ToList();

                    int count = 0;
                    using (var zip = new ZipFile())
                    {
                        // One PDF entry per report, named pnf.pnl_ppi_Integral.pdf. For example,
                        // pnf A, pnl B and ppi 42 give A.B_42_Integral.pdf.
                        foreach (var r in reports)
                        {
                            var personInfo = JsonConvert.DeserializeObject<ReportPersonInfo>(r.personInfo);
                            zip.AddEntry(string.Format("{0}.{1}_{2}_Integral.pdf", personInfo.pnf, personInfo.pnl, personInfo.ppi), GetReportInt(r, g, personInfo, lPsi, ranges));
                            // Progress is logged after each entry. The count is pre-incremented,
                            // so the first entry of 10 reads "1 de 10".
                            LogUpd(context, g.MassiveReportId, ProcessReportStatus.Process, string.Format("{0} de {1}", ++count, reports.Count));
                        }
                        // The archive is written only after every entry has been built. A failure
                        // on any person means no file is saved here.
                        zip.Save(Path.Combine(fileDir, g.FileName));
                    }
                    // Final log entry, for example "10 de 10_Fin". With no reports it reads "0 de
                    // 0_Fin".
                    LogUpd(context, g.MassiveReportId, ProcessReportStatus.Compiling, string.Format("{0} de {1}_Fin", count, reports.Count));
                    return true;
                }
                catch (Exception ex)
                {
                    // Any failure, from the name lookup to the save, is logged as Error with its
                    // message and returned as false instead of thrown.
                    LogUpd(context, g.MassiveReportId, ProcessReportStatus.Error, string.Empty, ex.Message);
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns observacion as stored, or null when the vacancy does not exist.
        /// </summary>
        private static string GetVacancyName(Entities context, int vacancyId, int languageId)
        {
            return context.Vacante.Where(v => v.id_vacante == vacancyId).Select(v => v.observacion).FirstOrDefault();
        }

        /// <summary>
        /// The talent management section is shown when the company has development levels.
        /// </summary>
        private static bool GetIsShowTalentManagement(Entities context, int companyId)
        {
            return context.Nivel_Desarrollo.Any(n => n.id_empresa == companyId);
        }

        private static List<string> GetGraphRanges(Entities context, string culture)
        {
            // Labels "10", "20" … "100", that is, i * 10 for i from 1 to 10.
            return Enumerable.Range(1, 10).Select(i => (i * 10).ToString()).ToList();
        }

        private static List<CompetenceDecript> GetCompetencesByCompany(Entities context, int companyId, string culture)
        {
            int languageId = LanguageOf(culture);
            // Distinct competences across all of the company's models, so a competence shared by
            // several models appears once. The translation, or the stored text when there is none,
            // is decrypted either way.
            return (from m in context.Modelo
                    join mc in context.Modelo_Competencias on m.id_modelo equals mc.id_modelo
                    join vc in context.Var_Competencias on mc.id_var_competencia equals vc.id_var_competencia
                    where m.id_empresa == companyId
                    select vc).Distinct().ToList()
                    .Select(vc => new CompetenceDecript
                    {
                        Id = vc.id_var_competencia,
                        Name = Encryption.Decrypt(TextOf(context, vc.id_texto, languageId) ?? vc.nombre),
                        Descr = Encryption.Decrypt(TextOf(context, vc.id_texto_desc, languageId) ?? vc.descripcion)
                    }).ToList();
        }

        private static Dictionary<int, string> GetLevelsDes(Entities context, int companyId, string culture)
        {
            int languageId = LanguageOf(culture);
            // Keyed by level id. The name falls back to nombre_nivel_desarrollo when there is no
            // translation.
            return context.Nivel_Desarrollo.Where(n => n.id_empresa == companyId).ToList()
                .ToDictionary(n => n.id_nivel_desarrollo, n => TextOf(context, n.id_texto, languageId) ?? n.nombre_nivel_desarrollo);
        }

        private static void MassiveReportFillBasicInfo(Entities context, MassiveReport report, int companyId, long ppId)
        {
            // The left join keeps a process that has no position, and then JobPositionId and
            // OrgLevelId become 0. Single throws when the process id does not exist.
            var pp = (from p in context.Persona_Proceso
                      join pu in context.Puesto on p.id_puesto equals pu.id_puesto into pus
                      from pu in pus.DefaultIfEmpty()
                      where p.id_persona_proceso == ppId
                      select new { p.id_vacante, p.id_puesto, Level = pu.id_nivel_organizacional }).Single();
            report.VacancyId = pp.id_vacante;
            report.JobPositionId = pp.id_puesto ?? 0;
            report.OrgLevelId = pp.Level ?? 0;
        }

        private static ReportFrontInfo CompetencesFrontInfo(Entities context, int companyId, long ppId, int vacancyId, DateTime reportDate, bool withBasicCompetences, string culture)
        {
            int languageId = LanguageOf(culture);
            // Single requires the process and its person to exist. Position and schooling are left
            // joins and may be null.
            var f = (from pp in context.Persona_Proceso
                     join p in context.Persona on pp.id_persona equals p.id_persona
                     join pu in context.Puesto on pp.id_puesto equals pu.id_puesto into pus
                     from pu in pus.DefaultIfEmpty()
                     join es in context.Escolaridad on p.id_escolaridad equals es.id_escolaridad into ess
                     from es in ess.DefaultIfEmpty()
                     where pp.id_persona_proceso == ppId
                     select new { p, Position = pu.nombre, School = es.id_texto_esc }).Single();
            // Indicators may be missing. In that case every indicator field below is null.
            var ind = context.Indicadores_Competencias.FirstOrDefault(i => i.id_persona_proceso == ppId);
            DateTime birthday;
            // The birth date is stored encrypted as dd/MM/yyyy. If it does not parse, BirthDay is
            // null and the age is empty. Indicator numbers use "0.##", so 85.456 gives "85.46" and
            // 85 gives "85". SRb is "True" or "False".
            bool hasBirthday = DateTime.TryParseExact(Encryption.Decrypt(f.p.fecha_nacimiento), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out birthday);
            return new ReportFrontInfo
            {
                BirthDay = hasBirthday ? (DateTime?)birthday : null,
                Ano = hasBirthday ? GetAge(birthday).ToString() : string.Empty,
                Esc = Encryption.Decrypt(TextOf(context, f.School, languageId)),
                Ins = f.p.institucion_educativa,
                Car = f.p.carrera,
                Emp = f.p.ultima_empresa,
                UPu = f.p.ultimo_puesto,
                Fec = reportDate.ToString("dd/MM/yyyy"),
                Pto = f.Position,
                Pru = GetTestsProfileFound(context, companyId, ppId, languageId),
                Lan = (from ip in context.Idioma_Persona join ic in context.Idioma_Catalogo on ip.id_idioma equals ic.id_idioma where ip.id_persona == f.p.id_persona select ic.nombre).ToArray(),
                Ren = ind == null ? null : ind.rendimiento?.ToString("0.##"),
                Exc = ind == null ? null : ind.excedente?.ToString("0.##"),
                Cla = ind == null ? null : ind.clasificacion,
                RGB = ind == null ? null : ind.rgb,
                Col = ind == null ? null : ind.color,
                RBo = ind == null ? null : ind.rendimientoBasico?.ToString("0.##"),
                SRb = withBasicCompetences.ToString()
            };
        }

        private static ReportPersonInfo GetPersonInfo(Entities context, int companyId, long ppId, int vacancyId, string culture)
        {
            // The vacancy is left joined and IsEvent is cast to bool?, so a missing vacancy gives
            // false. A missing position gives jpi 0, ptp 0 and null name and level.
            var f = (from pp in context.Persona_Proceso
                     join p in context.Persona on pp.id_persona equals p.id_persona
                     join pu in context.Puesto on pp.id_puesto equals pu.id_puesto into pus
                     from pu in pus.DefaultIfEmpty()
                     join v in context.Vacante on pp.id_vacante equals v.id_vacante into vs
                     from v in vs.DefaultIfEmpty()
                     where pp.id_persona_proceso == ppId
                     select new { pp, p, pu, IsEvent = (bool?)v.bit_evento }).Single();
            var person = new ReportPersonInfo
            {
                pid = f.p.id_persona,
                ppi = f.pp.id_persona_proceso,
                jpi = f.pp.id_puesto ?? 0,
                loi = f.pu == null ? null : f.pu.id_nivel_organizacional,
                ptp = f.pu == null ? 0 : f.pu.id_perfil,
                vid = vacancyId,
                iev = f.IsEvent ?? false,
                pnf = Encryption.Decrypt(f.p.primer_nombre),
                pns = Encryption.Decrypt(f.p.segundo_nombre),
                pnl = Encryption.Decrypt(f.p.apellido_paterno),
                pnls = Encryption.Decrypt(f.p.apellido_materno),
                jpn = f.pu == null ? null : f.pu.nombre,
                gen = f.p.sexo,
                photo = f.p.fotografia
            };
            return person;
        }

        private static ReportGraphInfo[] GetGraphInfo(Entities context, long ppId, int? orgLevelId, int profileId, int vacancyId, List<CompetenceDecript> competences)
        {
            // The profile's competences, used only to flag the basic ones.
            var basic = context.Detalle_Competencias.Where(d => d.id_perfil == profileId).ToList();
            // Per competence the person's value (tipo 1, vpr) and the profile's (tipo 2, vpf), as both charts read them.
            return context.Resultado_Competencia_Persona_Proceso.Where(r => r.id_persona_proceso == ppId).ToList()
                .SelectMany(r =>
                {
                    var d = basic.FirstOrDefault(b => b.id_var_competencia == r.id_var_competencia);
                    // Math.Round rounds halves to even, so 72.5 gives 72 and 73.5 gives 74.
                    return new[] { 1, 2 }.Select(tipo => new ReportGraphInfo
                    {
                        vci = r.id_var_competencia,
                        ran = tipo == 1 ? r.valor : r.rango_perfil,
                        cen = false,
                        cla = r.clave == true ? 1 : 0,
                        vpf = tipo == 2 ? (int?)Math.Round(r.rango_perfil ?? 0) : 0,
                        vpr = tipo == 1 ? (int)Math.Round(r.valor) : 0,
                        nom = competences.Where(c => c.Id == r.id_var_competencia).Select(c => c.Name).FirstOrDefault(),
                        tipo = tipo,
                        bas = d != null && d.basica ? 1 : 0
                    });
                }).ToArray();
        }

        private static ReportInterprInfo[] GetCompetencesInterpretation(Entities context, int companyId, long ppId, int orgLevelId, string culture)
        {
            // Ranges are loaded once per call and matched in memory.
            var ranges = context.Rango_Competencia.Where(r => r.id_empresa == companyId).ToList();
            return context.Resultado_Competencia_Persona_Proceso.Where(r => r.id_persona_proceso == ppId).ToList()
                .Select(r =>
                {
                    // Both bounds are inclusive, and the first range that matches wins. With no
                    // matching range the text stays null.
                    var range = ranges.FirstOrDefault(g => g.rango_inf <= r.valor && r.valor <= g.rango_sup);
                    var text = range == null ? null : context.Interpretacion_Competencias
                        .Where(i => i.id_empresa == companyId && i.id_nivel_organizacional == orgLevelId && i.id_var_competencia == r.id_var_competencia && i.id_rango_competencia == range.id_rango_competencia)
                        .Select(i => i.interpretacion_evaluado).FirstOrDefault();
                    return new ReportInterprInfo { cat = r.id_var_competencia, tex = Encryption.Decrypt(text), val = r.valor };
                }).ToArray();
        }

        private static ReportAdmTalReqInfo[] GetRequisitionJobByPersonProcessID(Entities context, long ppId, int companyId, string culture)
        {
            // Inner join: a process without a position returns an empty array.
            var pp = (from p in context.Persona_Proceso join pu in context.Puesto on p.id_puesto equals pu.id_puesto where p.id_persona_proceso == ppId select new { pu.id_perfil, pu.id_nivel_organizacional }).SingleOrDefault();
            if (pp == null)
                return new ReportAdmTalReqInfo[0];
            var descriptors = context.Descriptor_Competencia.Where(d => d.id_empresa == companyId && d.id_nivel_organizacional == pp.id_nivel_organizacional).ToList();
            // The descriptor is the one whose rango equals valor / 10 rounded with halves to even.
            // For example, 74 gives 7, 75 gives 8 and 85 gives 8.
            return context.Detalle_Competencias.Where(d => d.id_perfil == pp.id_perfil).ToList()
                .Select(d => new ReportAdmTalReqInfo
                {
                    vci = d.id_var_competencia,
                    val = d.valor,
                    tex = descriptors.Where(x => x.id_var_competencia == d.id_var_competencia && x.rango == (int)Math.Round(d.valor / 10)).Select(x => x.descriptor).FirstOrDefault()
                }).ToArray();
        }

        private static ReportAdmTalCompByLevelDes[] GetDesLevelsComp(Entities context, long ppId, int companyId)
        {
            // Results are loaded once and matched by competence. A recommendation whose competence
            // has no result gets default val and ran.
            var values = context.Resultado_Competencia_Persona_Proceso.Where(r => r.id_persona_proceso == ppId).ToList();
            return context.Resultado_Recomendacion_Persona_Proceso.Where(r => r.id_persona_proceso == ppId).ToList()
                .Select(r => new ReportAdmTalCompByLevelDes
                {
                    vci = r.id_var_competencia,
                    ndi = r.id_nivel_desarrollo,
                    val = values.Where(v => v.id_var_competencia == r.id_var_competencia).Select(v => v.valor).FirstOrDefault(),
                    ran = values.Where(v => v.id_var_competencia == r.id_var_competencia).Select(v => v.rango_perfil).FirstOrDefault()
                }).ToArray();
        }

        private static ReportAdmTalIntInfo[] GetInterpretationCompByPP(Entities context, long ppId, int? orgLevelId, bool byCompany, string culture)
        {
            // The company is taken from the process's person. A missing process yields company 0,
            // which normally matches no ranges.
            var results = GetDesLevelsComp(context, ppId, 0);
            int companyId = (from pp in context.Persona_Proceso join p in context.Persona on pp.id_persona equals p.id_persona where pp.id_persona_proceso == ppId select p.id_empresa).SingleOrDefault();
            var ranges = context.Rango_Competencia.Where(r => r.id_empresa == companyId).ToList();
            return results.Select(r =>
            {
                // Both bounds are inclusive, and the first range that matches wins. With no
                // matching range tex is null.
                var range = ranges.FirstOrDefault(g => g.rango_inf <= r.val && r.val <= g.rango_sup);
                var interp = range == null ? null : context.Interpretacion_Competencias
                    .Where(i => i.id_empresa == companyId && i.id_nivel_organizacional == orgLevelId && i.id_var_competencia == r.vci && i.id_rango_competencia == range.id_rango_competencia)
                    .FirstOrDefault();
                // byCompany chooses the company's text, otherwise the one written for the
                // evaluated person.
                return new ReportAdmTalIntInfo { vci = r.vci, ndi = r.ndi, tex = interp == null ? null : Encryption.Decrypt(byCompany ? interp.interpretacion_empresa : interp.interpretacion_evaluado) };
            }).ToArray();
        }

        /// <summary>
        /// byCompany chooses texto_empresa, otherwise texto_evaluado, and either one is decrypted.
        /// </summary>
        private static ReportAdmTalRecInfo[] GetRecomendationCompByPP(Entities context, long ppId, bool byCompany, string culture)
        {
            return (from rr in context.Resultado_Recomendacion_Persona_Proceso
                    join rd in context.Recomendacion_Desarrollo on rr.id_recomendacion equals rd.id_recomendacion
                    where rr.id_persona_proceso == ppId
                    select new { rr.id_var_competencia, rr.id_nivel_desarrollo, rd.texto_empresa, rd.texto_evaluado }).ToList()
                    .Select(r => new ReportAdmTalRecInfo { vci = r.id_var_competencia, ndi = r.id_nivel_desarrollo, tex = Encryption.Decrypt(byCompany ? r.texto_empresa : r.texto_evaluado) })
                    .ToArray();
        }

        private static ReportAdmTalCurInfo[] GetCoursesByPP(Entities context, long ppId, bool isProgram, string culture)
        {
            var values = context.Resultado_Competencia_Persona_Proceso.Where(r => r.id_persona_proceso == ppId).ToList();
            // Only programs or only plain courses, according to isProgram, in orden. A course
            // without a development level gets a null nnd.
            return (from rc in context.Resultado_Curso_Persona_Proceso
                    join cu in context.Curso on rc.id_curso equals cu.id_curso
                    join nd in context.Nivel_Desarrollo on rc.id_nivel_desarrollo equals nd.id_nivel_desarrollo into nds
                    from nd in nds.DefaultIfEmpty()
                    where rc.id_persona_proceso == ppId && cu.bit_programa == isProgram
                    orderby rc.orden
                    select new { rc, cu, Level = nd.nombre_nivel_desarrollo }).ToList()
                    .Select(r => new ReportAdmTalCurInfo
                    {
                        cid = r.cu.id_curso,
                        vci = r.rc.id_var_competencia,
                        ndi = r.rc.id_nivel_desarrollo,
                        val = values.Where(v => v.id_var_competencia == r.rc.id_var_competencia).Select(v => v.valor).FirstOrDefault(),
                        ran = values.Where(v => v.id_var_competencia == r.rc.id_var_competencia).Select(v => v.rango_perfil).FirstOrDefault(),
                        ord = r.rc.orden,
                        prov = r.cu.proveedor,
                        sede = r.cu.Sede,
                        lnk = r.cu.link,
                        conCurso = true,
                        nnd = r.Level
                    }).ToArray();
        }

        /// <summary>
        /// The tests of the position's profile still to answer in the process.
        /// </summary>
        private static List<TestsForEvaluate> GetCompetencesTestsForEvaluate(Entities context, int companyId, long personProcessId, int languageId)
        {
            // Gives 0 when the process or its position is missing.
            int jobPositionId = context.Persona_Proceso.Where(f => f.id_persona_proceso == personProcessId).Select(f => f.id_puesto ?? 0).SingleOrDefault();
            // Tests with a completed exam in this process. A done test gets an empty description
            // and its own id as prueba_presentada, while a pending one keeps its name and gets 0.
            var done = (from ppe in context.Persona_Proceso_Examen
                        join ep in context.Examen_persona on ppe.id_examen_persona equals ep.id_examen_persona
                        join c in context.Cuestionario on ep.id_cuestionario equals c.id_cuestionario
                        where ppe.id_persona_proceso == personProcessId && ep.completada == true
                        select c.id_prueba).ToList();
            return ProcessModel.GetTestsProfile(context, jobPositionId, companyId)
                .Select(t => new TestsForEvaluate { prueba_requerida = t.id_prueba, descripcion = done.Contains(t.id_prueba) ? string.Empty : t.nombre, prueba_presentada = done.Contains(t.id_prueba) ? t.id_prueba : 0 })
                .ToList();
        }
    }
}
