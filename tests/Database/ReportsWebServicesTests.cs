using System;
using System.Text;
using System.Text.RegularExpressions;
using DORBETRA.Elrerio.Model;
using DORBETRA.Elrerio.Model.WebServices;
using Model.WebServices;
using Tests.Presenters;
using Tests.SqlServer;
using ZalviTor.WebApi.Controllers;
using Xunit;

namespace Tests.ElrerioDatabase
{
    // Model members behind the main site's competence report and its process web service, over the seed.
    [Collection("SqlServer")]
    public class ReportsWebServicesTests
    {
        public ReportsWebServicesTests(SqlServerFixture fixture) { }

        // The seeded candidate process: its person, position and vacancy (the vacancy found from the process when none is given).
        [Fact]
        public void Person_info_of_a_process()
        {
            var info = ModelReportsMasive.GetPersonInfo(1, 0, "es-MX");
            Assert.Equal(new[] { 1, 5, 1, 1 }, new[] { info.ppi, info.pid, info.jpi, info.vid });
        }

        // A web service user's Guid gives its company; a new Guid retires the old one.
        [Fact]
        public void Guid_gives_the_user_until_replaced()
        {
            var model = new ModelProcessWS();
            using (SqlServerFixture.Keep("[ElrerioUser].[Codigos_Guids]", "id_usuario", 1))
            {
                string first = model.UserGenerateGuid("admin", "Admin2024!").Description;
                Assert.Equal(1, ModelProcessWS.UserGetInfo(first).CompanyId);
                string second = model.UserGenerateGuid("admin", "Admin2024!").Description;
                Assert.Null(ModelProcessWS.UserGetInfo(first));
                Assert.NotNull(ModelProcessWS.UserGetInfo(second));
            }
        }

        // A candidate registration of the Mibelix web service whose last step fails (the company has no candidate role) leaves no
        // person, process or exam behind; tried again once the role is there, it goes through and the process gets its tests.
        [Fact]
        public void Failed_candidate_registration_leaves_nothing_and_can_be_repeated()
        {
            Func<int> register = () => new ModelMibelix().RegisterCandidate(1, "mibelix01", "Mibelix2024!", "Luis", "Mora", "Paz", new DateTime(1990, 5, 1), "m", "luis@example.com", "PUE1", 1, false, 1).Id;
            Func<object> exams = () => SqlServerFixture.Sql("SELECT count(*) FROM [ElrerioUser].[Persona_Proceso_Examen]").Rows[0][0];
            object before = exams();
            try
            {
                SqlServerFixture.Sql("UPDATE [ElrerioUser].[Rol] SET codigo = 'CX' WHERE id_empresa = 1 AND codigo = 'CA'");
                try { Assert.Throws<InvalidOperationException>(() => register()); }
                finally { SqlServerFixture.Sql("UPDATE [ElrerioUser].[Rol] SET codigo = 'CA' WHERE id_empresa = 1 AND codigo = 'CX'"); }
                Assert.Empty(SqlServerFixture.Sql("SELECT 1 FROM [ElrerioUser].[Persona] WHERE identificador_personal = 'mibelix01'").Rows);
                Assert.Equal(before, exams());
                Assert.True(register() > 0);
                Assert.NotEmpty(SqlServerFixture.Sql("SELECT 1 FROM [ElrerioUser].[Persona_Proceso_Examen] e JOIN [ElrerioUser].[Persona_Proceso] pp ON pp.id_persona_proceso = e.id_persona_proceso " +
                    "JOIN [ElrerioUser].[Persona] p ON p.id_persona = pp.id_persona WHERE p.identificador_personal = 'mibelix01'").Rows);
            }
            finally
            {
                const string person = "(SELECT id_persona FROM [ElrerioUser].[Persona] WHERE identificador_personal = 'mibelix01')";
                const string process = "(SELECT id_persona_proceso FROM [ElrerioUser].[Persona_Proceso] WHERE id_persona IN " + person + ")";
                const string users = "(SELECT id_usuario FROM [ElrerioUser].[Usuario] WHERE id_persona IN " + person + ")";
                foreach (var sql in new[] { "[PyxoomUser].[Historia_Persona_Proceso] WHERE id_persona_proceso IN " + process,
                    "[ElrerioUser].[Persona_Proceso_Examen] WHERE id_persona_proceso IN " + process,
                    "[ElrerioUser].[Examen_persona] WHERE id_examen_persona NOT IN (SELECT id_examen_persona FROM [ElrerioUser].[Persona_Proceso_Examen])",
                    "[ElrerioUser].[Usuario_Roles] WHERE id_usuario IN " + users, "[ElrerioUser].[Historia_Usuario] WHERE id_usuario IN " + users,
                    "[ElrerioUser].[Usuario] WHERE id_persona IN " + person, "[ElrerioUser].[Persona_Proceso] WHERE id_persona IN " + person,
                    "[ElrerioUser].[Historia_Persona] WHERE id_persona IN " + person, "[ElrerioUser].[Persona] WHERE id_persona IN " + person })
                    SqlServerFixture.Sql("DELETE FROM " + sql);
            }
        }

