using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.ServiceModel.Configuration;
using System.Web;
using System.Xml.Linq;
using Entities = DORBETRA.Elrerio.GestionInteractive.Models.Entities;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Model.BusinessLogic;
using Xunit;

namespace Tests.SqlServer
{
    // Starts the database (build/db.sh, through the GestionInteractive fixture, which also gives the "Entities" connection
    // string) and gives the test run the main site's own app settings from its Web.config (CONNECTION_STRING_KEY,
    // DATABASE_OWNER, ...) and the licence service's client endpoint, the stand-in's port from TDSPORT as db.sh takes it.
    public class SqlServerFixture
    {
        static readonly string Port = Environment.GetEnvironmentVariable("TDSPORT") ?? "1433";
        public static readonly string Cs = "Data Source=127.0.0.1," + Port + ";Initial Catalog=Elrerio;User ID=sa;Password=x";

        public SqlServerFixture()
        {
            // The program reads its settings as ASP.NET serves them: started, its configuration system holds them for the run.
            _ = HttpRuntime.AppDomainAppVirtualPath;
            new Tests.GestionInteractive.DatabaseFixture();
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "build", "db.sh"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            var web = XDocument.Load(Path.Combine(root, "ZalviTor/src/Web.config")).Root;
            foreach (var add in web.Element("appSettings").Elements("add"))
                ConfigurationManager.AppSettings[add.Attribute("key").Value] = add.Attribute("value").Value.Replace(",1433;", "," + Port + ";");
            var client = (ClientSection)ConfigurationManager.GetSection("system.serviceModel/client");
            foreach (var e in web.Element("system.serviceModel").Element("client").Elements("endpoint"))
                client.Endpoints.Add(new ChannelEndpointElement { Name = (string)e.Attribute("name"), Address = new Uri((string)e.Attribute("address")), Binding = (string)e.Attribute("binding"), Contract = (string)e.Attribute("contract") });
        }

        // Runs a statement of a test's own (what it wrote, removed at its end), the values as @p0, @p1...; its rows.
        public static DataTable Sql(string sql, params object[] values)
        {
            var dt = new DataTable();
            using (var cmd = new SqlCommand(sql, new SqlConnection(Cs)))
            {
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                new SqlDataAdapter(cmd).Fill(dt);
                cmd.Connection.Dispose();
            }
            return dt;
        }

        // Keeps a table's rows where column = id as they are; disposed, puts them back (updated in place with update: true,
        // else deleted with what was added and inserted again).
        public static IDisposable Keep(string table, string column, int id, bool update = false)
        {
            var rows = Sql("SELECT * FROM " + table + " WHERE " + column + " = @p0", id);
            return new Restore(() =>
            {
                if (!update) Sql("DELETE FROM " + table + " WHERE " + column + " = @p0", id);
                foreach (DataRow r in rows.Rows)
                {
                    var values = r.ItemArray.Where(v => v != DBNull.Value).ToArray();   // nulls written as NULL (a null parameter goes as text)
                    int n = 0;
                    var cols = rows.Columns.Cast<DataColumn>().Select(c => new { c = "[" + c.ColumnName + "]", p = r.IsNull(c) ? "NULL" : "@p" + ++n }).ToArray();
                    Sql(update ? "UPDATE " + table + " SET " + string.Join(", ", cols.Select(c => c.c + " = " + c.p)) + " WHERE " + column + " = @p0"
                        : "INSERT INTO " + table + " (" + string.Join(", ", cols.Select(c => c.c)) + ") VALUES (" + string.Join(", ", cols.Select(c => c.p)) + ")", new object[] { id }.Concat(values).ToArray());
                }
            });
        }

