using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Web.UI;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Application.Resources.UIControls;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using SecurityManager.Security;
using Tests.SqlServer;
using Xunit;

namespace Tests.Presenters
{
    // The psychometric programming control's jobs through ModelTracking (what PsychometricProgrammingControlPresenter calls) on the
    // seed's process 1 (position 1, whose configuration holds the Cleaver test P1; its exam 1, interactive, not started).
    [Collection("SqlServer")]
    public class PsychometricProgrammingTests
    {
        public PsychometricProgrammingTests(SqlServerFixture fixture) { }

        // Puts back process 1's exams and its exam 1, then removes the exams no process has and what the test added.
        static void Restore(IDisposable links, IDisposable exam, params string[] cleanup)
        {
            links.Dispose();
            exam.Dispose();
            foreach (string sql in cleanup) SqlServerFixture.Sql(sql);
            SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Examen_persona] WHERE id_examen_persona NOT IN (SELECT id_examen_persona FROM [ElrerioUser].[Persona_Proceso_Examen])");
        }

        static DataTable Table(params string[] columns)
        {
            var table = new DataTable();
            foreach (string c in columns) table.Columns.Add(c.Split(':')[0], Type.GetType("System." + c.Split(':')[1]));
            return table;
        }

        static string[] Tests(DataTable scheduled) => scheduled.Rows.Cast<DataRow>().Select(r => (string)r["abreviatura"]).ToArray();

