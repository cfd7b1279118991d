/*
 * Builds the data behind evaluation reports for a person in a selection process: company and
 * vacancy lookups, ages, recommendations, courses, competence results and the labels, ranges and
 * values for several charts. Almost every method opens and disposes its own Entities context, and
 * two call stored procedures through a SqlDataAdapter instead, so the class keeps no state between
 * calls and they can run in any order. Names stored encrypted are read first with ToList, then
 * passed to Encryption.Decrypt in memory, because the database query cannot run that method. Chart
 * label and range methods first turn a person-exam id into a test id through
 * GetTestIdFromPersonTestId and cInt, then fill a one-row DataTable whose columns are Y1..Yn or
 * R1..Rn. GetGraficaIPM tags each row with the result of GetDisfuncional.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Web.Configuration;
using DORBETRA.Elrerio.GestionInteractive.Classes;
using DORBETRA.Elrerio.Utility;

namespace DORBETRA.Elrerio.GestionInteractive.Models.Reports
{
    public partial class ghEvaluateModel
    {
        /// <summary>
        /// Calculates company ID related to a person process ID
        /// </summary>
        /// <param name="personProcessID">personProcessID param</param>
        /// <returns>Returns a company ID</returns>
        public Int32 GetCompanyIdFromPersonProcess(Int32 personProcessID)
        {
            Int32 companyID = 0;

            using (Entities context = new Entities())
            {
                // The join goes through the person row to reach its company. SingleOrDefault
                // returns the default 0 when no person-process row matches, and throws if more
                // than one row matches.
                companyID = (from pp in context.Persona_Proceso
                             join p in context.Persona on pp.id_persona equals p.id_persona
                             where pp.id_persona_proceso == personProcessID
                             select p.id_empresa).SingleOrDefault();
            }

            return companyID;
        }

        /// <summary>
        /// Obtains if Basic Competence is Active on Data Base
        /// </summary>
        /// <param name="IdEmpresa">Is Company Id </param>
        /// <returns>Return True or False</returns>
        public Boolean ActiveBasicCompetence(Int32 IdEmpresa)
        {
            using (Entities context = new Entities())
            {
                // Parameter names are stored encrypted, so the plain name is encrypted and
                // compared with the stored text; this only matches if Encrypt gives the same
                // output for the same input on every call.
                String encryptedParam = Encryption.Encrypt("competencia_basica");
                // With no parameter of that name, SingleOrDefault yields the default id and the
                // next query finds nothing; two parameters with the same name make it throw.
                var ParamCompBasica = context.Parametros_Empresa.Where(PE => PE.nombre_parametro == encryptedParam).Select(PE => PE.id_parametro).SingleOrDefault();
                var PlantillaPerfilIdioma = context.Empresa_Parametros_Empresa.Where(EPE => EPE.id_parametro == ParamCompBasica && EPE.id_empresa == IdEmpresa)
                    .Select(EPE => new { valor = EPE.valor });
                // ToList loads the encrypted values before Decrypt runs in memory. SingleOrDefault
                // gives null when the company has no value for this parameter, and throws if it
                // has more than one.
                var bitParamCompBasica = PlantillaPerfilIdioma.ToList().Select(p => new
                {
                    valor = Encryption.Decrypt(p.valor.ToString())
                }).ToList().SingleOrDefault();

                // A missing value counts as false. A decrypted value other than "true" or "false"
                // (any case) makes bool.Parse throw.
                return bitParamCompBasica != null && bool.Parse(bitParamCompBasica.valor);
            }
        }

        /// <summary> Gets fullname </summary>
        private String GetFullName(String firstName, String middleName, String firstLastName, String secondLastName)
        {
            // A null first last name makes the whole result empty, even when a first name is
            // given. Empty or null middle and second last names are left out along with their
            // space: ("Ana", "", "Ruiz", null) gives "Ana Ruiz". A null first name gives a leading
            // space, " Ruiz".
            String fullName = firstLastName == null ? String.Empty :
                firstName +
                (middleName == null || middleName.Length == 0 ? String.Empty : " " + middleName) + " " +
                firstLastName +
                (secondLastName == null || secondLastName.Length == 0 ? String.Empty : " " + secondLastName);

            return fullName;
        }

        /// <summary>
        /// Gets age from a date
        /// </summary>
        /// <param name="birthday">Nullable date</param>
        /// <returns>Age in text</returns>
        private String GetDescriptAge(DateTime? birthday)
        {
            string age = "";

            // A missing date gives the fixed text "S.D". Otherwise the whole years from GetAge are
            // followed by " Años", so a person aged 33 gives "33 Años".
            if (birthday == null)
            {
                age = "S.D";
            }
            else
            {
                age = GetAge(birthday.Value) + " Años";
            }

            return age;
        }

        /// <summary>
        /// Gets the description age.
        /// </summary>
        /// <param name="birthday">The birthday.</param>
        private String GetDescriptAge(String birthday)
        {
            string age = "";

            // Null and empty strings get the same placeholder as a missing date in the DateTime
            // overload.
            if (String.IsNullOrEmpty(birthday))
            {
                age = "S.D";
            }
            else
            {
                // The stored date is encrypted text. After decryption it is parsed by
                // FixEncryptedDate, and any exception from that parse reaches the caller.
                String birthdayDecrypted = DORBETRA.Elrerio.Utility.Encryption.Decrypt(birthday);

                DateTime birthdayDate = FixEncryptedDate(birthdayDecrypted);

                age = GetAge(birthdayDate) + " Años";
            }

            return age;
        }

        /// <summary>
        /// Decrypted dates are read from their first 10 characters. The es-ES day-first pattern is
        /// tried first, so "05/03/1990" is 5 March. The en-US month-first pattern is used only when
        /// that fails, e.g. "03/25/1990" is 25 March. Strings shorter than 10 characters throw in
        /// Substring, and a string that fits neither pattern throws from the second parse.
        /// </summary>
        private static DateTime FixEncryptedDate(string stringDate)
        {
            DateTime birthdayDate;
            try
            {
                birthdayDate = DateTime.ParseExact(stringDate.Substring(0, 10), "dd/MM/yyyy", System.Globalization.CultureInfo.CreateSpecificCulture("es-ES"));
            }
            catch
            {
                birthdayDate = DateTime.ParseExact(stringDate.Substring(0, 10), "MM/dd/yyyy", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
            }
            return birthdayDate;
        }

        /// <summary>
        /// Whole years between birthDay and the local current date. Example: born 15 Mar 1990,
        /// today 10 Mar 2024: 2024 - 1990 = 34, same month and day 10 &lt; 15, so the result is 33.
        /// Born 20 Dec 1990, today 10 Mar 2024: the birth month is later, so the result is 33. Born
        /// 1 Jan 1990, same day: 34.
        /// </summary>
        public int GetAge(DateTime birthDay)
        {

            int age = 0;
            int edadCalculada = 0;
            DateTime date;

            int cumpleañosD = 0;
            int cumpleañosM = 0;
            int cumpleañosAnio = 0;


            cumpleañosD = birthDay.Day;
            cumpleañosM = birthDay.Month;
            cumpleañosAnio = birthDay.Year;

            // The current date comes from the local clock, so the result follows the server's time
            // zone, not the evaluated person's.
            date = DateTime.Now;
            int d = date.Day;
            int m = date.Month;
            int year = date.Year;

            // A birth date later than today gives zero or a negative age. Born 5 Jan 2025 and
            // today 10 Mar 2024 gives -1. Born 5 Dec 2025 gives -2, because the later birth month
            // also subtracts one.
            edadCalculada = year - cumpleañosAnio;

            age = edadCalculada;


            // An exact anniversary keeps the full year difference.
            if ((cumpleañosM == m) && (cumpleañosD == d))
            {
                age = edadCalculada;
            }
            else if (cumpleañosM > m)
            {
                age--;
            }
            else if ((cumpleañosAnio < date.Year) && (cumpleañosM == m) && (d < cumpleañosD))
            {
                age--;
            }
            else
            {
                // This branch covers a birth month earlier than the current one, or the same month
                // with the day already past. Both keep the full year difference.
                age = edadCalculada;
            }


            return age;
        }


        /// <summary>Get the selected vacancy by person evaluation</summary>
        internal Vacante GetVacancyByPersonProcess(Int32 personProcessID)
        {
            Vacante vacante;

            using (Entities context = new Entities())
            {
                // Indexing [0] throws ArgumentOutOfRangeException when the process has no joined
                // vacancy. With several rows, the first in database order is taken.
                vacante = (from pp in context.Persona_Proceso
                           join v in context.Vacante on pp.id_vacante equals v.id_vacante
                           where pp.id_persona_proceso == personProcessID
                           select v).ToList()[0];
            }

            return vacante;
        }

        /// <summary>Get the report date.</summary>
        internal DateTime? GetReportDate(Vacante vacancy)
        {
            // Vacancies in status 1 or 2 use the current time. For any other status the date comes
            // from the vacancy's history. The vacancy must not be null, because its status is read
            // first.
            if (vacancy.id_estatus == 1 || vacancy.id_estatus == 2)
            {
                return DateTime.Now;
            }
            else
            {
                using (Entities context = new Entities())
                {
                    // Takes the latest end date among the history rows recorded in status 1 or 2,
                    // which is the last time the vacancy left one of those states.
                    DateTime? dt = (from r in context.Historia_Vacante
                                    where r.id_vacante == vacancy.id_vacante &&
                                          (r.id_estatus == 1 || r.id_estatus == 2)
                                    select r.fin_historico).Max();

                    return dt;
                }

            }

        }

        /// <summary>
        /// Gets table with technical recommendations
        /// </summary>
        /// <param name="personProcessID">Person process ID</param>
        /// <param name="isCompany">Is company</param>
        /// <returns>Returns a datatable</returns>
        public System.Data.DataTable GetEvaluateRecomendations(Int32 personProcessID, Boolean isCompany)
        {
            using (Entities context = new Entities())
            {
                // Rows are ordered by highest development level first, with ties in result-id
                // order. isCompany picks the company-facing text or the evaluated person's text
                // for every row alike.
                var evaluateResult = (from rrpp in context.Resultado_Recomendacion_Persona_Proceso
                                      join rd in context.Recomendacion_Desarrollo on rrpp.id_recomendacion equals rd.id_recomendacion
                                      where rrpp.id_persona_proceso == personProcessID
                                      orderby rrpp.id_nivel_desarrollo descending, rrpp.id_resultado_recomendacion
                                      select new
                                      {
                                          id_var_competencia = rrpp.id_var_competencia,
                                          id_nivel_desarrollo = rrpp.id_nivel_desarrollo,
                                          recomendacion = isCompany ? rd.texto_empresa : rd.texto_evaluado
                                      });

                return evaluateResult.AsDataTable();
            }
        }

        /// <summary>
        /// Gets lifo chart variables
        /// </summary>
        /// <param name="personProcessID">Person process ID</param>
        /// <param name="examID">Exam ID</param>
        /// <returns>Data set with chart values for lifo</returns>
        public string[] GetLifoGraphData(int personProcessID, int examID, int tipo_calculo)
        {
            using (Entities context = new Entities())
            {
                // ToList runs the query once. The Select that decrypts the names is deferred over
                // that loaded list, so every later Count or ToList on graphData runs Decrypt again
                // over all rows. The database is not queried again.
                var graphData = (from REPP in context.Resultado_Examen_Persona_Proceso
                                 join VP in context.Var_Psicometricas on REPP.id_var_psicometrica equals VP.id_var_psicometrica
                                 where REPP.id_persona_proceso == personProcessID &&
                                        REPP.id_examen_persona == examID &&
                                        REPP.id_tipo_calculo_lifo == tipo_calculo
                                 select new
                                 {
                                     nombre = VP.nombre,
                                     valor = REPP.valor
                                 }).ToList().Select(p => new { nombre = Encryption.Decrypt(p.nombre), valor = p.valor });

                // The array is one longer than the row count to hold the leading marker.
                string[] result = new string[graphData.Count() + 1];

                // Without an orderby, the row order is whatever the database returned.
                for (int i = 0; i < graphData.ToList().Count + 1; i++)
                {
                    // Index 0 holds the fixed marker, and each later entry is "name,value": a row
                    // named A with value 7 gives "A,7". A decrypted name that contains a comma
                    // makes its entry split ambiguously.
                    if (i == 0) { result[i] = "P12"; }
                    else { result[i] = graphData.ToList()[i - 1].nombre.ToString() + "," + graphData.ToList()[i - 1].valor.ToString(); }
                }
                return result;
            }
        }


        /// <summary>
        /// At most five courses. With no ordering, the database decides which five are returned.
        /// </summary>
        public System.Data.DataTable GetEvaluateTechnicalCourses(Int32 personProcessID)
        {
            using (Entities context = new Entities())
            {
                // Courses are joined through the person's course results. If the same course
                // appears in several result rows for the process, it is listed more than once and
                // uses several of the five slots.
                var result = (from ct in context.Curso_Tecnico
                              join rctp in context.Resultado_Curso_Tecnico_Proceso on ct.id_curso_tecnico equals rctp.id_curso_tecnico
                              where rctp.id_persona_proceso == personProcessID
                              select new
                              {
                                  id_curso_tecnico = ct.id_curso_tecnico,
                                  nombre_curso = ct.nombre_curso,
                                  proveedor = ct.proveedor,
                                  Sede = ct.Sede,
                                  link = ct.link
                              }).Take(5);
                return result.AsDataTable();
            }
        }

        /// <summary>
        /// Gets IPM grapth data
        /// </summary>
        /// <param name="personProcessID">Person process ID</param>
        /// <param name="examID">Exam ID</param>
        /// <returns>Dataset with values for IPM graph</returns>
        public System.Data.DataTable[] GetIPMGraphData(int examID, int personProcessID, bool IsIPM)
        {
            // Three charts by positioning window, both bounds inclusive: 0–13 for IPM or 0–18
            // otherwise, then 14–31 and 32–46.
            System.Data.DataTable[] result = new System.Data.DataTable[] { new System.Data.DataTable(), new System.Data.DataTable(), new System.Data.DataTable() };
            // When IsIPM is false, the first window ends at 18 and the second starts at 14.
            // Positions 14 to 18 then appear in both the first and second tables.
            result[0] = GetGraficaIPM(examID, personProcessID, 0, IsIPM ? 13 : 18);
            result[1] = GetGraficaIPM(examID, personProcessID, 14, 31);
            result[2] = GetGraficaIPM(examID, personProcessID, 32, 46);

            return result;
        }

        /// <summary>
        /// Gets IPM grapth data
        /// </summary>
        /// <param name="personProcessID">Person process ID</param>
        /// <param name="examID">Exam ID</param>
        /// <returns>Dataset with values for IPM graph</returns>
        public System.Data.DataTable GetGraficaIPM(long examID, int personProcessID, int Posicion1, int Posicion2)
        {
            using (Entities context = new Entities())
            {
                // Both window bounds are inclusive, and rows are ordered by position. Disfuncional
                // is computed in the second Select after ToList, because GetDisfuncional is a C#
                // method the database query cannot translate.
                var result = (from REP in context.Resultado_Examen_Persona_Proceso
                              join VP in context.Var_Psicometricas on REP.id_var_psicometrica equals VP.id_var_psicometrica
                              where REP.id_examen_persona == examID &&
                                    REP.id_persona_proceso == personProcessID &&
                                    (VP.posicionamiento >= Posicion1 && VP.posicionamiento <= Posicion2)
                              orderby VP.posicionamiento
                              select new
                              {
                                  // Linea1 and Linea2 are the constants 50 and 65 on every row. 65
                                  // is also the upper bound GetDisfuncional uses for most groups.
                                  id_var_psicometrica = REP.id_var_psicometrica,
                                  codigo = VP.codigo,
                                  rango_persona = REP.rango_persona,
                                  tipo = VP.tipo,
                                  posicionamiento = VP.posicionamiento,
                                  Linea1 = 50,
                                  Linea2 = 65,
                              }).ToList().Select(p => new
                              {
                                  id_var_psicometrica = p.id_var_psicometrica,
                                  codigo = p.codigo,
                                  rango_persona = p.rango_persona,
                                  tipo = p.tipo,
                                  posicionamiento = p.posicionamiento,
                                  Linea1 = p.Linea1,
                                  Linea2 = p.Linea2,
                                  Disfuncional = GetDisfuncional(p.rango_persona, p.id_var_psicometrica, p.tipo),
                              });

                return result.AsDataTable();
            }
        }

        /// <summary>
        /// Evaluate que red asigns to colors.
        /// </summary>
        /// <param name="rangoPerson">Person rank.</param>
        /// <param name="idVar">Variable ID.</param>
        /// <param name="tipo">Type of variable.</param>
        /// <returns>Nullable(1) if disfunc, null if functional or not evaluable.</returns>
        /// <remarks>Set of rules for identify disfunctional results.</remarks>
        public int? GetDisfuncional(int? rangoPerson, int idVar, string tipo)
        {

            // Groups of psychometric variable IDs; each group has its own accepted rank band
            // below.
            int[] M = { 62, 63, 65 };
            int[] D = { 64, 66, 61 };
            int[] S = { 70, 67, 68 };
            int[] A = { 69 };
            int[] TE = { 73, 76, 77, 79, 80 };
            int[] PE = { 71, 72, 78, 83, 84, 85 };
            int[] C = { 74, 75 };


            // M group: accepted only from 41 to 65 inclusive; e.g. 40 or 66 gives 1.
            if (M.Contains(idVar)
                && !(rangoPerson >= 41 && rangoPerson <= 65))
            {
                return 1;
            }

            // D group: accepted from 49 to 65 inclusive.
            if (D.Contains(idVar)
                && (rangoPerson > 65 || rangoPerson < 49))
            {
                return 1;
            }

            // S group: only ranks above 65 give 1. A low rank such as 10 passes on to the later
            // rules.
            if (S.Contains(idVar)
                && rangoPerson > 65) { return 1; }

            // A group, the single id 69: like S, only ranks above 65 give 1.
            if (A.Contains(idVar)
                && rangoPerson > 65) { return 1; }

            // TE group: only a low rank (below 40) gives 1; high values are accepted.
            if (TE.Contains(idVar)
                && (rangoPerson < 40)) { return 1; }

            // PE group: only ranks above 65 give 1, and low ranks pass.
            if (PE.Contains(idVar)
                && (rangoPerson > 65)) { return 1; }

            // C group: accepted from 40 to 65 inclusive.
            if (C.Contains(idVar)
                && !(rangoPerson >= 40 && rangoPerson <= 65)) { return 1; }

            // Any variable whose type is exactly "O " (with the trailing space) gives 1 above 65.
            if (rangoPerson > 65
                && tipo == "O ") { return 1; }

            // Reached when no rule returns 1. The groups do not share ids, and a group variable
            // that passes its band still meets the type rule: a TE variable at 80 with type "O "
            // gives 1. A null rank makes every lifted comparison false. It therefore reaches this
            // line for D, S, A, TE and PE, but the negated band checks of M and C turn that into
            // 1.
            return null;
        }


        /// <summary> Gets test identifier from person test identifier. </summary>
        private int? GetTestIdFromPersonTestId(int personTestID)
        {
            List<int> testID;
            using (Entities context = new Entities())
            {
                // The questionnaire is joined as a left join on the exam's questionnaire id, and
                // the test id is read from it.
                testID =
                    (from ep in context.Examen_persona
                     from c in context.Cuestionario.Where(f => f.id_cuestionario == ep.id_cuestionario).DefaultIfEmpty()
                     where ep.id_examen_persona == personTestID
                     select c.id_prueba).ToList();

                // With several rows, the last in returned order is used, and there is no ordering.
                // No row gives null, which callers turn into test id 0 through cInt.
                if (testID.Count > 0)
                {
                    return testID[testID.Count - 1];
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets competences graph variables
        /// </summary>
        /// <param name="LanguageID">Language ID</param>
        /// <param name="personProcessID">Person process ID</param>
        /// <returns>Data set with chart values for Gmetrix</returns>
        public System.Data.DataTable GetCompetencesChartVariables(int LanguageID, int personProcessID, string strKey)
        {
            // The app setting is handed straight to SqlConnection, so it must hold a plain SQL
            // Server connection string, not an Entity Framework metadata string.
            string connectionString = WebConfigurationManager.AppSettings["Entities"].ToString();

            // The connection is never opened here. SqlDataAdapter.Fill opens a closed connection
            // for the call and closes it afterwards.
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet data = new DataSet();
            SqlConnection connection = new SqlConnection();
            connection.ConnectionString = connectionString;
            SqlCommand command = new SqlCommand();
            command.Connection = connection;
            command.CommandText = "GraficaPersonaCompetencias_GetVarCompetencias_SP";
            command.Parameters.AddWithValue("@ID_IDIOMA", LanguageID);
            command.Parameters.AddWithValue("@ID_PERSONA_PROCESO", personProcessID);

            command.CommandType = CommandType.StoredProcedure;
            da.SelectCommand = command;

            da.Fill(data); // Abre la conexion a la BD y guarda el resultado del SP en la variable data.

            // A procedure that returns no result set gives an empty table, and the method then
            // returns an empty clone with no rows.
            DataTable dt = data.Tables.Count > 0 ? data.Tables[0] : new DataTable();

            List<string> varCompList = new List<string>();
            // Clone copies only the schema, so the decrypted strings must fit the column types
            // returned by the stored procedure.
            DataTable dtResp = dt.Clone();

            if (dt.Rows.Count > 0)
            {
                // Only the first row is read. Column 0 is copied as it is, and columns 1..n hold
                // encrypted names; empty cells are skipped and the rest are decrypted.
                for (int i = 1; i < dt.Columns.Count; i++)
                {
                    if (dt.Rows[0][i].ToString() != string.Empty) { varCompList.Add(Encryption.Decrypt(dt.Rows[0][i].ToString())); }
                }

                // Sorting uses the default culture-aware string comparison. The sorted names are
                // written back from column 1, so blanks collect at the end: [k, B, "", A] becomes
                // [k, A, B, DBNull].
                varCompList.Sort();

                int j = 1;

                dtResp.Rows.Add();
                dtResp.Rows[0][0] = dt.Rows[0][0];

                for (int i = 0; i < varCompList.Count; i++)
                {
                    dtResp.Rows[0][j] = varCompList[i];
                    j++;
                }
            }

            return dtResp;
        }


        /// <summary>
        /// Gets the name of the Y axys in Charts of exams (Gmetrix)
        /// </summary>
        public DataTable GetChartVariables(int LanguageID, int ExamID)
        {
            using (Entities context = new Entities())
            {
                #region Get test id

                int? _testID = GetTestIdFromPersonTestId(ExamID);
                // A missing test id becomes 0, and the queries below then run against test id 0.
                int testId = cInt(_testID);

                // SingleOrDefault gives null when no test has this id (for example id 0), and the
                // Equals call below then throws NullReferenceException.
                string testType = (from PRU in context.Prueba
                                   where PRU.id_prueba == testId
                                   select PRU.abreviatura).SingleOrDefault();
                #endregion

                #region Get variables

                List<Var_Psicometricas> vp; //Debe ser ordenada por posicionamiento

                // For the "P13" test only positions up to 10 are used as axes.
                if (testType.Equals("P13"))
                {
                    // Las variables de Allport van hasta la posición 10
                    vp = (from vp1 in context.Var_Psicometricas
                          where vp1.id_prueba == testId && vp1.posicionamiento < 11
                          orderby vp1.posicionamiento
                          select vp1).ToList();
                }
                else 
                {
                    // All variables of the test are ordered by position, which sets the
                    // left-to-right order of the Y columns.
                    vp = (from vp1 in context.Var_Psicometricas
                          where vp1.id_prueba == testId
                          orderby vp1.posicionamiento
                          select vp1).ToList();
                }
                #endregion

                #region InitTable

                // Columns are named by list index, not by position value: positions 2, 5 and 9
                // become Y1, Y2 and Y3. Columns created without a type hold strings.
                System.Data.DataTable dt = new System.Data.DataTable("VarPsychometrics");
                for (int i = 0; i < vp.Count(); i++)
                {
                    DataColumn column = new DataColumn("Y" + (i + 1).ToString());
                    dt.Columns.Add(column);
                }

                DataRow dr = dt.NewRow();
                dt.Rows.Add(dr);

                #endregion

                #region Fill table

                for (int i = 0; i < vp.Count(); i++)
                {
                    // A variable with no stored name shows its position number as its label.
                    dt.Rows[0][i] = vp[i].nombre == null ? vp[i].posicionamiento.ToString() :
                        Encryption.Decrypt(vp[i].nombre);
                }
                // AcceptChanges leaves the single row in the Unchanged state, so callers see no
                // pending edits.
                dt.AcceptChanges();

                #endregion

                return dt;
            }
        }


        /// <summary>
        /// Gets the chart ranges.
        /// </summary>
        /// <param name="LanguageID">The language identifier.</param>
        /// <param name="ExamID">The exam identifier.</param>
        public DataTable GetChartRanges(int LanguageID, int ExamID)
        {
            using (Entities context = new Entities())
            {
                #region Get test id

                int? _testID = GetTestIdFromPersonTestId(ExamID);
                int testId = cInt(_testID);

                // Indexing [0] throws when no test has this id, including the id 0 used for a
                // missing test.
                string testType = (from PRU in context.Prueba
                                   where PRU.id_prueba == testId
                                   select PRU.abreviatura).ToList()[0];

                #endregion

                #region Get ranges

                // The number of range rows for the test sets the number of R columns for every
                // test type.
                var testRangeIds = (from r in context.Rangos_Prueba
                           where r.id_prueba == testId
                           select r.id_rango_prueba).ToList();

                int countColumns = testRangeIds.Count();

                #endregion

                #region Init table

                DataTable dt = new DataTable("Rangos");
                for (int i = 0; i < countColumns; i++)
                {
                    DataColumn column = new DataColumn("R" + (i + 1).ToString());
                    dt.Columns.Add(column);
                }

                DataRow dr = dt.NewRow();
                dt.Rows.Add(dr);

                #endregion

                #region Fill Table

                // The P13 and P14 branches do the same thing: they copy range names in the order a
                // second, unordered query returns them. This relies on that query returning at
                // least countColumns rows, or nr[i] throws.
                if (testType.Equals("P13"))
                {
                    List<string> nr = (from R in context.Rangos_Prueba
                                       where R.id_prueba == testId
                                       select R.nombre).ToList();
                    for (int i = 0; i < countColumns; i++)
                    {
                        dt.Rows[0][i] = nr[i];
                    }
                }
                else if (testType.Equals("P14"))
                {
                    List<string> nr = (from R in context.Rangos_Prueba
                                       where R.id_prueba == testId
                                       select R.nombre).ToList();
                    for (int i = 0; i < countColumns; i++)
                    {
                        dt.Rows[0][i] = nr[i];
                    }
                }
                else
                {
                    // Other tests read each column's text from the percentile ranges: R1 asks for
                    // rank 1, R2 for rank 2, and so on. The column count still comes from the
                    // Rangos_Prueba rows above.
                    for (int i = 0; i < countColumns; i++)
                    {
                        dt.Rows[0][i] = GetTextCodRangoPercentil(LanguageID, testId, i + 1);
                    }
                }
                dt.AcceptChanges();

                #endregion

                return dt;
            }
        }

        /// <summary>
        /// Merges and sets variable order.
        /// </summary>
        /// <param name="graphCleA">Dataset 1.</param>
        /// <param name="graphCleB">Dataset 2.</param>
        /// <returns>dataset A umpdated and order.</returns>
        private DataTable GetGraphCleOK(DataTable graphCleA, DataTable graphCleB)
        {
            using (Entities context = new Entities())
            {

                // All variables of test 1 are combined with two built rows, id 0 at position 0 and
                // id 5 at position 5, both with an empty name and code. Each built row exists only
                // when test 1 has at least one variable, because it comes from Take(1) on the same
                // rows. Union runs in memory and compares every field, so a real variable with id
                // 5 still gives a second id-5 row unless all its values match.
                var query = (from vp in context.Var_Psicometricas
                             where vp.id_prueba == 1
                             select new
                             {
                                 id_var_psicometrica = vp.id_var_psicometrica,
                                 id_prueba = vp.id_prueba,
                                 nombre = vp.nombre,
                                 codigo = vp.codigo,
                                 posicionamiento = vp.posicionamiento
                             }).AsEnumerable().Union(
                             (from vp in context.Var_Psicometricas
                              where vp.id_prueba == 1
                              select new
                              {
                                  id_var_psicometrica = 0,
                                  id_prueba = 1,
                                  nombre = String.Empty,
                                  codigo = String.Empty,
                                  posicionamiento = (int?)0
                              }).Take(1).ToList().AsEnumerable()).Union(
                             (from vp in context.Var_Psicometricas
                              where vp.id_prueba == 1
                              select new
                              {
                                  id_var_psicometrica = 5,
                                  id_prueba = 1,
                                  nombre = String.Empty,
                                  codigo = String.Empty,
                                  posicionamiento = (int?)5
                              }).Take(1).ToList().AsEnumerable()).ToList().AsEnumerable();

                // The added rows are grouped by variable id in ascending order, so ids 0 and 5
                // fall among the real ones by value.
                query = query.OrderBy(f => f.id_var_psicometrica);

                // Every variable is crossed with every row of graphCleB, so 10 variables and 3
                // rows add 30 rows to graphCleA. Each new row takes B's values, then gets the
                // variable's id, code and encrypted name. A needs those three columns and must
                // have at least as many columns as B, or setting ItemArray throws.
                foreach (var p in query)
                {
                    for (int i = 0; i < graphCleB.Rows.Count; i++)
                    {
                        DataRow dr = graphCleA.NewRow();

                        dr.ItemArray = graphCleB.Rows[i].ItemArray;

                        dr["id_var_psicometrica"] = p.id_var_psicometrica;
                        dr["codigo"] = p.codigo;
                        dr["nombre"] = p.nombre;

                        graphCleA.Rows.Add(dr);
                    }
                }

                // The table passed in is changed and returned, not copied.
                graphCleA.AcceptChanges();

                return graphCleA;
            }
        }


        /// <summary> Gets ppv ranges. </summary>
        public DataTable GetPPVDataRanges(int LanguageID, int ExamID)
        {
            using (Entities context = new Entities())
            {
                #region Get test id

                 int? _testID = GetTestIdFromPersonTestId(ExamID);
                 int testId = cInt(_testID);

                #endregion

                #region Get ranges

                // The column count is the number of distinct ranks for the test. The cells are
                // just 1..n, e.g. 5 distinct ranks give R1..R5 holding 1..5.
                int countColumns = (from r in context.Rangos_percentil
                                    where r.id_prueba == testId
                                    select r.rango).Distinct().ToList().Count();


                #endregion

                #region Init table

                DataTable dt = new DataTable("Rangos");
                for (int i = 0; i < countColumns; i++)
                {
                    DataColumn column = new DataColumn("R" + (i + 1).ToString());
                    dt.Columns.Add(column);
                }

                DataRow dr = dt.NewRow();
                dt.Rows.Add(dr);

                #endregion

                #region Fill Table

                for (int i = 0; i < countColumns; i++)
                {
                    // The columns have no type, so 1..n are stored as the strings "1".."n".
                    dt.Rows[0][i] = (i + 1);
                }
                dt.AcceptChanges();

                #endregion
                return dt;
            }
        }

        /// <summary>
        /// Obtains competences results
        /// </summary>
        /// <param name="personProcessID">Person process ID</param>
        /// <returns>Dataset with competences for a profile</returns>
        public System.Data.DataTable GetEvaluateCompetencesResults(Int32 personProcessID)
        {
            using (Entities context = new Entities())
            {
                // Names are decrypted in memory after ToList. No ordering is applied, so rows
                // follow database order.
                var compPersonResult = (from rcpp in context.Resultado_Competencia_Persona_Proceso
                                        join vc in context.Var_Competencias on rcpp.id_var_competencia equals vc.id_var_competencia
                                        where rcpp.id_persona_proceso == personProcessID
                                        select new
                                        {
                                            id_var_competencia = vc.id_var_competencia,
                                            nombre = vc.nombre,
                                            valor = rcpp.valor
                                        }).ToList().Select(p => new
                                        {
                                            id_var_competencia = p.id_var_competencia,
                                            competencia = Encryption.Decrypt(p.nombre),
                                            valor = p.valor
                                        });

                return compPersonResult.AsDataTable();
            }
        }

        /// <summary>
        /// Obtains competences custom or from a profile
        /// </summary>
        /// <param name="personProcessID">Person process id</param>
        /// <returns>Dataset with person competences</returns>
        public System.Data.DataTable GetEvaluateCompetencesPerfil(Int32 personProcessID)
        {
            Int32 profileId = 0;
            Int32[] varCompetences;

            //Query
            using (Entities context = new Entities())
            {
                // A process with no competence results leaves profileId at 0 and varCompetences
                // empty. The later filter then matches nothing and an empty table is returned.
                var compResPerson = (from res in context.Resultado_Competencia_Persona_Proceso
                                     where res.id_persona_proceso == personProcessID
                                     select new
                                     {
                                         id_perfil = res.id_perfil,
                                         id_var_competencia = res.id_var_competencia
                                     }).ToList();

                if (compResPerson.Count > 0)
                {
                    // The profile is taken from the first row in database order. A null id_perfil
                    // there makes the cast throw InvalidOperationException.
                    profileId = (Int32)compResPerson[0].id_perfil;
                }

                varCompetences = compResPerson.Select(f => f.id_var_competencia).ToArray();

                // The competence ids come from this same person's rows, so the filter keeps that
                // person's rows that share the first row's profile. Each row reports rango_perfil
                // as its value, not the person's result value.
                var tmpResult = (from dc in context.Resultado_Competencia_Persona_Proceso
                                 join vc in context.Var_Competencias on dc.id_var_competencia equals vc.id_var_competencia
                                 where dc.id_perfil == profileId &&
                                       varCompetences.Contains(dc.id_var_competencia) &&
                                       dc.id_persona_proceso == personProcessID
                                 select new
                                 {
                                     id_var_competencia = vc.id_var_competencia,
                                     nombre = vc.nombre,
                                     valor = dc.rango_perfil
                                 });

                var compPersonProfileRes = (from p in tmpResult.ToList()
                                            select new
                                            {
                                                id_var_competencia = p.id_var_competencia,
                                                competencia = Encryption.Decrypt(p.nombre),
                                                valor = p.valor
                                            }).ToList();

                return compPersonProfileRes.AsDataTable();
            }
        }


        /// <summary>
        /// Obtains all port Y-axis names and rango
        /// </summary>
        /// <returns>Dictionary with names of variables</returns>
        public System.Collections.Generic.Dictionary<string, string> GetChartAllportVariables(VarPsiDecript[] varpsi)
        {
            Dictionary<string, string> r = new Dictionary<string, string>();
            int i = 1;

            // For each position-1 entry, entries at positions 2 to 6 with the same test id are
            // left-joined. Missing positions come out as null, and positions above 6 are ignored.
            // Several entries at one position multiply the rows.
            var a = (from one in (from vp in varpsi
                                  where vp.posicion == 1
                                  select new { Y1 = vp.Name, IdPrueba = vp.IdPrueba })
                     from two in (from vp in varpsi
                                  where vp.posicion == 2
                                  select new { Y2 = vp.Name, IdPrueba = vp.IdPrueba }).Where(v => v.IdPrueba == one.IdPrueba).DefaultIfEmpty()
                     from three in (from vp in varpsi
                                    where vp.posicion == 3
                                    select new { Y3 = vp.Name, IdPrueba = vp.IdPrueba }).Where(v => v.IdPrueba == one.IdPrueba).DefaultIfEmpty()
                     from four in (from vp in varpsi
                                   where vp.posicion == 4
                                   select new { Y4 = vp.Name, IdPrueba = vp.IdPrueba }).Where(v => v.IdPrueba == one.IdPrueba).DefaultIfEmpty()
                     from five in (from vp in varpsi
                                   where vp.posicion == 5
                                   select new { Y5 = vp.Name, IdPrueba = vp.IdPrueba }).Where(v => v.IdPrueba == one.IdPrueba).DefaultIfEmpty()
                     from six in (from vp in varpsi
                                  where vp.posicion == 6
                                  select new { Y6 = vp.Name, IdPrueba = vp.IdPrueba }).Where(v => v.IdPrueba == one.IdPrueba).DefaultIfEmpty()
                     select new
                     {
                         Y1 = one.Y1,
                         Y2 = two?.Y2,
                         Y3 = three?.Y3,
                         Y4 = four?.Y4,
                         Y5 = five?.Y5,
                         Y6 = six?.Y6
                     }).ToList();

            // Only the first combined row is used. An empty array, or one with no position-1
            // entry, makes a[0] throw. Otherwise there are always exactly six keys, Y1..Y6, and
            // their values may be null.
            r.Add("Y" + i.ToString(), a[0].Y1);
            i++;
            r.Add("Y" + i.ToString(), a[0].Y2);
            i++;
            r.Add("Y" + i.ToString(), a[0].Y3);
            i++;
            r.Add("Y" + i.ToString(), a[0].Y4);
            i++;
            r.Add("Y" + i.ToString(), a[0].Y5);
            i++;
            r.Add("Y" + i.ToString(), a[0].Y6);

            return r;
        }


        /// <summary>
        /// Gets competences graph statistical report
        /// </summary>
        /// <param name="BEGIN_EVALUATION_DATE">Begin evaluation date</param>
        /// <param name="END_EVALUATION_DATE">End evaluation date</param>
        /// <param name="ADMINISTRATIVE_ELEMENT_ID">Administrative element ID</param>
        /// <param name="ORGANIZATIONAL_LEVEL_ID">Organizational level ID</param>
        /// <returns>Data base with competences average</returns>
        public System.Data.DataTable GetCompetencesStatisticalGraphData(Int32? VACANCY_ID, Int32? VACANCY_STATUS_ID,
           Int32? PROCESS_PERSON_STATUS_ID, Int32? ADMINISTRATIVE_ELEMENT_ID,
           Int32? ORGANIZATIONAL_LEVEL_ID, DateTime? BEGIN_EVALUATION_DATE,
           DateTime? END_EVALUATION_DATE, Single? BEGIN_YIELD_RANGE,
           Single? END_YIELD_RANGE, Int32? COMPANY_ID, Int32? PERSON_ID, String StrKey,
           Int32? JobPositionID, String PersonName, Int32? EVENT_ID, Int32? carrerID, Int32? universityID)
        {
            string connectionString = WebConfigurationManager.AppSettings["Entities"].ToString();

            SqlDataAdapter da = new SqlDataAdapter();
            DataSet data = new DataSet();
            SqlConnection connection = new SqlConnection();
            connection.ConnectionString = connectionString;

            SqlCommand command = new SqlCommand();
            command.Connection = connection;
            command.CommandText = "Reporte_Estadistico_Promedios_Get_SP";
            // A null nullable argument is boxed as null rather than DBNull.Value. ADO.NET does not
            // send such a parameter, so the procedure's default for it applies.
            command.Parameters.AddWithValue("VACANCY_ID", VACANCY_ID);
            command.Parameters.AddWithValue("VACANCY_STATUS_ID", VACANCY_STATUS_ID);
            command.Parameters.AddWithValue("PROCESS_PERSON_STATUS_ID", PROCESS_PERSON_STATUS_ID);
            command.Parameters.AddWithValue("ADMINISTRATIVE_ELEMENT_ID", ADMINISTRATIVE_ELEMENT_ID);
            command.Parameters.AddWithValue("ORGANIZATIONAL_LEVEL_ID", ORGANIZATIONAL_LEVEL_ID);
            command.Parameters.AddWithValue("BEGIN_EVALUATION_DATE", BEGIN_EVALUATION_DATE);
            command.Parameters.AddWithValue("END_EVALUATION_DATE", END_EVALUATION_DATE);
            command.Parameters.AddWithValue("BEGIN_YIELD_RANGE", BEGIN_YIELD_RANGE);
            command.Parameters.AddWithValue("END_YIELD_RANGE", END_YIELD_RANGE);
            command.Parameters.AddWithValue("COMPANY_ID", COMPANY_ID);
            command.Parameters.AddWithValue("PERSON_ID", PERSON_ID);
            command.Parameters.AddWithValue("EVENT_ID", EVENT_ID);
            command.Parameters.AddWithValue("JOB_POSITION_ID", JobPositionID);
            // The name filter is decrypted before it is passed to the stored procedure.
            String textFilter = Encryption.DecryptFullName(PersonName);            
            command.Parameters.AddWithValue("PERSON_NAME", textFilter);
            command.Parameters.AddWithValue("CARRER_ID", carrerID);
            command.Parameters.AddWithValue("UNIVERSITY_ID", universityID);

            command.CommandType = CommandType.StoredProcedure;
            da.SelectCommand = command;

            da.Fill(data);

            DataTable dt = data.Tables.Count > 0 ? data.Tables[0] : new DataTable();

            // The result must have nombre and bit_central columns. Each name is decrypted, and
            // rows with bit_central set get a leading asterisk, so a decrypted "X" becomes "*X".
            // An empty or null bit_central makes bool.Parse throw.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["nombre"] = Encryption.Decrypt(dt.Rows[i]["nombre"].ToString());
                if (bool.Parse(dt.Rows[i]["bit_central"].ToString())) { dt.Rows[i]["nombre"] = "*" + dt.Rows[i]["nombre"]; }
            }
            return dt;
        }

        /// <summary> Gets chart data for some graphs. </summary>
        public Dictionary<string, string> GetChartDataGen(VarPsiDecript[] varpsi)
        {
            using (Entities context = new Entities())
            {
                Dictionary<string, string> result = new Dictionary<string, string>();
                // Entries are ordered by position, and keys follow the sorted index: positions 3,
                // 1 and 7 give Y1 for position 1, Y2 for 3 and Y3 for 7. An entry with a null name
                // shows its position number.
                var ppv = (varpsi.OrderBy(vp => vp.posicion)).ToList();
                for (int i = 0; i < ppv.Count(); i++)
                {
                    result.Add("Y" + (i+1), ppv[i].Name == null ? ppv[i].posicion.ToString() : ppv[i].Name);
                }

                return result;
            }

        }

        /// <summary> Gets chart data for Raven. </summary>
        public Int64 RavenGetTime(Int32 examID)
        {
            // Only the answered section with this fixed questionnaire-section id is read for the
            // exam.
            Int32 sectionQuestionnaireID = 61;
            using (Entities context = new Entities())
            {
                var result = (from esc in context.Examen_Seccion_Contestada
                              where esc.id_seccion_cuestionario == sectionQuestionnaireID && esc.id_examen_persona == examID
                              select new
                              {
                                  // A null time is returned as 0. Several matching rows return the
                                  // first in database order, and no rows also give 0.
                                  tiempo_utilizado_segundos = (esc.tiempo_utilizado_segundos == null) ? 0 : esc.tiempo_utilizado_segundos
                              }).ToList();
                if (result.Count > 0)
                {
                    return result[0].tiempo_utilizado_segundos;   
                }
                else
                {
                    return 0;
                }
            }
        }


        /// <summary> Gets chart data for Allport. </summary>
        public Dictionary<string, string> GetChartDataVariables(VarPsiDecript[] varpsi)
        {

            using (Entities context = new Entities())
            {
                Dictionary<string, string> result = new Dictionary<string, string>();
                // Only positions below 11 are kept, the same cut GetChartVariables makes for P13
                // tests. Keys are then numbered Y1.. in position order.
                var ppv = (varpsi.Where(vp => vp.posicion < 11).OrderBy(vp => vp.posicion)).ToList();
                for (int i = 0; i < ppv.Count(); i++)
                {
                    result.Add("Y" + (i + 1), ppv[i].Name == null ? ppv[i].posicion.ToString() : ppv[i].Name);
                }

                return result;
            }

        }

        #region Private methods

        /// <summary> Gets ranges text. </summary>
        private string GetTextCodRangoPercentil(int languageID, int testID, int rango)
        {
            List<string> result;

            using (Entities context = new Entities())
            {
                // The language filter sits in the where clause, so ranges without text in that
                // language drop out and fall back to the number.
                result = (from rp in context.Rangos_percentil
                          from ti in context.Texto_idioma.Where(f => f.id_texto == rp.id_texto_codigo).DefaultIfEmpty()
                          where ti.id_idioma == languageID
                          && rp.id_prueba == testID
                          && rp.rango == rango
                          select ti.texto).Distinct().ToList();

                // Distinct texts come back unordered, so with several texts for one rank the last
                // one returned is used. With none, the rank number itself is the label, so rank 3
                // gives "3".
                if (result.Count > 0)
                {
                    return result[result.Count - 1];
                }
                else
                {
                    return rango.ToString();
                }
            }
        }

        /// <summary> Convert nullabst int to int. </summary>
        private int cInt(Int32? valIntNullable)
        {
            // A missing value becomes 0. Callers then use 0 as a test id.
            if (!valIntNullable.HasValue)
            {
                return 0;
            }
            else
            {
                return valIntNullable.Value;
            }
        }

        /// <summary>
        /// Obtains if Basic Competence is Active on Data Base
        /// </summary>
        /// <param name="IdEmpresa">Is Company Id </param>
        /// <returns>Return True or False</returns>
        public Boolean BasicCompetenceActive(Int32 IdEmpresa)
        {
            // Delegates to ActiveBasicCompetence, so the result and any exceptions are the same.
            return ActiveBasicCompetence(IdEmpresa);
        }

        #endregion

    }
}