        // The seed's exam 1 of process 1 as it is (answers, sections, scores, indicators), for the tests that answer or score it.
        public static IDisposable KeepExam() => new Restore(new[] { Keep("[ElrerioUser].[Examen_persona]", "id_examen_persona", 1, true),
            Keep("[ElrerioUser].[Respuestas_examen_persona]", "id_examen_persona", 1), Keep("[ElrerioUser].[Examen_Seccion_Contestada]", "id_examen_persona", 1),
            Keep("[ElrerioUser].[Resultado_Examen_Persona_Proceso]", "id_persona_proceso", 1), Keep("[PyxoomUser].[Resultado_Competencia_Persona_Proceso]", "id_persona_proceso", 1),
            Keep("[ElrerioUser].[Indicadores]", "id_persona_proceso", 1), Keep("[ElrerioUser].[Indicadores_Competencias]", "id_persona_proceso", 1),
            Keep("[ElrerioUser].[Indicadores_Psicometria]", "id_persona_proceso", 1) }.Select(k => (Action)k.Dispose).Aggregate((a, b) => a + b));

        class Restore : IDisposable
        {
            readonly Action undo;
            public Restore(Action undo) { this.undo = undo; }
            public void Dispose() => undo();
        }
    }

    [CollectionDefinition("SqlServer")]
    public class SqlServerCollection : ICollectionFixture<SqlServerFixture> { }

    // The program's data layer against PostgreSQL through the SQL Server stand-in, on the seed data of db/.
    [Collection("SqlServer")]
    public class SqlServerTests
    {
        public SqlServerTests(SqlServerFixture fixture) { }

        // University catalog (LINQ to SQL): a new university gets its identity, is linked to the company by it and listed.
        [Fact]
        public void New_university_gets_its_identity_and_is_listed_for_the_company()
        {
            var model = new ModelEnterpriseDesign();
            var university = new Universidades { id_estado = 1, siglas = "UP", nombre_universidad = "Universidad " + Guid.NewGuid().ToString("N") };
            model.UpdateUniversity(university, 1, false);
            try
            {
                Assert.True(university.id_universidad > 3);
                var listed = model.GetCurrentUniversitys(1, university.nombre_universidad, "", 0, 1, 10);
                Assert.Equal(university.id_universidad, (int)Assert.Single(listed.Rows.Cast<DataRow>())["id_universidad"]);
            }
            finally { model.DeleteUniversity(university.id_universidad); }
        }

        // Organizational levels of the company (LINQ to SQL: derived tables, correlated TOP 1 lookups under COALESCE).
        [Fact]
        public void Organizational_levels_of_the_company_are_listed()
        {
            var levels = new ModelEnterpriseDesign().GetOrganizationalsLevels(1, true);
            Assert.Equal(new[] { 1, 2, 3 }, levels.Rows.Cast<DataRow>().Select(r => (int)r["id_nivel_organizacional"]).OrderBy(x => x).ToArray());
        }

        // Sign-in reads the user's company, its office hours (time columns) among them.
        [Fact]
        public void Company_of_the_user_is_read_with_its_hours()
        {
            var company = Assert.Single(new ModelSecurityManager().GetCompanyInfo(1, 1).Rows.Cast<DataRow>());
            Assert.Equal(new object[] { "Empresa Demo", new TimeSpan(9, 0, 0) }, new[] { company["nombre"], company["horario_entrada"] });
        }

        // An account set by the corporate page (procedure, its update date from PostgreSQL's clock), then its password changed
        // (LINQ to SQL finds the row by all its read values, the datetime among them).
        [Fact]
        public void Password_changes_after_the_account_was_set_by_procedure()
        {
            var users = new DataTable();
            users.Columns.Add("id_usuario", typeof(int)); users.Columns.Add("login"); users.Columns.Add("password");
            users.Rows.Add(4, "captura", "Captura2024!");
            using (SqlServerFixture.Keep("[ElrerioUser].[Usuario]", "id_usuario", 4, true))
            {
                new ModelCorporative().UpdateRecentUsers(users);
                var security = new ModelSecurityManager();
                security.UpdatePassword(4, "Nueva2024!");
                using (var context = new ElrerioDataContext())
                    Assert.Equal("Nueva2024!", security.Decrypt(context.Usuario.Single(u => u.id_usuario == 4).password));
            }
        }