        // One process: its profile test's capture mode changed and an additional test given, saved in English; saved again without
        // the additional test (taken off the grid), its unanswered exam goes.
        [Fact]
        public void Saves_the_programming_of_one_process()
        {
            var model = new ModelTracking();
            IDisposable links = SqlServerFixture.Keep("[ElrerioUser].[Persona_Proceso_Examen]", "id_persona_proceso", 1), exam = SqlServerFixture.Keep("[ElrerioUser].[Examen_persona]", "id_examen_persona", 1, true);
            SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Persona_Proceso_Bilingue] (id_persona_proceso, bilingue) VALUES (1, 0)");
            try
            {
                DataRow cleaver = model.GetLoadTest(1, 1).Rows.Cast<DataRow>().Single();
                Assert.Equal(new object[] { "P1", false, true, false, false }, new[] { cleaver["abreviatura"], cleaver["prueba_adicional"], cleaver["interactive"], cleaver["Iniciada"], cleaver["completada"] });
                DataTable profile = Table("ExamID:Int64", "interactive_mode:Boolean", "active_exam:Boolean");
                profile.Rows.Add(1L, false, true);
                DataTable additional = Table("RegisterID:Int32", "DeleteExam:Boolean", "InteractiveMode:Boolean", "RegisteredExam:Boolean", "RetakedExam:Boolean", "ExamID:Int64");
                additional.Rows.Add(2, DBNull.Value, true, false, false, 0L);
                model.SavePsychometricSchedule(1, profile, additional, null, 1);
                model.SavePsychometricTestBilingue(1, true);

                DataTable scheduled = model.GetLoadTest(1, 1);
                Assert.Equal(new[] { "P1", "P2" }, Tests(scheduled));
                Assert.Equal(new object[] { false, true, true }, new[] { scheduled.Rows[0]["interactive"], scheduled.Rows[1]["interactive"], scheduled.Rows[1]["prueba_adicional"] });
                Assert.Equal(true, SqlServerFixture.Sql("SELECT bilingue FROM [ElrerioUser].[Persona_Proceso_Bilingue] WHERE id_persona_proceso = 1").Rows[0][0]);

                model.SavePsychometricSchedule(1, profile, additional.Clone(), null, 1);
                Assert.Equal(new[] { "P1" }, Tests(model.GetLoadTest(1, 1)));
            }
            finally
            {
                Restore(links, exam, "DELETE FROM [ElrerioUser].[Persona_Proceso_Bilingue] WHERE id_persona_proceso = 1");
            }
        }

        // A group: a second process of the candidate; both get the tests (capture mode left open) and English, process 1 keeps its
        // own test.
        [Fact]
        public void Saves_the_programming_of_several_processes()
        {
            var model = new ModelTracking();
            IDisposable links = SqlServerFixture.Keep("[ElrerioUser].[Persona_Proceso_Examen]", "id_persona_proceso", 1), exam = SqlServerFixture.Keep("[ElrerioUser].[Examen_persona]", "id_examen_persona", 1, true);
            SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Persona_Proceso] (id_persona_proceso, id_persona, id_puesto, id_vacante, id_reclutador, id_estatus_persona, id_estatus_proceso, fecha_registro, envio_datos, bit_contado, bit_recordado) VALUES (2, 5, 1, 1, 1, 1, 1, '2024-01-02', 0, 0, 0)");
            SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Persona_Proceso_Bilingue] (id_persona_proceso, bilingue) VALUES (1, 0), (2, 0)");
            try
            {
                DataTable tests = Table("TestID:Int64", "interactive_mode:Boolean", "active_exam:Boolean");
                tests.Rows.Add(3L, DBNull.Value, true);
                model.SaveMultiplePsychometricSchedule(new[] { 1, 2 }, tests);
                model.SavePsychometricMultipleTestBilingue(new[] { 1, 2 }, true);

                Assert.Equal(new[] { "P1", "P3" }, Tests(model.GetLoadTest(1, 1)));
                DataRow given = model.GetLoadTest(2, 1).Rows.Cast<DataRow>().Single();
                Assert.Equal(new object[] { "P3", DBNull.Value, true }, new[] { given["abreviatura"], given["interactive"], given["prueba_adicional"] });
                Assert.Equal(new object[] { true, true }, SqlServerFixture.Sql("SELECT bilingue FROM [ElrerioUser].[Persona_Proceso_Bilingue] WHERE id_persona_proceso IN (1, 2)").Rows.Cast<DataRow>().Select(r => r[0]));
            }
            finally
            {
                Restore(links, exam, "DELETE FROM [ElrerioUser].[Persona_Proceso_Bilingue] WHERE id_persona_proceso IN (1, 2)",
                    "DELETE FROM [ElrerioUser].[Persona_Proceso_Examen] WHERE id_persona_proceso = 2", "DELETE FROM [ElrerioUser].[Persona_Proceso] WHERE id_persona_proceso = 2");
            }
        }

        // English for a group whose first process has no language row: the processes after it still get it.
        [Fact]
        public void English_is_saved_for_the_processes_after_one_without_a_language_row()
        {
            SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Persona_Proceso_Bilingue] (id_persona_proceso, bilingue) VALUES (1, 0)");
            try
            {
                new ModelTracking().SavePsychometricMultipleTestBilingue(new[] { 9999, 1 }, true);
                Assert.Equal(true, SqlServerFixture.Sql("SELECT bilingue FROM [ElrerioUser].[Persona_Proceso_Bilingue] WHERE id_persona_proceso = 1").Rows[0][0]);
            }
            finally
            {
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Persona_Proceso_Bilingue] WHERE id_persona_proceso = 1");
            }
        }

        // The exam a retaken one replaces is taken from the process, and the exam with it.
        [Fact]
        public void Deletes_the_exam_a_retaken_test_replaces()
        {
            var model = new ModelTracking();
            IDisposable links = SqlServerFixture.Keep("[ElrerioUser].[Persona_Proceso_Examen]", "id_persona_proceso", 1), exam = SqlServerFixture.Keep("[ElrerioUser].[Examen_persona]", "id_examen_persona", 1, true);
            try
            {
                DataTable tests = Table("TestID:Int64", "interactive_mode:Boolean", "active_exam:Boolean");
                tests.Rows.Add(2L, true, true);
                model.SaveMultiplePsychometricSchedule(new[] { 1 }, tests);
                long replaced = (long)model.GetLoadTest(1, 1).Select("abreviatura = 'P2'")[0]["id_examen_persona"];

                model.DeleteRetakenTest(1, (int)replaced);
                Assert.Equal(new[] { "P1" }, Tests(model.GetLoadTest(1, 1)));
                Assert.Equal(0, SqlServerFixture.Sql("SELECT * FROM [ElrerioUser].[Examen_persona] WHERE id_examen_persona = @p0", replaced).Rows.Count);
            }
            finally
            {
                Restore(links, exam);
            }
        }

        // The candidate's access: an interactive test to answer, the login already taken, the account data for the mail.
        [Fact]
        public void Reads_the_candidates_access()
        {
            var model = new ModelTracking();
            Assert.True(model.HasInteractive(1));
            DataRow access = model.GetCandidatesEmail(new[] { 1 }, 1, false).Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { 1, "candidato@example.com" }, new[] { access["id_persona_proceso"], access["correo_electronico"] });
            Assert.True(model.IsExistingUser((string)access["login"], 1));
            Assert.False(model.IsExistingUser((string)access["login"] + "x", 1));
        }

        // The control's first load of process 1 as the page drives its presenter: the header of an open process of an active
        // vacancy, level 2, Spanish; the scheduled Cleaver (P1) with its interactive test left to answer; the contract's other
        // tests (modules P..) offered as additional ones, the scheduled one and the non-test modules not.
        [Fact]
        public void First_load_binds_the_header_and_the_scheduled_and_additional_tests()
        {
            var page = new ViewProxy<IPsychometricProgrammingControlView>();
            page["PersonProcessID"] = 1;
            page["CurrentUser"] = new DorbetraIdentity { UserID = 1, Id_Persona = 1 };
            page["CurrentCompany"] = new CompanyConfigurationData { CompanyID = 1, CompanyIdCalculate = 1 };
            page["CurrentModules"] = new Dictionary<string, string> { { "1", "P1" }, { "2", "P2" }, { "3", "PSI" } };
            page.On["AssignedTestsBind"] = data => page["TestScheduleSource"] = data;
            new PsychometricProgrammingControlPresenter(page.View).Initialize();
            Assert.Equal(new object[] { true, true, false, 2, false, true }, new[] { "IsOpenedProcess", "IsActiveVacancy", "IsHiredCandidate", "OrganizationalLevelID", "IsBilingue", "EnableInteractiveAccess" }.Select(v => page[v]));
            Assert.Equal(new[] { "P1" }, Tests((DataTable)page["AssignedTestsBind"]));
            Assert.Single((Dictionary<string, string>)page["AdditionalTestsBind"]);
        }

        // A retake from the history (the page's retake button) of the test whose exam the schedule already holds (process 1's
        // Cleaver, exam 1) says it exists; one without a test or an exam says nothing.
        [Fact]
        public void Retake_of_a_scheduled_exam_says_it_exists()
        {
            using (InteractivePresenterTests.Request())
            {
                var page = new ZalviTor.ProcessTracking.CandidatesManagement.Candidate_Personal_Information();
                var control = new PsychometricProgrammingControl();
                var scripts = new ScriptManager();   // the master page's
                page.Controls.Add(scripts);
                page.Controls.Add(control);
                typeof(ScriptManager).GetMethod("OnInit", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(scripts, new object[] { EventArgs.Empty });
                typeof(PsychometricProgrammingControl).GetField("objPresenter", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(control, new PsychometricProgrammingControlPresenter(control));
                control.TestScheduleSource = new ModelTracking().GetLoadTest(1, 1);
                control.RetakeTests(0, 0);
                Assert.False(page.ClientScript.IsClientScriptBlockRegistered(page.GetType(), "scrShowMessageInUpdatePanel"));
                control.RetakeTests(Convert.ToInt32(control.TestScheduleSource.Rows[0]["id_prueba"]), 1);
                Assert.True(page.ClientScript.IsClientScriptBlockRegistered(page.GetType(), "scrShowMessageInUpdatePanel"));
            }
        }

        // The competence model counts only where it has competences for the level of the process's position (level 2); the
        // seed's model 1 (competences at every level) is taken off its levels for the test.
        [Theory]
        [InlineData(2, true)]
        [InlineData(1, false)]
        public void Checks_the_competence_model_by_level(int level, bool expected)
        {
            using (SqlServerFixture.Keep("[ElrerioUser].[Modelo_Competencias_Nivel]", "id_modelo", 1))
            {
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Modelo_Competencias_Nivel] WHERE id_modelo = 1");
                SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Modelo] (id_modelo, id_empresa, nombre) VALUES (90, 1, 'Modelo')");
                SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Modelo_Competencias] (id_modelo, id_var_competencia) VALUES (90, 1)");
                SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Modelo_Competencias_Nivel] (id_modelo, id_nivel_organizacional, id_var_competencia) VALUES (90, @p0, 1)", level);
                try
                {
                    Assert.Equal(expected, new ModelTracking().CheckModelByLevel(1, 1));
                }
                finally
                {
                    foreach (string table in new[] { "Modelo_Competencias_Nivel", "Modelo_Competencias", "Modelo" })
                        SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[" + table + "] WHERE id_modelo = 90");
                }
            }
        }
    }
}
