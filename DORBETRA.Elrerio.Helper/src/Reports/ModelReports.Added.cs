/*
 * Builds the data that reports and charts read from a person's stored results: interpretation
 * texts for each test, cover pages, chart point tables, test results, interview results and
 * competence evaluations. Each public method opens its own Entities context and queries with LINQ
 * or a stored procedure. It materializes the rows with ToList and then finishes the work in
 * memory, where it decrypts stored names with Encryption.Decrypt and fetches translated texts with
 * Text, one query per row. NewTable gives every DataTable its schema, FrontBase supplies the
 * person part of every cover, and GraphPoints turns ordered variable results into chart points.
 * CompetenceResults is the base list for the evaluation tables, and GetEvaluateInterpretationsRows
 * adds interpretations and recommendations to it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Classes.Entitys.Reports;
using DORBETRA.Elrerio.Utility;

namespace DORBETRA.Elrerio.Helper.Models.Reports
{
    /// <summary>
    /// The report data the report handlers and charts read, from the person's results.
    /// </summary>
    public partial class ModelReports
    {
        /// <summary>
        /// Builds an empty table from column specs written as "name" or "name:type", where type is
        /// int, decimal, bool, long, date (DateTime) or bytes (byte[]). No type, or any other word,
        /// gives a string column. For example, NewTable("codigo", "valor:int") yields a string
        /// column codigo and an int column valor. The order of the specs is the order in which
        /// callers must pass values to Rows.Add.
        /// </summary>
        private static DataTable NewTable(params string[] columns)
        {
            var table = new DataTable();
            foreach (var c in columns)
            {
                // Only the first two parts are read, so "x:int:extra" still gives an int column
                // named x.
                var parts = c.Split(':');
                table.Columns.Add(parts[0], parts.Length == 1 ? typeof(string)
                    : parts[1] == "int" ? typeof(int) : parts[1] == "decimal" ? typeof(decimal) : parts[1] == "bool" ? typeof(bool)
                    : parts[1] == "long" ? typeof(long) : parts[1] == "date" ? typeof(DateTime) : parts[1] == "bytes" ? typeof(byte[]) : typeof(string));
            }
            return table;
        }

        /// <summary>
        /// Returns the text stored for the text id in the given language, or null when there is
        /// none. Callers pair it with ?? to fall back to the entity's own name. Each call is a
        /// separate query, so using it inside a loop costs one query per row.
        /// </summary>
        private static string Text(Entities context, long? textId, int languageId)
        {
            return context.Texto_idioma.Where(t => t.id_texto == textId && t.id_idioma == languageId).Select(t => t.texto).FirstOrDefault();
        }

        #region Interpretations of the tests

        /// <summary>
        /// Wraps plain strings into Interpretations, setting only texto and tipo_var (null unless
        /// tipo is given) on each item. The order of the input is kept.
        /// </summary>
        private static List<Interpretations> Texts(IEnumerable<string> texts, string tipo = null)
        {
            return texts.Select(t => new Interpretations { texto = t, tipo_var = tipo }).ToList();
        }

        /// <summary>
        /// The stored procedure does the matching for the process and exam; this method only copies
        /// category and text from each returned row. The exam id is cast to int to fit the
        /// procedure's parameter.
        /// </summary>
        public List<Interpretations> GetInterpretacionesAbstracta(int processID, long examID, string culture)
        {
            using (Entities context = new Entities())
                return context.Reporte_Interpretaciones_Abstracta_Get_SP(processID, (int)examID).ToList()
                    .Select(r => new Interpretations { categoria = r.categoria, texto = r.texto }).ToList();
        }

        public List<Interpretations> GetInterpretacionesTerman(int processID, long examID, string culture)
        {
            // Only the text of each procedure row is kept, in the order the procedure returns
            // them.
            using (Entities context = new Entities())
                return Texts(context.Reporte_Interpretaciones_Terman_Get_SP(processID, (int)examID).ToList().Select(r => r.texto));
        }

        public List<Interpretations> GetInterpretacionesBeta(int processID, long examID, string culture)
        {
            using (Entities context = new Entities())
                return Texts(context.Reporte_Interpretaciones_Beta_Get_SP(processID, (int)examID).ToList().Select(r => r.texto));
        }

        public List<Interpretations> GetInterpretacionesGordon(int processID, long examID, string culture)
        {
            using (Entities context = new Entities())
                return Texts(context.Reporte_Interpretaciones_Gordon_Get_SP(processID, (int)examID).ToList().Select(r => r.texto));
        }

        public List<Interpretations> GetInterpretacionesValoresDORBETRA(int processID, long examID, string culture)
        {
            using (Entities context = new Entities())
                return Texts(context.Reporte_Interpretaciones_Valores_Get_SP(processID, (int)examID).ToList().Select(r => r.texto));
        }

        public List<Interpretations> GetInterpretacionesValoresAllPort(int processID, long examID, string culture)
        {
            // This procedure takes the exam id first and the process id second, the reverse of the
            // Terman, Beta, Gordon, Valores and Raven calls above; the Barsit call does the same.
            using (Entities context = new Entities())
                return Texts(context.Reporte_Interpretaciones_Allport_Get_SP((int)examID, processID).ToList().Select(r => r.texto));
        }

        public List<Interpretations> GetInterpretacionesRaven(int processID, long examID, string culture)
        {
            using (Entities context = new Entities())
                return Texts(context.Reporte_Interpretaciones_Raven_Get_SP(processID, (int)examID).ToList().Select(r => r.texto));
        }

        public List<Interpretations> GetInterpretacionesBarsit(int processID, long examID, string culture)
        {
            // Like the Abstracta call, this keeps both category and text of each row.
            using (Entities context = new Entities())
                return context.Reporte_Interpretaciones_Barsit_Get_SP((int)examID, processID).ToList()
                    .Select(r => new Interpretations { categoria = r.categoria, texto = r.texto }).ToList();
        }

        /// <summary>
        /// The signature takes the exam id before the process id, but the procedure receives the
        /// process id first. Each text keeps its variable type in tipo_var.
        /// </summary>
        public List<Interpretations> GetInterpretacionesIPMDisfuncionales(long examID, int processID)
        {
            using (Entities context = new Entities())
                return context.Reporte_Interpretaciones_IPM_Disfuncionales_Get_SP(processID, (int)examID).ToList()
                    .Select(r => new Interpretations { tipo_var = r.tipo_var, texto = r.texto }).ToList();
        }

        /// <summary>
        /// Same shape as the dysfunctional call, reading the procedure for healthy interpretations.
        /// </summary>
        public List<Interpretations> GetInterpretacionesIPMSaludables(long examID, int processID)
        {
            using (Entities context = new Entities())
                return context.Reporte_Interpretaciones_IPM_Saludables_Get_SP(processID, (int)examID).ToList()
                    .Select(r => new Interpretations { tipo_var = r.tipo_var, texto = r.texto }).ToList();
        }

        /// <summary>
        /// CP: the interpretation of the range the person's total falls in.
        /// </summary>
        public List<Interpretations> GetInterpretacionesCP(long examID, int processID, string culture)
        {
            // getIdioma turns the culture into the language id that Text uses for every
            // interpretation below.
            int languageId = getIdioma(culture);
            using (Entities context = new Entities())
            {
                // Loads the value and scale (id_baremo) of each result of this exam within this
                // process.
                var values = context.Resultado_Examen_Persona_Proceso.Where(r => r.id_examen_persona == examID && r.id_persona_proceso == processID)
                    .Select(r => new { r.valor, r.id_baremo }).ToList();
                // All CP ranges are loaded into memory, so the matching below runs in C# rather
                // than in the database.
                var ranges = context.Interpretaciones_CP.ToList();
                // For each result, keeps every range that holds its value (both bounds inclusive)
                // and has the same scale; a result with no scale may match a range of any scale.
                // For example, a value of 42 with ranges 0-39, 40-59 and 40-49 of its scale yields
                // two interpretations, and a value outside all ranges yields none.
                return values.SelectMany(v => ranges.Where(i => (v.id_baremo == null || i.id_baremo == v.id_baremo) && i.rango_inferior <= v.valor && v.valor <= i.rango_superior))
                    .Select(i => new Interpretations { id_interpretacion = i.id_interpretacion, tipo = i.clasificacion, id_texto = i.id_texto, texto = Text(context, i.id_texto, languageId) })
                    .ToList();
            }
        }

        /// <summary>
        /// WON: the interpretation of each variable's range.
        /// </summary>
        public List<Interpretations> GetInterpretacionesWON(int processID, long examID, string culture)
        {
            // getIdioma picks the language of the texts attached below.
            int languageId = getIdioma(culture);
            using (Entities context = new Entities())
            {
                // Pairs each result with the WON interpretation of the same variable and rank. A
                // result with no rank counts as rank 0, so it only matches an interpretation
                // stored with rank 0. The query is materialized before the second Select because
                // Text is a C# method; the text lookup then runs in memory, once per match.
                return (from r in context.Resultado_Examen_Persona_Proceso
                        join i in context.Interpretaciones_WON on new { v = r.id_var_psicometrica, rg = r.rango_persona ?? 0 } equals new { v = i.id_var_psicometrica, rg = i.rango }
                        where r.id_examen_persona == examID && r.id_persona_proceso == processID
                        select new { i.id_interpretacion, i.rango, i.id_texto }).ToList()
                        .Select(i => new Interpretations { id_interpretacion = i.id_interpretacion, rango = i.rango, id_texto = i.id_texto, texto = Text(context, i.id_texto, languageId) })
                        .ToList();
            }
        }

        /// <summary>
        /// MMPI: the interpretations of a pair of variables (or of one when the second is null)
        /// whose ranges hold the given values.
        /// </summary>
        private List<IntMMPI> FuncGet_Interpretacion_MMPI(int idVar1, int? rango1, int? idVar2, int? rango2, int personProcessId, string textRango1, string textRango2)
        {
            using (Entities context = new Entities())
            {
                int languageId = context.Persona_Proceso.Where(p => p.id_persona_proceso == personProcessId).Select(p => 1).FirstOrDefault();
                // A row matches when its first variable is idVar1 and rango1 lies within its
                // bounds, both ends inclusive. When idVar2 is null, only rows with no second
                // variable count, giving single-variable interpretations. Otherwise the second
                // variable must be idVar2 and rango2 must lie within its bounds, giving pair
                // interpretations.
                var rows = context.Interpretaciones_MMPI.Where(i => i.id_var_psicometrica1 == idVar1
                        && i.rango_inferior1 <= rango1 && rango1 <= i.rango_superior1
                        && (idVar2 == null ? i.id_var_psicometrica2 == null : i.id_var_psicometrica2 == idVar2 && i.rango_inferior2 <= rango2 && rango2 <= i.rango_superior2))
                    .ToList();
                // Maps the id of one or both variables to its name; a variable without a row ends
                // up with a null name below.
                var names = context.Var_Psicometricas.Where(v => v.id_var_psicometrica == idVar1 || v.id_var_psicometrica == idVar2).ToDictionary(v => v.id_var_psicometrica, v => v.nombre);
                // Each matching row becomes one IntMMPI that carries the given ranges and their
                // labels unchanged, with the text in languageId. tipo is "1" for a single variable
                // and "2" for a pair.
                return rows.Select(i => new IntMMPI
                {
                    var1 = names.ContainsKey(idVar1) ? names[idVar1] : null,
                    rango1 = rango1,
                    textorango1 = textRango1,
                    var2 = idVar2 != null && names.ContainsKey(idVar2.Value) ? names[idVar2.Value] : null,
                    rango2 = rango2,
                    textorango2 = textRango2,
                    interpretacion = Text(context, i.id_texto_Interpretacion, languageId),
                    tipo = idVar2 == null ? "1" : "2"
                }).ToList();
            }
        }

        /// <summary>
        /// The exam's variables whose person range is in the filtered band, numbered for pairing.
        /// </summary>
        private List<RangeVarPs> GetTempInterpretSalud(long examID, string filtro, string filtro2)
        {
            using (Entities context = new Entities())
            {
                // Loads the bands whose type is either filtro or filtro2.
                var bands = context.Rangos_Interpretaciones_MMPI.Where(r => r.tipo == filtro || r.tipo == filtro2).ToList();
                // Takes all results of the exam, whatever the process, in variable position order.
                // The band test runs in memory after ToList: a result stays only when its rank
                // lies within at least one band, both ends inclusive. A null rank fails every
                // comparison and is dropped.
                var rows = (from r in context.Resultado_Examen_Persona_Proceso
                            join v in context.Var_Psicometricas on r.id_var_psicometrica equals v.id_var_psicometrica
                            where r.id_examen_persona == examID
                            orderby v.posicionamiento
                            select new { r.id_var_psicometrica, r.rango_persona, v.codigo, v.tipo }).ToList()
                            .Where(r => bands.Any(b => b.rango_inferior <= r.rango_persona && r.rango_persona <= b.rango_superior)).ToList();
                // The counter is captured by the Select below. Because ToList enumerates it once,
                // Row runs 1, 2, 3 and so on over the kept results in position order.
                int row = 0;
                // texto takes the type of the first loaded band that holds the rank, so with
                // overlapping bands the load order decides. tipo and tipo_var both copy the
                // variable's type, and usado starts at 0.
                return rows.Select(r => new RangeVarPs
                {
                    id_var_psicometrica = r.id_var_psicometrica,
                    rango_persona = r.rango_persona,
                    codigo = r.codigo,
                    tipo = r.tipo,
                    tipo_var = r.tipo,
                    texto = bands.Where(b => b.rango_inferior <= r.rango_persona && r.rango_persona <= b.rango_superior).Select(b => b.tipo).FirstOrDefault(),
                    usado = 0,
                    Row = ++row
                }).ToList();
            }
        }

        #endregion

        #region Covers

        /// <summary>
        /// Fills the person, company and position part shared by every cover.
        /// </summary>
        private PersonInfoReport FrontBase(Entities context, int personProcessId, int languageId)
        {
            // The position and university joins are left joins, so a missing position or
            // university gives a null Position, Level or University. The company join is an inner
            // join, so a person without a matching company yields no row. Single throws when there
            // is no row or more than one, which makes a missing process fail here instead of
            // returning an empty cover.
            var f = (from pp in context.Persona_Proceso
                     join p in context.Persona on pp.id_persona equals p.id_persona
                     join e in context.Empresa on p.id_empresa equals e.id_empresa
                     join pu in context.Puesto on pp.id_puesto equals pu.id_puesto into pus
                     from pu in pus.DefaultIfEmpty()
                     join u in context.Universidades on p.id_universidad equals u.id_universidad into us
                     from u in us.DefaultIfEmpty()
                     where pp.id_persona_proceso == personProcessId
                     select new { pp, p, Company = e.nombre, e.logo, Position = pu.nombre, Level = pu.id_nivel_organizacional, University = u.nombre_universidad }).Single();
            // Names and birth date are stored encrypted and are decrypted here; the other fields
            // are copied as stored. The application date is formatted as dd/MM/yyyy.
            var info = new PersonInfoReport
            {
                primer_nombre = Encryption.Decrypt(f.p.primer_nombre),
                segundo_nombre = Encryption.Decrypt(f.p.segundo_nombre),
                apellido_paterno = Encryption.Decrypt(f.p.apellido_paterno),
                apellido_materno = Encryption.Decrypt(f.p.apellido_materno),
                fecha_nacimiento = Encryption.Decrypt(f.p.fecha_nacimiento),
                sexo = f.p.sexo,
                carrera = f.p.carrera,
                institucion = f.p.institucion_educativa,
                nombre_universidad = f.University,
                ultima_empresa = f.p.ultima_empresa,
                ultimo_puesto = f.p.ultimo_puesto,
                puesto = f.Position,
                empresa_aplica = f.Company,
                fotografia = f.p.fotografia,
                logo = f.logo,
                identificador_personal = f.p.identificador_personal,
                id_nivel_organizacional = f.Level,
                fecha_aplicacion = f.pp.fecha_registro.ToString("dd/MM/yyyy")
            };
            // Joins only the non-empty name parts with single spaces. For example, "Ana", null,
            // "Ruiz" and "Paz" give "Ana Ruiz Paz".
            info.nombre_persona = string.Join(" ", new[] { info.primer_nombre, info.segundo_nombre, info.apellido_paterno, info.apellido_materno }.Where(s => !string.IsNullOrEmpty(s)));
            DateTime birthday;
            // The decrypted birth date must be exactly dd/MM/yyyy. Any other form leaves edad
            // unset.
            if (DateTime.TryParseExact(info.fecha_nacimiento, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out birthday))
                info.edad = (DateTime.Today.AddTicks(-birthday.Ticks).Year - 1).ToString();
            return info;
        }

        /// <summary>
        /// Copies the first psychometric indicators row of the process onto the cover. Without such
        /// a row, the cover keeps no yield, classification or colour.
        /// </summary>
        private void AddIndicators(Entities context, PersonInfoReport info, int personProcessId)
        {
            var psi = context.Indicadores_Psicometria.FirstOrDefault(i => i.id_persona_proceso == personProcessId);
            if (psi != null)
            {
                // "0.##" prints at most two decimals and drops trailing zeros, so 87.456 becomes
                // "87.46" and 90 becomes "90". Here rendimiento is read as a plain value, while
                // excedente may be null and then stays null.
                info.rendimiento = psi.rendimiento.ToString("0.##");
                info.excedente = psi.excedente?.ToString("0.##");
                info.clasificacion = psi.clasificacion;
                info.rgb = psi.rgb;
                info.color = psi.color;
            }
        }

        /// <summary>
        /// Cover of the integral report: the person, the company and the psychometric indicators.
        /// </summary>
        public List<PersonInfoReport> GetInfoFrontIntegral(int personProcessID, string culture)
        {
            using (Entities context = new Entities())
            {
                // The order matters: FrontBase creates the info object that AddIndicators and the
                // tests list then fill in.
                var info = FrontBase(context, personProcessID, getIdioma(culture));
                AddIndicators(context, info, personProcessID);
                // GetTestsSubmitted opens its own context rather than reusing this one.
                info.pruebas = GetTestsSubmitted(personProcessID);
                return new List<PersonInfoReport> { info };
            }
        }

        /// <summary>
        /// Cover of the IPM report: the person and the exam's answer date.
        /// </summary>
        public List<PersonInfoReport> GetInfoFrontIPM(int personProcessID, int personTestID)
        {
            // Uses the generic cover with a fixed es-MX culture and no report type.
            return GetInfoFrontGenerica(personProcessID, personTestID, null, "es-MX");
        }

        /// <summary>
        /// Cover of a test's report: the person, the company, the test (name, code, efficiency) and its answer date.
        /// </summary>
        public List<PersonInfoReport> GetInfoFrontGenerica(int personProcessID, int personTestID, string reportType, string culture)
        {
            using (Entities context = new Entities())
            {
                var info = FrontBase(context, personProcessID, getIdioma(culture));
                // Reads the exam by its own id, joined through the questionnaire to its test.
                // FirstOrDefault means an unknown exam leaves only the person part filled.
                var exam = (from ep in context.Examen_persona
                            join c in context.Cuestionario on ep.id_cuestionario equals c.id_cuestionario
                            join p in context.Prueba on c.id_prueba equals p.id_prueba
                            where ep.id_examen_persona == personTestID
                            select new { ep.fecha_contestado, p.nombre, p.nombre_estudio, p.abreviatura, p.id_prueba }).FirstOrDefault();
                if (exam != null)
                {
                    // The study name falls back to the test name when it is null, and is decrypted
                    // in either case.
                    info.nombre_estudio = Encryption.Decrypt(exam.nombre_estudio ?? exam.nombre);
                    info.fecha_contestado = exam.fecha_contestado?.ToString("dd/MM/yyyy");
                    info.pruebas = exam.abreviatura;
                    // eficiencia comes from GetEficiencia, given the process, the exam and the
                    // test id.
                    info.eficiencia = GetEficiencia(personProcessID, personTestID, exam.id_prueba);
                }
                return new List<PersonInfoReport> { info };
            }
        }

        private List<PersonInfoReport> GetInterviewReportFront(int personProcessID)
        {
            using (Entities context = new Entities())
            {
                // The interview cover always asks FrontBase for language id 1, whatever the
                // caller's culture.
                var info = FrontBase(context, personProcessID, 1);
                // Fills the same indicator fields as AddIndicators, but from the interview
                // indicators. Here rendimiento may be null as well.
                var ind = context.Indicadores_Entrevista.FirstOrDefault(i => i.id_persona_proceso == personProcessID);
                if (ind != null)
                {
                    info.rendimiento = ind.rendimiento?.ToString("0.##");
                    info.excedente = ind.excedente?.ToString("0.##");
                    info.clasificacion = ind.clasificacion;
                    info.rgb = ind.rgb;
                    info.color = ind.color;
                }
                return new List<PersonInfoReport> { info };
            }
        }

        private List<PersonInfoReport> GetCompetencesReportFront(int personProcessID, string culture)
        {
            using (Entities context = new Entities())
            {
                var info = FrontBase(context, personProcessID, getIdioma(culture));
                // Besides the shared indicator fields, this also copies rendimiento_basico. The
                // tests list is added even when no indicators row exists.
                var ind = context.Indicadores_Competencias.FirstOrDefault(i => i.id_persona_proceso == personProcessID);
                if (ind != null)
                {
                    info.rendimiento = ind.rendimiento?.ToString("0.##");
                    info.excedente = ind.excedente?.ToString("0.##");
                    info.clasificacion = ind.clasificacion;
                    info.rgb = ind.rgb;
                    info.color = ind.color;
                    info.rendimiento_basico = ind.rendimientoBasico;
                }
                info.pruebas = GetTestsSubmitted(personProcessID);
                return new List<PersonInfoReport> { info };
            }
        }

        /// <summary>
        /// Cover of the evaluation report as one row.
        /// </summary>
        public DataTable GetEvaluateInfoFront(int personProcessID, string culture)
        {
            // The column order here must match the order of values in Rows.Add below.
            var table = NewTable("persona_nombre", "persona_sexo", "persona_edad", "persona_profesion", "puesto_Id:int", "puesto_nombre",
                "nivel_organizacional_id:int", "fecha_aplicacion:date", "empresa_logo:bytes", "empresa_paginaWeb");
            using (Entities context = new Entities())
            {
                var info = FrontBase(context, personProcessID, getIdioma(culture));
                // Single throws when the process is missing. FrontBase has already run the same
                // lookup through its own joins.
                var pp = context.Persona_Proceso.Single(p => p.id_persona_proceso == personProcessID);
                // Reads the web page of the person's company, or null when none is found.
                var web = (from p in context.Persona join e in context.Empresa on p.id_empresa equals e.id_empresa where p.id_persona == pp.id_persona select e.url_pagina_empresa).FirstOrDefault();
                // A missing position or organizational level becomes 0. A null logo is passed as
                // DBNull because the column holds byte[]. edad stays empty when FrontBase could
                // not parse the birth date.
                table.Rows.Add(info.nombre_persona, info.sexo, info.edad, info.carrera, pp.id_puesto ?? 0, info.puesto, info.id_nivel_organizacional ?? 0, pp.fecha_registro, (object)info.logo ?? DBNull.Value, web);
            }
            return table;
        }

        #endregion

        #region Charts

        /// <summary>
        /// Points of a test's chart: for each variable in order, the person's range and the
        /// profile's range (marked when the variable is key).
        /// </summary>
        private static DataTable GraphPoints(IEnumerable<dynamic> rows)
        {
            // Turns ordered variable results into chart points. Each variable gets a 1-based
            // position and one person row with that position in pos_variable_persona. When it has
            // a profile value, it also gets a profile row with the position in
            // pos_variable_perfil, and in pos_clave if it is key. For example, A (person 7,
            // profile 5, key) then B (person 3, no profile) give ("7",1,"","","A"),
            // ("5",null,"1","1","A") and ("3",2,"","","B").
            var table = NewTable("rango", "pos_variable_persona:int", "pos_variable_perfil", "pos_clave", "id_var_competencia");
            int pos = 0;
            foreach (var r in rows)
            {
                pos++;
                table.Rows.Add(Convert.ToString(r.Person), pos, "", "", Convert.ToString(r.Id));
                // Key is compared with true, so both false and null leave pos_clave empty.
                if (r.Profile != null)
                    table.Rows.Add(Convert.ToString(r.Profile), DBNull.Value, pos.ToString(), r.Key == true ? pos.ToString() : "", Convert.ToString(r.Id));
            }
            return table;
        }

        private static List<dynamic> ExamPoints(Entities context, int personProcessID, long examID)
        {
            // Returns dynamic items so that GraphPoints can read the same Id, Person, Profile and
            // Key members from queries of different shape. Person is the person's rank, Profile
            // the profile's rank and Key the variable's key flag, in variable position order.
            return (from r in context.Resultado_Examen_Persona_Proceso
                    join v in context.Var_Psicometricas on r.id_var_psicometrica equals v.id_var_psicometrica
                    where r.id_examen_persona == examID && r.id_persona_proceso == personProcessID
                    orderby v.posicionamiento
                    select new { Id = r.id_var_psicometrica, Person = r.rango_persona, Profile = r.rango_perfil, Key = r.clave }).ToList<dynamic>();
        }

        /// <summary>
        /// Gordon and Valores both draw the same point table from the exam's results; the extra
        /// parameters do not change it.
        /// </summary>
        public DataTable GetGraficaGordon(int languageID, int personProcessID, long examID, string culture)
        {
            using (Entities context = new Entities())
                return GraphPoints(ExamPoints(context, personProcessID, examID));
        }

        public DataTable GetGraficaValores(int personProcessID, long examID)
        {
            using (Entities context = new Entities())
                return GraphPoints(ExamPoints(context, personProcessID, examID));
        }

        /// <summary>
        /// Names of the test's variables as one row Y1..Yn, in the exam's language.
        /// </summary>
        public DataTable GetChartDataVariables(long examID, string culture)
        {
            int languageId = getIdioma(culture);
            using (Entities context = new Entities())
            {
                // Takes the variables of the test behind the exam's questionnaire, in position
                // order, using the translated name when one exists and the stored name otherwise.
                // OneRow then puts them in columns Y1 to Yn, so the column count follows the
                // number of variables.
                var names = (from ep in context.Examen_persona
                             join c in context.Cuestionario on ep.id_cuestionario equals c.id_cuestionario
                             join v in context.Var_Psicometricas on c.id_prueba equals v.id_prueba
                             where ep.id_examen_persona == examID
                             orderby v.posicionamiento
                             select new { v.nombre, v.id_texto }).ToList()
                             .Select(v => Text(context, v.id_texto, languageId) ?? v.nombre).ToList();
                return OneRow("Y", names);
            }
        }

        public DataTable GetChartAllportVariables(long examID, string culture)
        {
            // Allport uses the same variable row as any other test.
            return GetChartDataVariables(examID, culture);
        }

        private static DataTable OneRow(string prefix, List<string> values)
        {
            // Column names are the prefix plus a 1-based index, all of type string. For example,
            // prefix "Y" with three names gives Y1, Y2 and Y3 holding the names in order.
            var table = NewTable(values.Select((v, i) => prefix + (i + 1)).ToArray());
            table.Rows.Add(values.Cast<object>().ToArray());
            return table;
        }

        /// <summary>
        /// The ranges 1 to 10 as one row R1..R10.
        /// </summary>
        public DataTable GetChartDataRanges(int languageID, long examID, string culture)
        {
            // Always R1 to R10 holding "1" to "10"; the exam and culture do not change it.
            return OneRow("R", Enumerable.Range(1, 10).Select(i => i.ToString()).ToList());
        }

        /// <summary>
        /// The competence ranges of the company's colour bands (or 1 to 10) as one row R1..Rn.
        /// </summary>
        public DataTable GetChartCompetencesRanges(string culture)
        {
            // Always R1 to R10 holding "10", "20" and so on up to "100".
            return OneRow("R", Enumerable.Range(1, 10).Select(i => (i * 10).ToString()).ToList());
        }

        /// <summary>
        /// Competence chart: each competence of the process with the person's value and the
        /// profile's value.
        /// </summary>
        public DataTable GetIndividualCompetenciasGraph(int personProcessID, string culture)
        {
            using (Entities context = new Entities())
            {
                // Values are divided by 10 and rounded inside the query, so 78 becomes 8, and a
                // missing profile counts as 0. Because Profile is never null here, every
                // competence also gets a profile row in GraphPoints.
                var rows = (from r in context.Resultado_Competencia_Persona_Proceso
                            where r.id_persona_proceso == personProcessID
                            orderby r.id_var_competencia
                            select new { Id = r.id_var_competencia, Person = (int)Math.Round(r.valor / 10), Profile = (int?)Math.Round((r.rango_perfil ?? 0) / 10), Key = r.clave }).ToList<dynamic>();
                return GraphPoints(rows);
            }
        }

        /// <summary>
        /// Interview chart: each evaluated competence with the person's value and the profile's.
        /// </summary>
        public DataTable GetCompetenceInterviewGraph(int personProcessID, int languageID)
        {
            using (Entities context = new Entities())
            {
                // Inner joins leave out interview competences that have no result. Key is fixed to
                // false, so pos_clave stays empty, and a null profile value gives no profile row.
                var rows = (from ppe in context.Persona_Proceso_Entrevista
                            join evc in context.Entrevista_VarCompetencias on ppe.id_entrevista equals evc.id_entrevista
                            join rec in context.Resultados_Entrevista_Competencia on evc.id_entrevista_competencia equals rec.id_entrevista_competencia
                            where ppe.id_persona_proceso == personProcessID
                            orderby evc.id_var_competencia
                            select new { Id = evc.id_var_competencia, Person = rec.valor_persona, Profile = rec.valor_perfil, Key = (bool?)false }).ToList<dynamic>();
                return GraphPoints(rows);
            }
        }

        /// <summary>
        /// The basic competences of the process's profile.
        /// </summary>
        public List<int> GetBasicComp(int personProcessID)
        {
            using (Entities context = new Entities())
            {
                // The joins are inner joins, so a process without a position, profile or basic
                // competence gives an empty list.
                return (from pp in context.Persona_Proceso
                        join pu in context.Puesto on pp.id_puesto equals pu.id_puesto
                        join dc in context.Detalle_Competencias on pu.id_perfil equals dc.id_perfil
                        where pp.id_persona_proceso == personProcessID && dc.basica
                        select dc.id_var_competencia).ToList();
            }
        }

        /// <summary>
        /// LIFO chart values: the person's results of the calculation type, in variable order.
        /// </summary>
        public string[] GetGraficaLFO(int personProcessID, long examID, int tipoCalculo, string culture)
        {
            using (Entities context = new Entities())
            {
                // A result with no calculation type counts as type 1, and a null value becomes
                // "0". The values come back in variable position order.
                return (from r in context.Resultado_Examen_Persona_Proceso
                        join v in context.Var_Psicometricas on r.id_var_psicometrica equals v.id_var_psicometrica
                        where r.id_examen_persona == examID && r.id_persona_proceso == personProcessID && (r.id_tipo_calculo_lifo ?? 1) == tipoCalculo
                        orderby v.posicionamiento
                        select r.valor).ToList().Select(v => (v ?? 0).ToString()).ToArray();
            }
        }

        /// <summary>
        /// LIFO chart values of the profile, in variable order.
        /// </summary>
        public string[] GetGraficaLFOPerfil(int personProcessID, long examID, string culture)
        {
            using (Entities context = new Entities())
            {
                // Reads only calculation type 1 (or no type) and returns the profile rank of each
                // variable, with null as "0".
                return (from r in context.Resultado_Examen_Persona_Proceso
                        join v in context.Var_Psicometricas on r.id_var_psicometrica equals v.id_var_psicometrica
                        where r.id_examen_persona == examID && r.id_persona_proceso == personProcessID && (r.id_tipo_calculo_lifo ?? 1) == 1
                        orderby v.posicionamiento
                        select r.rango_perfil).ToList().Select(v => (v ?? 0).ToString()).ToArray();
            }
        }

        /// <summary>
        /// Cleaver chart: each variable with its percentile.
        /// </summary>
        public DataTable GetGraficaCLE(int personProcessID, long examID, string culture)
        {
            var table = NewTable("variable", "valor");
            // Loads all Cleaver results of the process and keeps those of this exam in memory. A
            // variable stored under several calculation types gives one row per type, in the order
            // of GetCleaverResults.
            foreach (DataRow r in GetCleaverResults(personProcessID).Rows)
                if (Convert.ToInt64(r["id_examen_persona"]) == examID)
                    table.Rows.Add(r["codigo"], r["percentil_valor"]);
            return table;
        }

        /// <summary>
        /// Stored Cleaver results of the process: variable, calculation type, value and percentile.
        /// </summary>
        public DataTable GetCleaverResults(int personProcessID)
        {
            var table = NewTable("id_examen_persona:long", "id_var_psicometrica:int", "codigo", "nombre", "id_tipo_calculo_cleaver:int", "valor:int", "percentil_valor:decimal", "porcentaje_valor:decimal");
            using (Entities context = new Entities())
            {
                // The inner join keeps only results that have a Cleaver row. Rows are ordered by
                // calculation type, then by variable position.
                var rows = (from r in context.Resultado_Examen_Persona_Proceso
                            join c in context.Cleaver_Resultados_Examen on r.id_resultado_examen_persona equals c.id_resultado_examen_persona
                            join v in context.Var_Psicometricas on r.id_var_psicometrica equals v.id_var_psicometrica
                            where r.id_persona_proceso == personProcessID
                            orderby r.id_tipo_calculo_cleaver, v.posicionamiento
                            select new { r.id_examen_persona, r.id_var_psicometrica, v.codigo, v.nombre, r.id_tipo_calculo_cleaver, r.valor, c.percentil_valor, c.porcentaje_valor }).ToList();
                foreach (var r in rows)
                    table.Rows.Add(r.id_examen_persona, r.id_var_psicometrica, r.codigo, r.nombre, r.id_tipo_calculo_cleaver ?? 0, r.valor ?? 0, (decimal)r.percentil_valor, (decimal)r.porcentaje_valor);
            }
            return table;
        }

        #endregion

        #region Results of a test

        /// <summary>
        /// Results of the process's exam of the test (by abbreviation, or all of them for
        /// "COMP"): variable, value, ranges and percentile.
        /// </summary>
        public DataTable GetData(string testCode, int personProcessID, int languageID)
        {
            var table = NewTable("prueba", "codigo", "nombre", "valor:int", "rango_persona:int", "rango_perfil:int", "percentil:int", "clave:bool");
            using (Entities context = new Entities())
            {
                // The test code "COMP" takes every test of the process; any other code keeps only
                // the test with that abbreviation. Rows are ordered by test order, then by
                // variable position.
                var rows = (from r in context.Resultado_Examen_Persona_Proceso
                            join ep in context.Examen_persona on r.id_examen_persona equals ep.id_examen_persona
                            join c in context.Cuestionario on ep.id_cuestionario equals c.id_cuestionario
                            join p in context.Prueba on c.id_prueba equals p.id_prueba
                            join v in context.Var_Psicometricas on r.id_var_psicometrica equals v.id_var_psicometrica
                            where r.id_persona_proceso == personProcessID && (testCode == "COMP" || p.abreviatura == testCode)
                            orderby p.orden, v.posicionamiento
                            select new { p.abreviatura, v.codigo, v.nombre, v.id_texto, r.valor, r.rango_persona, r.rango_perfil, r.percentil, r.clave }).ToList();
                foreach (var r in rows)
                    table.Rows.Add(r.abreviatura, r.codigo, Text(context, r.id_texto, languageID) ?? Encryption.Decrypt(r.nombre), r.valor ?? 0, r.rango_persona ?? 0, r.rango_perfil ?? 0, r.percentil ?? 0, r.clave ?? false);
            }
            return table;
        }

        /// <summary>
        /// Names of the process's answered tests, comma-separated.
        /// </summary>
        public string GetTestsSubmitted(int personProcessID)
        {
            using (Entities context = new Entities())
            {
                // Only completed exams count. Test names are decrypted and joined with ", " in
                // test order, for example "Test A, Test B". With no completed exam the result is
                // an empty string.
                return string.Join(", ", (from ppe in context.Persona_Proceso_Examen
                                          join ep in context.Examen_persona on ppe.id_examen_persona equals ep.id_examen_persona
                                          join c in context.Cuestionario on ep.id_cuestionario equals c.id_cuestionario
                                          join p in context.Prueba on c.id_prueba equals p.id_prueba
                                          where ppe.id_persona_proceso == personProcessID && ep.completada == true
                                          orderby p.orden
                                          select p.nombre).ToList().Select(Encryption.Decrypt));
            }
        }

        /// <summary>
        /// Answers of the exam: all of them, or those of the questions at the given positions.
        /// </summary>
        private int GetCountForTask(int personTestID, int[] positions, bool byPositions)
        {
            using (Entities context = new Entities())
            {
                // With byPositions false, every answer of the exam is counted. With true, only
                // answers to questions at the listed positions count. A question without a
                // position counts as position 0, so it matches only when 0 is in the list.
                return (from r in context.Respuestas_examen_persona
                        join q in context.Preguntas_prueba on r.id_preguntas_prueba equals q.id_preguntas_prueba
                        where r.id_examen_persona == personTestID && (!byPositions || positions.Contains(q.posicionamiento ?? 0))
                        select r).Count();
            }
        }

        /// <summary>
        /// The persons' languages: language, test, value and whether native or percent.
        /// </summary>
        public DataTable GetLanguagesPerson(int personProcessID)
        {
            var table = NewTable("idioma", "Evaluacion", "valor", "EsPorcentaje:bool", "EsNativo:bool");
            using (Entities context = new Entities())
            {
                // The evaluation join is a left join, so a language without an evaluation still
                // appears, with a null test.
                var rows = (from pp in context.Persona_Proceso
                            join ip in context.Idioma_Persona on pp.id_persona equals ip.id_persona
                            join ic in context.Idioma_Catalogo on ip.id_idioma equals ic.id_idioma
                            join ev in context.Idioma_Evaluaciones on ip.id_evaluacion equals ev.id_evaluacion into evs
                            from ev in evs.DefaultIfEmpty()
                            where pp.id_persona_proceso == personProcessID
                            select new { ic.nombre, Test = ev.descripcion, ip.puntaje, ip.EsPorcentaje, ip.EsNativo }).ToList();
                foreach (var r in rows)
                    table.Rows.Add(r.nombre, r.Test, r.puntaje?.ToString(), r.EsPorcentaje ?? false, r.EsNativo ?? false);
            }
            return table;
        }

        /// <summary>
        /// The tests of the integral report with the sum of their weights.
        /// </summary>
        public DataTable GetPruebasIntegralConPorcentaje(int personProcessID)
        {
            var table = NewTable("rowNumber:long", "abreviatura", "id_examen_persona:long", "sumaPeso:decimal");
            using (Entities context = new Entities())
            {
                // The stored procedure supplies the tests of the integral report.
                var tests = context.Reporte_Integral_GetTest_SP(personProcessID).ToList();
                // Collects the weights of the active psychometric configurations of the process's
                // position.
                var weights = (from pp in context.Persona_Proceso
                               join pc in context.Puesto_Configuracion_Psi on pp.id_puesto equals pc.id_Puesto
                               join cp in context.Prueba_Configuracion_Psi on pc.id_configuracion_psi equals cp.id_configuracion_psi
                               where pp.id_persona_proceso == personProcessID && pc.bit_activa == true
                               select cp.peso).ToList();
                // Null weights count as 0, so weights 30, 20 and null sum to 50.
                decimal sum = weights.Sum(w => w ?? 0);
                foreach (var t in tests)
                    table.Rows.Add(t.rowNumber ?? 0, t.abreviatura, t.id_examen_persona, sum);
            }
            return table;
        }

        /// <summary>
        /// Indicators of an exam in the integral report.
        /// </summary>
        public List<IndicatorsGraphInt> GetIndicadoresGraficaIntegral(int personProcessID, long examID, string reportType, string culture, decimal sumaPeso = 0)
        {
            using (Entities context = new Entities())
            {
                // With sumaPeso 0 the raw weight is kept, and it may be null. Otherwise the weight
                // becomes a percentage of the total, so 30 out of 50 gives 60, and a null weight
                // gives 0. A null efficiency becomes 0.
                return context.Reporte_Integral_GetIndicadores_SP(personProcessID, examID, reportType).ToList().Select(i => new IndicatorsGraphInt
                {
                    nombre = i.nombre,
                    rendimiento = i.rendimiento,
                    fecha_contestado = i.fecha_contestado,
                    CI = i.CI,
                    eficiencia = i.eficiencia ?? 0,
                    peso = sumaPeso == 0 ? (decimal?)i.peso : (decimal?)((decimal)(i.peso ?? 0) * 100 / sumaPeso)
                }).ToList();
            }
        }

        /// <summary>
        /// Classifications of the integral report's yields.
        /// </summary>
        public Lista_Clasificacion[] GetClasificationReport(string culture)
        {
            int languageId = getIdioma(culture);
            using (Entities context = new Entities())
            {
                // Classifications come in id order, with the id as a string in valor.
                return context.CatalogoClasificacion.OrderBy(c => c.id_clasificacion).ToList()
                    .Select(c => new Lista_Clasificacion { nombre = c.nombre, valor = c.id_clasificacion.ToString() }).ToArray();
            }
        }

        /// <summary>
        /// The CPI note of the process: the name of the short CPI (P14) when it is the one
        /// answered, followed by '|'; empty otherwise.
        /// </summary>
        public string GetMEssageCPI(long personProcessID)
        {
            using (Entities context = new Entities())
            {
                // Looks for a completed exam of the test with abbreviation P14 in the process.
                var name = (from ppe in context.Persona_Proceso_Examen
                            join ep in context.Examen_persona on ppe.id_examen_persona equals ep.id_examen_persona
                            join c in context.Cuestionario on ep.id_cuestionario equals c.id_cuestionario
                            join p in context.Prueba on c.id_prueba equals p.id_prueba
                            where ppe.id_persona_proceso == personProcessID && ep.completada == true && p.abreviatura == "P14"
                            select p.nombre).FirstOrDefault();
                // Gives " (" plus the decrypted test name plus ")|", or an empty string when no
                // such exam exists.
                return name == null ? string.Empty : " (" + Encryption.Decrypt(name) + ")|";
            }
        }

        /// <summary>
        /// The tests the competence results still need (by name).
        /// </summary>
        public DataTable GetCompetencesTestsForEvaluate(long personProcessID, int languageId)
        {
            var table = NewTable("descripcion");
            using (Entities context = new Entities())
            {
                // SingleOrDefault gives 0 when the process is missing and throws when it matches
                // more than one row.
                int companyId = (from pp in context.Persona_Proceso join p in context.Persona on pp.id_persona equals p.id_persona where pp.id_persona_proceso == personProcessID select p.id_empresa).SingleOrDefault();
                // A process without a position gives position id 0.
                int jobPositionId = context.Persona_Proceso.Where(f => f.id_persona_proceso == personProcessID).Select(f => f.id_puesto ?? 0).SingleOrDefault();
                // Ids of the tests that already have a completed exam in the process.
                var done = (from ppe in context.Persona_Proceso_Examen
                            join ep in context.Examen_persona on ppe.id_examen_persona equals ep.id_examen_persona
                            join c in context.Cuestionario on ep.id_cuestionario equals c.id_cuestionario
                            where ppe.id_persona_proceso == personProcessID && ep.completada == true
                            select c.id_prueba).ToList();
                // Lists the tests that ProcessModel.GetTestsProfile returns for the position and
                // company, minus those already completed.
                foreach (var t in ProcessModel.GetTestsProfile(context, jobPositionId, companyId).Where(t => !done.Contains(t.id_prueba)))
                    table.Rows.Add(t.nombre);
            }
            return table;
        }

        #endregion

        #region Interview

        /// <summary>
        /// Interview results per competence: values, yield, range descriptor and interviewer.
        /// </summary>
        public DataTable GetResultadosEntrevista(int personProcessID)
        {
            var table = NewTable("competencia", "descriptor", "rango", "valor_perfil", "valor_persona", "rendimiento", "rendimiento_entrevistador", "nombre_entrevistador", "categoria", "texto");
            using (Entities context = new Entities())
            {
                // Gives one row for each competence of each interview linked to the process. The
                // result join is a left join, so a competence without a result keeps null values.
                // The interviewer is the person recorded on the interview.
                var rows = (from ppe in context.Persona_Proceso_Entrevista
                            join e in context.Entrevista on ppe.id_entrevista equals e.id_entrevista
                            join evc in context.Entrevista_VarCompetencias on e.id_entrevista equals evc.id_entrevista
                            join vc in context.Var_Competencias on evc.id_var_competencia equals vc.id_var_competencia
                            join rec in context.Resultados_Entrevista_Competencia on evc.id_entrevista_competencia equals rec.id_entrevista_competencia into recs
                            from rec in recs.DefaultIfEmpty()
                            join p in context.Persona on e.id_persona equals p.id_persona
                            where ppe.id_persona_proceso == personProcessID
                            select new { vc.nombre, vc.descripcion, rec, p }).ToList();
                // The final interview yield is the first one found across the process's
                // interviews, and every row below repeats it.
                var final = (from ppe in context.Persona_Proceso_Entrevista
                             join rf in context.Resultado_Final_Entrevista on ppe.id_entrevista equals rf.id_entrevista
                             where ppe.id_persona_proceso == personProcessID
                             select rf.Rendimiento).FirstOrDefault();
                foreach (var r in rows)
                    table.Rows.Add(Encryption.Decrypt(r.nombre), Encryption.Decrypt(r.descripcion), "", r.rec?.valor_perfil?.ToString(), r.rec?.valor_persona?.ToString(),
                        r.rec?.rendimiento?.ToString(), final?.ToString(), GetFullName(r.p.primer_nombre, r.p.segundo_nombre, r.p.apellido_paterno, r.p.apellido_materno), "", "");
            }
            return table;
        }

        /// <summary>
        /// Interview observations of the chosen category (strengths, opportunities or
        /// conclusions) with the interviewer's name.
        /// </summary>
        private DataTable ObservacionesCategor(bool strengths, bool opportunities, bool conclusions, int personProcessID)
        {
            var table = NewTable("categoria", "texto", "nombre_entrevistador");
            using (Entities context = new Entities())
            {
                var rows = (from ppe in context.Persona_Proceso_Entrevista
                            join e in context.Entrevista on ppe.id_entrevista equals e.id_entrevista
                            join o in context.Observaciones_Entrevista on e.id_entrevista equals o.Id_entrevista
                            join p in context.Persona on e.id_persona equals p.id_persona
                            where ppe.id_persona_proceso == personProcessID
                            select new { o, p }).ToList();
                foreach (var r in rows)
                {
                    string name = GetFullName(r.p.primer_nombre, r.p.segundo_nombre, r.p.apellido_paterno, r.p.apellido_materno);
                    // The flags are checked in order: strengths first, then opportunities. When
                    // neither is set, conclusions are used, so passing false, false, false still
                    // yields conclusions. Every observation gives one row, even when its text is
                    // empty.
                    string text = strengths ? r.o.fortalezas : opportunities ? r.o.oportunidades : r.o.conclusiones;
                    table.Rows.Add(strengths ? "F" : opportunities ? "O" : "C", text, name);
                }
            }
            return table;
        }

        private List<Interpretations> GetInterviewCompetencesInterpretations(int personProcessID)
        {
            // Each row of the interview results becomes "competence: descriptor", tagged ENTC.
            return GetResultadosEntrevista(personProcessID).Rows.Cast<DataRow>()
                .Select(r => new Interpretations { texto = r["competencia"] + ": " + r["descriptor"], tipo_var = "ENTC" }).ToList();
        }

        private List<Interpretations> GetIndividualCompetencesInterpretations(int personProcessID, string culture)
        {
            // Passes level 0, so each competence uses its own position level. It asks for the
            // texts meant for the evaluated person and passes company 0, so the company is looked
            // up from the person. The competence name goes into tipo_var and its id into
            // id_interpretacion.
            return GetEvaluateInterpretationsRows(personProcessID, 0, false, 0, culture)
                .Select(r => new Interpretations { texto = r.Interpretation, id_interpretacion = r.CompetenceId, tipo_var = r.Competence }).ToList();
        }

        #endregion

        #region Evaluation (talent management)

        /// <summary>
        /// CompetenceResults fills the fields from CompetenceId to LevelId.
        /// GetEvaluateInterpretationsRows adds the interpretation, recommendation and development
        /// level; until then those fields stay at their defaults.
        /// </summary>
        private class CompetenceResult
        {
            public int CompetenceId;
            public string Competence;
            public string Definition;
            public decimal Value;
            public decimal Profile;
            public int LevelId;
            public int DevelopmentLevelId;
            public string DevelopmentLevel;
            public string Interpretation;
            public string Recommendation;
        }

        private List<CompetenceResult> CompetenceResults(Entities context, int personProcessID, int languageId)
        {
            // The position join is a left join, so a process without a position gets LevelId 0.
            // Rows are ordered by the stored competence name.
            var rows = (from r in context.Resultado_Competencia_Persona_Proceso
                        join vc in context.Var_Competencias on r.id_var_competencia equals vc.id_var_competencia
                        join pp in context.Persona_Proceso on r.id_persona_proceso equals pp.id_persona_proceso
                        join pu in context.Puesto on pp.id_puesto equals pu.id_puesto into pus
                        from pu in pus.DefaultIfEmpty()
                        where r.id_persona_proceso == personProcessID
                        orderby vc.nombre
                        select new { r, vc, Level = pu.id_nivel_organizacional }).ToList();
            // Name and definition take the translated text or else the stored one, and both then
            // go through Decrypt. A missing profile value becomes 0.
            return rows.Select(f => new CompetenceResult
            {
                CompetenceId = f.vc.id_var_competencia,
                Competence = Text(context, f.vc.id_texto, languageId) ?? f.vc.nombre,
                Definition = Text(context, f.vc.id_texto_desc, languageId) ?? f.vc.descripcion,
                Value = f.r.valor,
                Profile = f.r.rango_perfil ?? 0,
                LevelId = f.Level ?? 0
            }).Select(c => { c.Competence = Encryption.Decrypt(c.Competence); c.Definition = Encryption.Decrypt(c.Definition); return c; }).ToList();
        }

        /// <summary>
        /// Both this table and the profile table come from CompetenceResults in the same order, so
        /// their rows line up competence by competence.
        /// </summary>
        public DataTable GetEvaluateCompetencesResults(int personProcessID, string culture)
        {
            var table = NewTable("competencia", "valor:decimal");
            using (Entities context = new Entities())
                foreach (var c in CompetenceResults(context, personProcessID, getIdioma(culture)))
                    table.Rows.Add(c.Competence, c.Value);
            return table;
        }

        public DataTable GetEvaluateCompetencesPerfil(int personProcessID, string culture)
        {
            var table = NewTable("competencia", "valor:decimal");
            using (Entities context = new Entities())
                foreach (var c in CompetenceResults(context, personProcessID, getIdioma(culture)))
                    table.Rows.Add(c.Competence, c.Profile);
            return table;
        }

        /// <summary>
        /// Requirements of the position: each competence with the descriptor of its profile value.
        /// </summary>
        public DataTable GetEvaluateRequeriments(int personProcessID, string culture)
        {
            var table = NewTable("competencia", "descriptor", "rango");
            using (Entities context = new Entities())
            {
                int companyId = (from pp in context.Persona_Proceso join p in context.Persona on pp.id_persona equals p.id_persona where pp.id_persona_proceso == personProcessID select p.id_empresa).SingleOrDefault();
                foreach (var c in CompetenceResults(context, personProcessID, getIdioma(culture)))
                {
                    // Math.Round on a decimal rounds a midpoint to the even number, so a profile
                    // of 65 gives range 6, 75 gives 8 and 68 gives 7.
                    int rango = (int)Math.Round(c.Profile / 10);
                    // Looks up the descriptor for the company, level, competence and range, one
                    // query per competence. When none exists the descriptor is null.
                    var d = context.Descriptor_Competencia.Where(x => x.id_empresa == companyId && x.id_nivel_organizacional == c.LevelId && x.id_var_competencia == c.CompetenceId && x.rango == rango)
                        .Select(x => x.descriptor).FirstOrDefault();
                    table.Rows.Add(c.Competence, d, rango.ToString());
                }
            }
            return table;
        }

        /// <summary>
        /// Each competence with the development level of the process (saved recommendations), its
        /// profile range and its value.
        /// </summary>
        public DataTable GetEvaluateCompetencesByLevelDes(int personProcessID, int companyID, string culture)
        {
            var table = NewTable("id_var_competencia:int", "competencia", "definicion", "id_nivel_desarrollo:int", "nivelDesarrollo", "rango_perfil:decimal", "valor:decimal");
            int languageId = getIdioma(culture);
            using (Entities context = new Entities())
            {
                // Loads the development levels saved with the process's recommendations.
                var levels = (from rr in context.Resultado_Recomendacion_Persona_Proceso
                              join nd in context.Nivel_Desarrollo on rr.id_nivel_desarrollo equals nd.id_nivel_desarrollo
                              where rr.id_persona_proceso == personProcessID
                              select new { rr.id_var_competencia, nd.id_nivel_desarrollo, nd.nombre_nivel_desarrollo, nd.id_texto }).ToList();
                foreach (var c in CompetenceResults(context, personProcessID, languageId))
                {
                    // Uses the first saved level of each competence. A competence without one gets
                    // level id 0 and a null name.
                    var l = levels.FirstOrDefault(x => x.id_var_competencia == c.CompetenceId);
                    // The level name uses the translated text when it exists and the stored name
                    // otherwise.
                    table.Rows.Add(c.CompetenceId, c.Competence, c.Definition, l == null ? 0 : l.id_nivel_desarrollo, l == null ? null : (Text(context, l.id_texto, languageId) ?? l.nombre_nivel_desarrollo), c.Profile, c.Value);
                }
            }
            return table;
        }

        private List<CompetenceResult> GetEvaluateInterpretationsRows(int personProcessID, int levelOrgId, bool isByCompany, int companyID, string culture)
        {
            int languageId = getIdioma(culture);
            using (Entities context = new Entities())
            {
                var results = CompetenceResults(context, personProcessID, languageId);
                // A company id of 0 means the company of the evaluated person is looked up.
                if (companyID == 0)
                    companyID = (from pp in context.Persona_Proceso join p in context.Persona on pp.id_persona equals p.id_persona where pp.id_persona_proceso == personProcessID select p.id_empresa).SingleOrDefault();
                // These are the company's value ranges, used below to pick the interpretation of
                // each competence.
                var ranges = context.Rango_Competencia.Where(r => r.id_empresa == companyID).ToList();
                var recommendations = (from rr in context.Resultado_Recomendacion_Persona_Proceso
                                       join rd in context.Recomendacion_Desarrollo on rr.id_recomendacion equals rd.id_recomendacion
                                       join nd in context.Nivel_Desarrollo on rr.id_nivel_desarrollo equals nd.id_nivel_desarrollo
                                       where rr.id_persona_proceso == personProcessID
                                       select new { rr.id_var_competencia, rd.texto_empresa, rd.texto_evaluado, nd.id_nivel_desarrollo, nd.nombre_nivel_desarrollo }).ToList();
                foreach (var c in results)
                {
                    // A positive levelOrgId overrides the level of the person's position.
                    int level = levelOrgId > 0 ? levelOrgId : c.LevelId;
                    // Takes the first range whose bounds hold the value, both ends inclusive. A
                    // value outside all ranges leaves Interpretation null.
                    var range = ranges.FirstOrDefault(r => r.rango_inf <= c.Value && c.Value <= r.rango_sup);
                    // One query per competence, matching company, level, competence and range.
                    var interp = range == null ? null : context.Interpretacion_Competencias
                        .Where(i => i.id_empresa == companyID && i.id_nivel_organizacional == level && i.id_var_competencia == c.CompetenceId && i.id_rango_competencia == range.id_rango_competencia)
                        .FirstOrDefault();
                    // isByCompany chooses between the text for the company and the text for the
                    // evaluated person.
                    c.Interpretation = interp == null ? null : Encryption.Decrypt(isByCompany ? interp.interpretacion_empresa : interp.interpretacion_evaluado);
                    // Takes the first saved recommendation of the competence. Without one,
                    // Recommendation and DevelopmentLevel stay null and DevelopmentLevelId stays
                    // 0.
                    var rec = recommendations.FirstOrDefault(r => r.id_var_competencia == c.CompetenceId);
                    if (rec != null)
                    {
                        c.Recommendation = Encryption.Decrypt(isByCompany ? rec.texto_empresa : rec.texto_evaluado);
                        c.DevelopmentLevelId = rec.id_nivel_desarrollo;
                        // Unlike GetEvaluateCompetencesByLevelDes, the level name here is used as
                        // stored, without a translated text.
                        c.DevelopmentLevel = rec.nombre_nivel_desarrollo;
                    }
                }
                return results;
            }
        }

        /// <summary>
        /// Both interpretations and courses use this schema. Interpretation rows set conCurso to
        /// false and leave the course columns null. Course rows set the value to 0, leave
        /// interpretation and recommendation null, and set conCurso to true.
        /// </summary>
        private static DataTable CourseTable()
        {
            return NewTable("id_var_competencia:int", "competencia", "valor:decimal", "id_nivel_desarrollo:int", "nombre_nivel_desarrollo",
                "interpretacion", "recomendacion", "conCurso:bool", "nombre_curso", "proveedor", "Sede", "link");
        }

        /// <summary>
        /// Interpretation and recommendation of each competence, for the company or the person.
        /// </summary>
        public DataTable GetEvaluateInterpretations(int personProcessID, int levelOrgId, bool isByCompany, int companyID, string culture)
        {
            var table = CourseTable();
            foreach (var c in GetEvaluateInterpretationsRows(personProcessID, levelOrgId, isByCompany, companyID, culture))
                table.Rows.Add(c.CompetenceId, c.Competence, c.Value, c.DevelopmentLevelId, c.DevelopmentLevel, c.Interpretation, c.Recommendation, false, null, null, null, null);
            return table;
        }

        /// <summary>
        /// Recommendation of each competence, for the company or the person.
        /// </summary>
        public DataTable GetEvaluateRecomendations(int personProcessID, bool isCompany, string culture)
        {
            // Passes level 0 and company 0, so each competence uses its own position level and the
            // person's company.
            return GetEvaluateInterpretations(personProcessID, 0, isCompany, 0, culture);
        }

        /// <summary>
        /// Courses (or programs) saved for the processes, with their competence.
        /// </summary>
        public DataTable GetEvaluateCourses(int[] personProcessIDs, bool isProgram, int companyID, string culture)
        {
            var table = CourseTable();
            int languageId = getIdioma(culture);
            using (Entities context = new Entities())
            {
                // Reads saved courses of all the given processes together, keeping programs or
                // plain courses as isProgram asks, ordered by their saved order. The development
                // level join is a left join, so its fields may be null.
                var rows = (from rc in context.Resultado_Curso_Persona_Proceso
                            join cu in context.Curso on rc.id_curso equals cu.id_curso
                            join vc in context.Var_Competencias on rc.id_var_competencia equals vc.id_var_competencia
                            join nd in context.Nivel_Desarrollo on rc.id_nivel_desarrollo equals nd.id_nivel_desarrollo into nds
                            from nd in nds.DefaultIfEmpty()
                            where personProcessIDs.Contains(rc.id_persona_proceso) && cu.bit_programa == isProgram
                            orderby rc.orden
                            select new { rc.id_var_competencia, vc.nombre, vc.id_texto, nd.id_nivel_desarrollo, nd.nombre_nivel_desarrollo, cu }).ToList();
                foreach (var r in rows)
                    table.Rows.Add(r.id_var_competencia, Encryption.Decrypt(Text(context, r.id_texto, languageId) ?? r.nombre), 0m, r.id_nivel_desarrollo, r.nombre_nivel_desarrollo,
                        null, null, true, r.cu.nombre_curso, r.cu.proveedor, r.cu.Sede, r.cu.link);
            }
            return table;
        }

        /// <summary>
        /// The profile's competences with their value, key and central flags, for the user's
        /// company (all profiles unless one is given).
        /// </summary>
        public DataTable GetExcelProfile(int userID, int companyID, int? profileID, string culture)
        {
            var table = NewTable("id_perfil:int", "puesto", "nivel", "id_var_competencia:int", "nombre", "valor:decimal", "clave:bool", "bit_central:bool");
            int languageId = getIdioma(culture);
            using (Entities context = new Entities())
            {
                // The join on companyID keeps only positions that belong to that company. A null
                // profileID takes all profiles. A position without an organizational level gets a
                // null level name. A profile shared by several positions gives rows for each
                // position.
                var rows = (from pu in context.Puesto
                            join dc in context.Detalle_Competencias on pu.id_perfil equals dc.id_perfil
                            join vc in context.Var_Competencias on dc.id_var_competencia equals vc.id_var_competencia
                            join no in context.Nivel_Organizacional on pu.id_nivel_organizacional equals no.id_nivel_organizacional into nos
                            from no in nos.DefaultIfEmpty()
                            join e in context.Empresa on companyID equals e.id_empresa
                            where (profileID == null || pu.id_perfil == profileID) && e.Puesto.Any(p => p.id_puesto == pu.id_puesto)
                            select new { pu.id_perfil, pu.nombre, Level = no.nombre, dc, nombre_comp = vc.nombre, vc.id_texto }).ToList();
                foreach (var r in rows)
                    table.Rows.Add(r.id_perfil, r.nombre, r.Level, r.dc.id_var_competencia, Encryption.Decrypt(Text(context, r.id_texto, languageId) ?? r.nombre_comp), r.dc.valor, r.dc.clave ?? false, false);
            }
            return table;
        }

        #endregion
    }
}