        // The password history (company 1 keeps 90 days): a new password the user had within those days is refused, any other
        // is taken.
        [Fact]
        public void Password_history_refuses_only_a_password_used_within_the_kept_days()
        {
            var security = new ModelSecurityManager();
            using (SqlServerFixture.Keep("[ElrerioUser].[Historia_Usuario]", "id_usuario", 4))
            {
                SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Historia_Usuario] (id_usuario, password, inicio_historico, fin_historico, id_estatus_cuenta) VALUES (4, @p0, @p1, @p2, 1)",
                    security.Encrypt("Captura2024!"), DateTime.Now.AddDays(-30), new DateTime(9999, 12, 31));
                Assert.False(security.ValidateContraseñaAnterior(1, 4, "Captura2024!"));
                Assert.True(security.ValidateContraseñaAnterior(1, 4, "Nueva2024!"));
            }
        }

        // A university the database refuses (an acronym longer than its column, a state that does not exist): SQL Server's
        // error comes back from SubmitChanges as SqlException and nothing is saved.
        [Theory]
        [InlineData("DEMASIADO LARGA", 1, 8152)]
        [InlineData("UX", 999, 547)]
        public void Refused_university_comes_back_as_SqlException(string acronym, int state, int number)
        {
            var model = new ModelEnterpriseDesign();
            string name = "Universidad " + Guid.NewGuid().ToString("N");
            var e = Assert.Throws<SqlException>(() => model.UpdateUniversity(new Universidades { id_estado = state, siglas = acronym, nombre_universidad = name }, 1, false));
            Assert.Equal(number, e.Number);
            Assert.False(model.ExistUniversity(name, 0));
        }

        // My vacancies (stored procedure through SqlClient): the count comes back in the output parameter and matches the rows.
        [Fact]
        public void My_vacancies_count_comes_back_in_the_output_parameter()
        {
            var tracking = new TrackingBusinessComponent();
            Assert.Equal(1, tracking.GetMyVacanciesRowCount(1, null, null, null, null, false, null, null, null, null, 1, 10, "1"));
            Assert.Equal(1, tracking.GetMyVacancies(1, null, null, null, null, false, null, null, null, null, 1, 10, "1").Rows.Count);
        }

        // Scoring of the Cleaver test (EF6 function import of GestionInteractive's Entities): one result per variable (the
        // exam, marked scored, and its scores are then put back as the seed has them).
        [Fact]
        public void Cleaver_scoring_gives_a_result_per_variable()
        {
            using (SqlServerFixture.KeepExam())
            using (var context = new Entities())
                Assert.Equal(new[] { 1, 2, 3, 4 }, context.Resultado_Examen_Persona_SaveP1_SP(1L, 1).Select(r => r.id_var_psicometrica).OrderBy(x => x).ToArray());
        }

        // The Helper's check before its statistical report: the chosen processes go to the procedure as a table-valued parameter
        // (the seed's process 1 has no solid competency results), in the Helper's own application domain as CaptureTests runs it.
        [Fact]
        public void Statistical_report_check_sends_the_processes_as_a_table()
        {
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "build", "db.sh"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            var web = XDocument.Load(Path.Combine(root, "DORBETRA.Elrerio.Helper/src/Web.config")).Root;
            var file = Path.GetTempFileName();
            File.WriteAllText(file, new XDocument(new XElement("configuration", web.Element("configSections"), web.Element("connectionStrings"), web.Element("entityFramework")))
                .ToString().Replace(",1433;", "," + (Environment.GetEnvironmentVariable("TDSPORT") ?? "1433") + ";"));
            var domain = AppDomain.CreateDomain("Statistics", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = file });
            try { Assert.Equal(false, ((StatisticsJob)domain.CreateInstanceAndUnwrap(typeof(StatisticsJob).Assembly.FullName, typeof(StatisticsJob).FullName)).Run("1")); }
            finally { AppDomain.Unload(domain); File.Delete(file); }
        }
    }

    public class StatisticsJob : MarshalByRefObject
    {
        class SignedIn : DORBETRA.Elrerio.Helper.Controllers.MassiveReportController
        {
            public SignedIn() { Identity = new DORBETRA.Elrerio.Helper.Classes.Security.PyxoomHelperIdentity("captura", 4, 1, "CA", "captura", false) { LanguageId = 1 }; }
        }

        public object Run(string processes) => new SignedIn().StadisticalReportSolid(processes).Data;
    }
}