        // The massive report records its failure whole (the message and stack trace it writes run past 1000 characters).
        [Fact]
        public void Massive_report_records_its_failure()
        {
            int id = ModelReportsMasive.MasiveReportRegisterLog(1, true, "Procesos.zip", DateTime.Now);
            try
            {
                string error = new string('x', 1500);
                ModelReportsMasive.MasiveReportUpdLog(id, ProcessReportStatus.TerminadoConError, "0 de 1", error);
                Assert.Equal(error, SqlServerFixture.Sql("SELECT error FROM [ElrerioUser].[Proceso_Reporte] WHERE id_proceso = @p0", id).Rows[0][0]);
            }
            finally
            {
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Proceso_Reporte] WHERE id_proceso = @p0", id);
            }
        }

        // The process web service's answers carry the text of their code: its refusal (no licence key), and the success and
        // exception codes it passes.
        [Fact]
        public void Web_service_answers_carry_their_texts()
        {
            var refusal = new DORBETRA.Elrerio.WebServices.ProcessWS().GenerateGuid("admin", "Admin2024!");
            Assert.Equal(new object[] { 98, true, "No está autorizado para utilizar este módulo" }, new object[] { refusal.Return, refusal.Error, refusal.Description });
            Assert.Equal("La petición se procesó correctamente", ModelProcessWS.GenerateCodeMsgResult(0, null).Text);
            Assert.Equal("Excepción: lost", ModelProcessWS.GenerateCodeMsgResult(99, "lost").Text);
        }

        // The process web service's psychometric results of the seeded process, and the results its psychometric and competence
        // reports check for, go to a client of the candidate's company; a client of another company (902) finds none of them.
        [Fact]
        public void Web_service_process_results_only_for_its_company()
        {
            using (SqlServerFixture.Keep("[ElrerioUser].[Indicadores_Psicometria]", "id_persona_proceso", 1))
            {
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Indicadores_Psicometria] WHERE id_persona_proceso = 1");
                SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Indicadores_Psicometria] (id_persona_proceso, rendimiento, clasificacion, color, rgb, fecha_registro) VALUES (1, 80, 'Alto', 'Verde', '00FF00', '2024-01-01')");
                Assert.NotEmpty(ModelProcessWS.PsychometricResults(1, 1, 1));
                Assert.Equal(new[] { true, true }, new[] { ModelProcessWS.PersonProcessIdContainsPsi(1, 1, 1), ModelProcessWS.PersonProcessIdContainsComp(1, 1, 1) });
                Assert.Empty(ModelProcessWS.PsychometricResults(1, 902, 902));
                Assert.Equal(new[] { false, false }, new[] { ModelProcessWS.PersonProcessIdContainsPsi(1, 902, 902), ModelProcessWS.PersonProcessIdContainsComp(1, 902, 902) });
            }
        }

        // The integral report of the web services (ReportController, as ProcessWS and MibelixWS call it) of both candidates, after
        // each answered the Cleaver exam: its cover gives the name and the age, as ghReporteIntegral's does. Before, the services'
        // check finds no finished psychometric test in the second process (they answer it without a report).
        [Fact]
        public void Web_services_integral_cover_gives_the_name_and_age()
        {
            using (SqlServerFixture.KeepExam())
            using (SqlServerFixture.Keep("[PyxoomUser].[Cleaver_Resultados_Examen]", "id_persona_proceso", 1))
            using (SqlServerFixture.Keep("[ElrerioUser].[Persona_Proceso]", "id_persona_proceso", 1, true))
            using (ReportHandlerTests.SecondPerson())
            using (InteractivePresenterTests.Request())
            {
                Assert.False(ModelMibelix.PersonProcessIdContainsPsi(9001));
                ReportHandlerTests.AnswerExam(1); ReportHandlerTests.AnswerExam(9001);
                foreach (var person in new[] { new object[] { 1, "Elena Torres Vega" }, new object[] { 9001, "Mario Ruiz Soto" } })
                {
                    string cover = Regex.Replace(Encoding.UTF8.GetString(new ReportController().GetReportIntegralByPersonProcessId(1, (int)person[0])), "\\) '\n\\(", "");
                    Assert.Contains("nombre_persona=" + person[1] + " ", cover);
                    Assert.Contains("edad=" + (DateTime.Today.Year - 1990), cover);
                }
            }
        }
    }
}
