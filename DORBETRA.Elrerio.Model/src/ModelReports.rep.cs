/*
 * Builds the data tables and string arrays that the psychometric, interview and talent-evaluation
 * reports are drawn from. Most methods open their own data context, run a joined query, and call
 * ToList before the rest of the work. The steps after that run in memory on the loaded rows:
 * decrypting names, looking up texts through TextOf, numbering chart positions and building full
 * names. The results are then turned into a DataTable with AsDataTable, or into string arrays for
 * charts. No state is shared between calls, except that TextOf must be given a context its caller
 * still holds open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;
using DORBETRA.Elrerio.Utility;
using DORBETRA.Olympus.Model.BusinessLogic;
using ModelIntermediateClasses;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// Report data of the report presenter: interpretations of CP and WON, the integral report's
    /// tests, interview notes and charts, the competence evaluation (talent management) report,
    /// the people list and the classifications.
    /// </summary>
    public partial class ModelReports : ModelBase
    {
        /// <summary>
        /// Reads the text of a text id in one language through the caller's context, so it only
        /// works inside that caller's using block. It runs one query per call.
        /// </summary>
        private static string TextOf(ElrerioDataContext context, long textID, int languageID)
        {
            // FirstOrDefault on a string column gives null when the text has no row in that
            // language, so the report shows an empty text instead of failing.
            return context.Texto_idioma.Where(t => t.id_texto == textID && t.id_idioma == languageID).Select(t => t.texto).FirstOrDefault();
        }

        /// <summary>
        /// CP: for each variable, the interpretation of the range its value falls in (of its norm).
        /// </summary>
        public DataTable GetInterpretacionesCP(int examID, int personProcessID, string culture)
        {
            // The language is worked out once from the culture and used for every text lookup
            // below.
            int languageID = getIdioma(culture);
            // The context stays open through the in-memory projection because TextOf queries it
            // for each matched range.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Only the value, the norm id and the position are loaded, ordered by position;
                // the range matching happens in memory against the list below.
                var values = (from r in context.Resultado_Examen_Persona_Proceso
                              join v in context.Var_Psicometricas on r.id_var_psicometrica equals v.id_var_psicometrica
                              where r.id_examen_persona == examID && r.id_persona_proceso == personProcessID
                              orderby v.posicionamiento
                              select new { r.valor, r.id_baremo, v.posicionamiento }).ToList();
                // Loads every CP interpretation range, for all norms, so each value can be matched
                // without another query.
                var ranges = context.Interpretaciones_CP.ToList();
                // A value with no norm matches ranges of any norm, and both bounds are inclusive.
                // For example, a value of 50 matches a range 41–50 and also a range 50–60 if both
                // exist, giving two rows. A value outside every range gives no row. A null
                // position becomes category 0.
                return values.SelectMany(v => ranges.Where(i => (v.id_baremo == null || i.id_baremo == v.id_baremo) && i.rango_inferior <= v.valor && v.valor <= i.rango_superior)
                                 .Select(i => new { categoria = v.posicionamiento ?? 0, texto = TextOf(context, i.id_texto, languageID) }))
                             .AsDataTable();
            }
        }

        /// <summary>
        /// WON: the interpretation of each variable's range.
        /// </summary>
        public DataTable GetInterpretacionesWON(int personProcessID, int examID, string culture)
        {
            // The language is resolved once and used for every text lookup below.
            int languageID = getIdioma(culture);
            // The context must stay open until AsDataTable has run, because TextOf queries it row
            // by row.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // A variable appears only when an interpretation exists whose range equals the
                // range stored for the person. It appears once for each such interpretation, and
                // the rows keep the position order.
                return (from r in context.Resultado_Examen_Persona_Proceso
                        join v in context.Var_Psicometricas on r.id_var_psicometrica equals v.id_var_psicometrica
                        join i in context.Interpretaciones_WON on r.id_var_psicometrica equals i.id_var_psicometrica
                        where r.id_examen_persona == examID && r.id_persona_proceso == personProcessID && i.rango == r.rango_persona
                        orderby v.posicionamiento
                        select new { v.posicionamiento, i.id_texto }).ToList()
                        .Select(i => new { categoria = i.posicionamiento ?? 0, texto = TextOf(context, i.id_texto, languageID) })
                        .AsDataTable();
            }
        }

        /// <summary>
        /// The tests of the integral report with the sum of the active psychometric configuration's
        /// weights of the process's position.
        /// </summary>
        public DataTable GetPruebasIntegralConPorcentaje(int personProcessID)
        {
            // The tests table comes from GetPruebasIntegral first; this method only adds one
            // column to it.
            DataTable tests = GetPruebasIntegral(personProcessID);
            // The weight sum is worked out in a separate context opened after the tests are
            // loaded.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // The weights of every active configuration of the process's position are summed,
                // with null weights counted as 0. For example, weights 30, null and 20 give 50.
                // With no active configuration the sum is 0.
                decimal sum = (from pp in context.Persona_Proceso
                               join pc in context.Puesto_Configuracion_Psi on pp.id_puesto equals pc.id_Puesto
                               join cp in context.Prueba_Configuracion_Psi on pc.id_configuracion_psi equals cp.id_configuracion_psi
                               where pp.id_persona_proceso == personProcessID && pc.bit_activa == true
                               select cp.peso).ToList().Sum(w => w ?? 0);
                // DataColumnCollection.Add throws if the tests table already has a column with
                // this name.
                tests.Columns.Add("sumaPeso", typeof(decimal));
                foreach (DataRow row in tests.Rows)
                    row["sumaPeso"] = sum;
            }
            // Every row carries the same total, because the sum is not split per test.
            return tests;
        }

        /// <summary>
        /// Notes of the process's interviews with the interviewer's name and date.
        /// </summary>
        public DataTable GetApuntes(int personProcessID)
        {
            // The notes come from every interview linked to the process.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // The interviewer is joined with a left join, so a note keeps its row even when no
                // person matches the interviewer id. In that case the name fields come back null.
                // The notes are in creation order.
                return (from ppe in context.Persona_Proceso_Entrevista
                        join a in context.Apuntes_Entrevista on ppe.id_entrevista equals a.Id_entrevista
                        join p in context.Persona on a.Id_Entrevistador equals p.id_persona into ps
                        from p in ps.DefaultIfEmpty()
                        where ppe.id_persona_proceso == personProcessID
                        orderby a.Fecha_Creacion
                        select new { p.primer_nombre, p.segundo_nombre, p.apellido_paterno, p.apellido_materno, a.Apuntes, a.Fecha_Creacion }).ToList()
                        .Select(a => new { nombre = a.primer_nombre == null ? string.Empty : GetFullName(a.primer_nombre, a.segundo_nombre, a.apellido_paterno, a.apellido_materno), a.Apuntes, Fecha = a.Fecha_Creacion.ToString("dd/MM/yyyy HH:mm") })
                        .AsDataTable();
            }
        }

        /// <summary>
        /// The basic competences of the profile of the process's position.
        /// </summary>
        public List<int> GetBasicComp(int personProcessID)
        {
            // Returns plain competence ids, not a table.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // The chain goes from the process to its position, then to the position's profile,
                // and keeps the profile details flagged as basic. A process with no position row
                // gives an empty list.
                return (from pp in context.Persona_Proceso
                        join pu in context.Puesto on pp.id_puesto equals pu.id_puesto
                        join d in context.Detalle_Competencias on pu.id_perfil equals d.id_perfil
                        where pp.id_persona_proceso == personProcessID && d.basica
                        select d.id_var_competencia).ToList();
            }
        }

        /// <summary>
        /// Points of the process's competence chart, two rows a competence (in id order): the
        /// person's (rango: its value, pos_variable_persona: its position) and the profile's
        /// (rango: the profile's value, pos_variable_perfil, and pos_clave when it is key).
        /// </summary>
        public DataTable GetIndividualCompetenciasGraph(int personProcessID, string culture)
        {
            // The ordering and numbering below are done in memory once the results are loaded.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // The results are ordered by competence id before numbering, so index i is the
                // competence's place in that order. For example, competences 3 and 7 give a person
                // row at 1, a profile row at 1, a person row at 2 and a profile row at 2. Each
                // pair carries the competence id.
                return context.Resultado_Competencia_Persona_Proceso
                    .Where(r => r.id_persona_proceso == personProcessID)
                    .OrderBy(r => r.id_var_competencia).ToList()
                    .SelectMany((r, i) => new[]
                    {
                        new { rango = (decimal?)r.valor, pos_variable_persona = (int?)(i + 1), pos_variable_perfil = (int?)null, pos_clave = (int?)null, r.id_var_competencia },
                        new { rango = r.rango_perfil, pos_variable_persona = (int?)null, pos_variable_perfil = (int?)(i + 1), pos_clave = r.clave == true ? (int?)(i + 1) : null, r.id_var_competencia }
                    }).AsDataTable();
            }
        }

        /// <summary>
        /// LIFO chart of a calculation type: "P12", then "name,value" of each variable.
        /// </summary>
        public string[] GetGraficaLFO(int personProcessID, int examID, int tipoCalculo, string culture)
        {
            // The calculation type filters the results, so one exam can yield one chart for each
            // calculation type.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // No ordering is applied, so the variables come in whatever order the database
                // returns them.
                var graphData = (from r in context.Resultado_Examen_Persona_Proceso
                                 join v in context.Var_Psicometricas on r.id_var_psicometrica equals v.id_var_psicometrica
                                 where r.id_persona_proceso == personProcessID && r.id_examen_persona == examID && r.id_tipo_calculo_lifo == tipoCalculo
                                 select new { v.nombre, r.valor }).ToList();
                // The array always starts with "P12", even with no data, so a caller never gets an
                // empty array here. Each further item is the decrypted name, a comma and the
                // value.
                return new[] { "P12" }.Concat(graphData.Select(f => Decrypt(f.nombre) + "," + f.valor)).ToArray();
            }
        }

        /// <summary>
        /// LIFO profile (calculation 0): "P12", then "name,value,T|F" (T for a key variable); empty
        /// when there is no profile.
        /// </summary>
        public string[] GetGraficaLFOPerfil(int personProcessID, int examID, string culture)
        {
            // Calculation type 0 is the one read as the profile in this method.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // The key flag is loaded along with the name and value so each item can be marked
                // as key or not.
                var graphData = (from r in context.Resultado_Examen_Persona_Proceso
                                 join v in context.Var_Psicometricas on r.id_var_psicometrica equals v.id_var_psicometrica
                                 where r.id_persona_proceso == personProcessID && r.id_examen_persona == examID && r.id_tipo_calculo_lifo == 0
                                 select new { v.nombre, r.valor, r.clave }).ToList();
                // Unlike GetGraficaLFO, this returns an empty array rather than just the "P12"
                // header when no profile rows exist.
                if (graphData.Count == 0)
                    return new string[0];
                // A key flag that is null or false gives "F"; only true gives "T". An item looks
                // like name,12,T.
                return new[] { "P12" }.Concat(graphData.Select(f => Decrypt(f.nombre) + "," + f.valor + "," + (f.clave == true ? "T" : "F"))).ToArray();
            }
        }

        /// <summary>
        /// Interview chart: position, the person's and the profile's value of each competence.
        /// </summary>
        public DataTable GetCompetenceInterviewGraph(int personProcessID)
        {
            // The numbering below is done in memory after the results are loaded.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Results are reached through the interview competences of every interview linked
                // to the process, so several interviews rating the same competence give several
                // rows.
                return (from r in context.Resultados_Entrevista_Competencia
                        join ec in context.Entrevista_VarCompetencias on r.id_entrevista_competencia equals ec.id_entrevista_competencia
                        join ppe in context.Persona_Proceso_Entrevista on ec.id_entrevista equals ppe.id_entrevista
                        join vc in context.Var_Competencias on ec.id_var_competencia equals vc.id_var_competencia
                        where ppe.id_persona_proceso == personProcessID
                        orderby vc.id_var_competencia
                        select new { r.valor_persona, r.valor_perfil, vc.nombre }).ToList()
                        .Select((f, i) => new { posicion = i + 1, f.valor_persona, f.valor_perfil, competencia = Decrypt(f.nombre) })
                        .AsDataTable();
            }
        }

        /// <summary>
        /// X labels of the competence chart as one row R1..Rn (the competence chart's ranges).
        /// </summary>
        public DataTable GetChartCompetencesRanges(string culture)
        {
            // The range labels come from the massive reports model for the culture.
            List<string> ranges = ModelReportsMasive.GetGraphRanges(culture);
            // The table is built by hand so that it holds a single wide row.
            DataTable table = new DataTable();
            // Adds one text column per label, named R1, R2 and so on. For example, three labels
            // give R1, R2 and R3.
            for (int i = 1; i <= ranges.Count; i++)
                table.Columns.Add("R" + i);
            // Converting to object[] lets each label land in the column at the same index, because
            // the column count equals the label count.
            table.Rows.Add(ranges.ToArray<object>());
            // The caller reads the labels across the single row rather than down a column.
            return table;
        }

        /// <summary>
        /// The process's tests not yet answered (the massive reports' list; the language is not part of it).
        /// </summary>
        public DataTable GetCompetencesTestsForEvaluate(int personProcessID, int languageID)
        {
            // Converts the list from the massive reports model into a DataTable; the languageID
            // argument is not passed on.
            return ModelReportsMasive.GetCompetencesTestsForEvaluate(personProcessID).AsDataTable();
        }

        /// <summary>
        /// The CPI note of the process: " (name)|" of the short CPI (P14) when it is the one
        /// answered; empty otherwise.
        /// </summary>
        public string GetMEssageCPI(int personProcessID)
        {
            // Only a completed exam counts toward the note.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // The chain goes from the process's exams to the questionnaire and then to the
                // test. It keeps completed ones whose test abbreviation is "P14" and takes the
                // first test name found.
                var name = (from ppe in context.Persona_Proceso_Examen
                            join ep in context.Examen_persona on ppe.id_examen_persona equals ep.id_examen_persona
                            join c in context.Cuestionario on ep.id_cuestionario equals c.id_cuestionario
                            join p in context.Prueba on c.id_prueba equals p.id_prueba
                            where ppe.id_persona_proceso == personProcessID && ep.completada == true && p.abreviatura == "P14"
                            select p.nombre).FirstOrDefault();
                // With no completed P14 exam the note is empty. Otherwise the name is wrapped as "
                // (name)|", so a name X gives " (X)|".
                return name == null ? string.Empty : " (" + name + ")|";
            }
        }

        /// <summary>
        /// The company's people list of the filters (the people search of the tracking component),
        /// narrowed to the age range (its age of the stored birth date).
        /// </summary>
        public DataTable GetPeopleReport(int companyID, int? levelID, int? jobPositionID, string personName, double? beginRange, double? endRange, DateTime? beginRegisterDate, DateTime? endRegisterDate, int? eventID, int? beginAge, int? endAge, int loggedPersonID)
        {
            // The same tracking component is used for the search and for each age computation.
            TrackingBusinessComponent tracking = new TrackingBusinessComponent();
            // The filters are handed on to the tracking search. The age range is not part of that
            // call and is applied below.
            DataTable people = tracking.GetFilteredPeople(null, eventID, null, null, null, levelID, jobPositionID, beginRegisterDate, endRegisterDate, beginRange, endRange, personName, companyID, loggedPersonID, 1, 0, null, null, null, false);
            // Clone copies only the schema, so rows are added one by one as they pass the age
            // filter.
            DataTable result = people.Clone();
            foreach (DataRow row in people.Rows)
            {
                // A missing birth date counts as age 0. So such a person is dropped whenever
                // beginAge is above 0, and kept when there is no lower bound.
                int age = row["fecha_nacimiento"] == DBNull.Value ? 0 : tracking.GetAge(row["fecha_nacimiento"].ToString());
                // Each bound is inclusive and skipped when null. For example, with beginAge 30 and
                // endAge 40, ages 30 and 40 pass and 41 does not.
                if ((beginAge == null || age >= beginAge) && (endAge == null || age <= endAge))
                    result.ImportRow(row);
            }
            // The list shows the names and birth dates as the people wrote them.
            foreach (DataRow row in result.Rows)
                foreach (string column in new[] { "nombre_persona", "fecha_nacimiento", "primer_nombre", "segundo_nombre", "apellido_paterno", "apellido_materno" })
                    row[column] = AES.DecryptFullName(row[column].ToString());
            // Only the rows kept by the age filter go through the name and birth-date decryption
            // above.
            return result;
        }

        /// <summary>
        /// The documents shared with the user (the tracking model's list).
        /// </summary>
        public DataTable GetSharedDocumentsList(int userID)
        {
            // A new tracking model is created on each call, and its table is returned unchanged.
            return new ModelTracking().GetSharedDocumentsList(userID);
        }

        #region Evaluation (talent management)

        /// <summary>
        /// Looks up the company of the person in a process, using the caller's context.
        /// </summary>
        private int CompanyOfProcess(ElrerioDataContext context, int personProcessID)
        {
            // SingleOrDefault gives 0 when the process has no matching person and throws if the
            // join yields more than one row.
            return (from pp in context.Persona_Proceso
                    join p in context.Persona on pp.id_persona equals p.id_persona
                    where pp.id_persona_proceso == personProcessID
                    select p.id_empresa).SingleOrDefault();
        }

        /// <summary>
        /// The person's value of each evaluated competence.
        /// </summary>
        public DataTable GetEvaluateCompetencesResults(int personProcessID, string culture)
        {
            // Rows come in competence-id order, and names are decrypted after loading.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Only competences that have a result row for the process appear; the value is the
                // person's score.
                return (from r in context.Resultado_Competencia_Persona_Proceso
                        join vc in context.Var_Competencias on r.id_var_competencia equals vc.id_var_competencia
                        where r.id_persona_proceso == personProcessID
                        orderby r.id_var_competencia
                        select new { vc.id_var_competencia, vc.nombre, r.valor }).ToList()
                        .Select(p => new { p.id_var_competencia, competencia = Decrypt(p.nombre), p.valor }).AsDataTable();
            }
        }

        /// <summary>
        /// The profile's value of each evaluated competence (the profile of the process's results).
        /// </summary>
        public DataTable GetEvaluateCompetencesPerfil(int personProcessID, string culture)
        {
            // The profile id and the rows are read in the same context.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Takes the profile id of the first result row found, without any ordering.
                // Without results it is null, and the query below then has no rows either.
                int? profileID = context.Resultado_Competencia_Persona_Proceso.Where(r => r.id_persona_proceso == personProcessID).Select(r => r.id_perfil).FirstOrDefault();
                // Only results under that one profile are kept, and the value shown is the
                // profile's value, not the person's.
                return (from r in context.Resultado_Competencia_Persona_Proceso
                        join vc in context.Var_Competencias on r.id_var_competencia equals vc.id_var_competencia
                        where r.id_persona_proceso == personProcessID && r.id_perfil == profileID
                        orderby r.id_var_competencia
                        select new { vc.id_var_competencia, vc.nombre, valor = r.rango_perfil }).ToList()
                        .Select(p => new { p.id_var_competencia, competencia = Decrypt(p.nombre), p.valor }).AsDataTable();
            }
        }

        /// <summary>
        /// Cover of the evaluation report: person, position, level, date, company logo and web page.
        /// </summary>
        public DataTable GetEvaluateInfoFront(int personProcessID, string culture)
        {
            // The projection after ToList builds the name, copies the logo bytes and computes the
            // age in memory.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // These are inner joins, so a process missing its person, position or company
                // returns an empty table. A null organizational level becomes 0, and a null logo
                // stays null.
                return (from pp in context.Persona_Proceso
                        join p in context.Persona on pp.id_persona equals p.id_persona
                        join pu in context.Puesto on pp.id_puesto equals pu.id_puesto
                        join e in context.Empresa on p.id_empresa equals e.id_empresa
                        where pp.id_persona_proceso == personProcessID
                        select new { p.primer_nombre, p.segundo_nombre, p.apellido_paterno, p.apellido_materno, p.carrera, pu.nombre, pu.id_puesto, pu.id_nivel_organizacional, pp.fecha_registro, e.logo, e.url_pagina_empresa, p.sexo, p.fecha_nacimiento })
                        .ToList()
                        .Select(f => new
                        {
                            persona_nombre = GetFullName(f.primer_nombre, f.segundo_nombre, f.apellido_paterno, f.apellido_materno),
                            persona_profesion = f.carrera,
                            puesto_nombre = f.nombre,
                            puesto_Id = f.id_puesto,
                            nivel_organizacional_id = f.id_nivel_organizacional ?? 0,
                            fecha_aplicacion = f.fecha_registro,
                            empresa_logo = f.logo == null ? null : f.logo.ToArray(),
                            empresa_paginaWeb = f.url_pagina_empresa,
                            persona_sexo = f.sexo,
                            persona_edad = GetAge(f.fecha_nacimiento).ToString()
                        }).AsDataTable();
            }
        }

        /// <summary>
        /// Requirements of the position: the company's descriptor of each profile competence at the
        /// profile's value, in the position's organizational level.
        /// </summary>
        public DataTable GetEvaluateRequeriments(int personProcessID, string culture)
        {
            // The descriptors depend on the person's company as well as on the position.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // A descriptor is kept when it matches the position's organizational level, the
                // company of the person, the competence of a profile detail, and a range equal to
                // that detail's value cast to int.
                return (from pp in context.Persona_Proceso
                        join p in context.Persona on pp.id_persona equals p.id_persona
                        join pu in context.Puesto on pp.id_puesto equals pu.id_puesto
                        join dc in context.Descriptor_Competencia on pu.id_nivel_organizacional equals (int?)dc.id_nivel_organizacional
                        join d in context.Detalle_Competencias on new { pu.id_perfil, dc.id_var_competencia } equals new { d.id_perfil, d.id_var_competencia }
                        where pp.id_persona_proceso == personProcessID && dc.id_empresa == p.id_empresa && dc.rango == (int)d.valor
                        select new { descriptor = dc.descriptor }).ToList().AsDataTable();
            }
        }

        /// <summary>
        /// Each evaluated competence with its development level: the company's level whose score
        /// has the profile's value and whose gap holds value - profile.
        /// </summary>
        public DataTable GetEvaluateCompetencesByLevelDes(int personProcessID, int companyID, string culture)
        {
            // companyID is passed in rather than read from the process.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Every development score row is crossed with every result and then filtered. A
                // score row matches when its profile value equals the result's, and when the gap
                // (value minus profile value) lies within its inclusive bounds. For example, value
                // 4 and profile 3 give gap 1, which matches a score row for profile 3 with gap 0
                // to 2. A competence with no matching row is left out. Several matching rows give
                // one row each.
                return (from r in context.Resultado_Competencia_Persona_Proceso
                        join vc in context.Var_Competencias on r.id_var_competencia equals vc.id_var_competencia
                        from ndp in context.Nivel_Desarrollo_Puntuacion
                        join nd in context.Nivel_Desarrollo on ndp.id_nivel_desarrollo equals nd.id_nivel_desarrollo
                        where r.id_persona_proceso == personProcessID && nd.id_empresa == companyID
                            && ndp.rango_perfil == r.rango_perfil && r.valor - r.rango_perfil >= ndp.gap_inf && r.valor - r.rango_perfil <= ndp.gap_sup
                        select new { r.id_var_competencia, vc.nombre, nd.id_nivel_desarrollo, nd.nombre_nivel_desarrollo, vc.descripcion, r.rango_perfil, r.valor })
                        .ToList()
                        .Select(f => new
                        {
                            f.id_var_competencia,
                            competencia = Decrypt(f.nombre),
                            f.id_nivel_desarrollo,
                            nivelDesarrollo = f.nombre_nivel_desarrollo,
                            definicion = Decrypt(f.descripcion),
                            rango_perfil = f.rango_perfil ?? 0,
                            f.valor
                        }).AsDataTable();
            }
        }

        /// <summary>
        /// Interpretations (for the company or for the evaluated person) of the process's
        /// competences with a saved recommendation, in the organizational level.
        /// </summary>
        public DataTable GetEvaluateInterpretations(int personProcessID, int levelOrgId, bool isByCompany, int companyID, string culture)
        {
            // isByCompany only picks which interpretation text is read; the filters stay the same.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Distinct removes identical rows that occur when several saved recommendations
                // share a competence and a development level.
                return (from r in context.Resultado_Recomendacion_Persona_Proceso
                        join ic in context.Interpretacion_Competencias on r.id_var_competencia equals ic.id_var_competencia
                        where r.id_persona_proceso == personProcessID && ic.id_nivel_organizacional == levelOrgId && ic.id_empresa == companyID
                        select new { r.id_var_competencia, r.id_nivel_desarrollo, interpretacion = isByCompany ? ic.interpretacion_empresa : ic.interpretacion_evaluado })
                        .Distinct().ToList().AsDataTable();
            }
        }

        /// <summary>
        /// The process's saved recommendations (for the company or for the evaluated person), the
        /// highest development level first.
        /// </summary>
        public DataTable GetEvaluateRecomendations(int personProcessID, bool isCompany, string culture)
        {
            // isCompany only picks which recommendation text is read.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Rows are sorted by development level id, descending, and ties keep the order of
                // the saved result ids.
                return (from r in context.Resultado_Recomendacion_Persona_Proceso
                        join rd in context.Recomendacion_Desarrollo on r.id_recomendacion equals rd.id_recomendacion
                        where r.id_persona_proceso == personProcessID
                        orderby r.id_nivel_desarrollo descending, r.id_resultado_recomendacion
                        select new { r.id_var_competencia, r.id_nivel_desarrollo, recomendacion = isCompany ? rd.texto_empresa : rd.texto_evaluado }).ToList().AsDataTable();
            }
        }

        /// <summary>
        /// The processes' competences with their saved courses (or development programs) of the
        /// company; a competence without one comes with conCurso false.
        /// </summary>
        public DataTable GetEvaluateCourses(int[] personProcessIDs, bool isProgram, int companyID)
        {
            // An empty id array gives an empty table.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Each competence result is left-joined to its saved course, then to the course of
                // the company with the wanted program flag, and then to the course's development
                // level. A saved course from another company, or with the other flag, leaves c
                // null, so conCurso is false and the course columns are empty.
                return (from r in context.Resultado_Competencia_Persona_Proceso
                        join vc in context.Var_Competencias on r.id_var_competencia equals vc.id_var_competencia
                        from rc in context.Resultado_Curso_Persona_Proceso.Where(f => f.id_persona_proceso == r.id_persona_proceso && f.id_var_competencia == r.id_var_competencia).DefaultIfEmpty()
                        from c in context.Curso.Where(f => f.id_curso == rc.id_curso && f.id_empresa == companyID && f.bit_programa == isProgram).DefaultIfEmpty()
                        from nd in context.Nivel_Desarrollo.Where(f => f.id_nivel_desarrollo == rc.id_nivel_desarrollo).DefaultIfEmpty()
                        where personProcessIDs.Contains(r.id_persona_proceso)
                        select new { vc.nombre, nd.nombre_nivel_desarrollo, c.nombre_curso, c.proveedor, c.Sede, c.link, r.valor, conCurso = c != null })
                        .ToList()
                        .Select(f => new { f.conCurso, f.nombre_nivel_desarrollo, competencia = Decrypt(f.nombre), f.nombre_curso, f.proveedor, f.Sede, f.link, f.valor })
                        .AsDataTable();
            }
        }

        #endregion

        /// <summary>
        /// The classifications of the yields: the stored name and its text to show.
        /// </summary>
        public Lista_Clasificacion[] GetClasificationReport(string culture)
        {
            // The culture argument is not used in the query.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Ordered by classification id. Both the shown field and the value field get the
                // stored name.
                return context.CatalogoClasificacion.OrderBy(c => c.id_clasificacion).ToList()
                    .Select(c => new Lista_Clasificacion { nombre = c.nombre, valor = c.nombre }).ToArray();
            }
        }
    }
}
