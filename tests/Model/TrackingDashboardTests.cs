/*
 * Checks the dashboard's lists through ModelTracking against the seeded database. Each test either
 * moves one seed value inside a SqlServerFixture.Keep scope, or inserts its own rows with a data
 * context and deletes them in finally. That way the seed looks the same to the next test.
 * Processes reduces a result table to its process ids, so assertions can test membership. Most
 * list methods take a person id, and the seed roles decide who sees what.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model;
using Tests.SqlServer;
using Xunit;

namespace Tests.Model
{
    // The dashboard's lists through ModelTracking against db/, on the seed: vacancy 1 (person 2 its general responsible and
    // recruiter, person 1 its head) with candidate 5 (user 5) in diagnosis in process 1, exam 1 unanswered.
    [Collection("SqlServer")]
    public class TrackingDashboardTests
    {
        /// <summary>
        /// The fixture parameter lets xUnit supply the collection fixture; the body needs nothing
        /// from it.
        /// </summary>
        public TrackingDashboardTests(SqlServerFixture fixture) { }

        /// <summary>
        /// Casts each id_persona_proceso to int and throws if a table returns the column as another
        /// type.
        /// </summary>
        static int[] Processes(DataTable table) => table.Rows.Cast<DataRow>().Select(r => (int)r["id_persona_proceso"]).ToArray();

        // The candidate with tests to answer is about to expire while the access ends within two days, expired once it
        // has ended; in process either way, for the vacancy's people only.
        [Theory]
        [InlineData(-1, false, true)]
        [InlineData(1, true, false)]
        [InlineData(47, true, false)]
        [InlineData(49, false, false)]
        public void Candidates_expire_with_their_access(int hours, bool toExpire, bool expired)
        {
            var model = new ModelTracking();
            using (SqlServerFixture.Keep("[ElrerioUser].[Usuario]", "id_usuario", 5, true))
            {
                // Expiration is set relative to now. At -1 hour the access has ended, so it is
                // expired. At 1 and 47 hours it is within the 48-hour window, so it is about to
                // expire. At 49 hours it is neither.
                SqlServerFixture.Sql("UPDATE [ElrerioUser].[Usuario] SET fecha_expiracion = @p0 WHERE id_usuario = 5", DateTime.Now.AddHours(hours));
                Assert.Equal(toExpire, Processes(model.GetPersonasPorVencer(2)).Contains(1));
                Assert.Equal(expired, Processes(model.GetPersonasVencidas(1)).Contains(1));
                // The process stays in process whatever the expiration. Person 3 holds no part in
                // the vacancy, so their list is empty.
                Assert.Contains(1, Processes(model.GetPersonasEnProceso(2)));
                Assert.Empty(Processes(model.GetPersonasEnProceso(3)));
            }
        }

        // With every test answered the candidate is no longer to remind, however close the access's end.
        [Fact]
        public void Candidate_with_tests_answered_is_not_to_remind()
        {
            using (SqlServerFixture.Keep("[ElrerioUser].[Usuario]", "id_usuario", 5, true))
            using (SqlServerFixture.KeepExam())
            {
                // The access ended an hour ago, which alone would list it as expired. Marking exam
                // 1 complete empties the list, so answered tests outweigh the date.
                SqlServerFixture.Sql("UPDATE [ElrerioUser].[Usuario] SET fecha_expiracion = @p0 WHERE id_usuario = 5", DateTime.Now.AddHours(-1));
                SqlServerFixture.Sql("UPDATE [ElrerioUser].[Examen_persona] SET completada = @p0 WHERE id_examen_persona = 1", true);
                Assert.Empty(Processes(new ModelTracking().GetPersonasVencidas(2)));
            }
        }

        // The vacancy is listed while its target date comes within 15 days (or has passed), with the person's part in it.
        [Theory]
        [InlineData(-3, true)]
        [InlineData(14, true)]
        [InlineData(16, false)]
        public void Vacancy_is_listed_near_its_target_date(int days, bool listed)
        {
            using (SqlServerFixture.Keep("[ElrerioUser].[Vacante]", "id_vacante", 1, true))
            {
                // The target date is set today plus days, and dias_restantes echoes that number,
                // including -3 for a passed date. Fourteen days is listed and sixteen is not,
                // consistent with the 15-day window.
                SqlServerFixture.Sql("UPDATE [ElrerioUser].[Vacante] SET fecha_meta = @p0 WHERE id_vacante = 1", DateTime.Today.AddDays(days));
                DataRow row = new ModelTracking().GetVacantesPorVencer(2).Rows.Cast<DataRow>().SingleOrDefault(r => (int)r["id_vacante"] == 1);
                Assert.Equal(listed, row != null);
                if (listed)
                    Assert.Equal(new object[] { days, "OK", "", "OK", 1 }, new[] { row["dias_restantes"], row["responsable_general"], row["jefe_vacante"], row["reclutador"], row["id_reclutador"] });
            }
        }

        // A candidate's file whose validity ends in five days is listed for a person of the same company.
        [Fact]
        public void Document_about_to_expire_is_listed()
        {
            using (var context = new ElrerioDataContext())
            {
                var type = new Documento_Vinculado { nombre_documento = "Contrato", codigo = "CTR", bit_interactive = false };
                context.Documento_Vinculado.InsertOnSubmit(type);
                // SubmitChanges fills the generated id of the type, which the file row needs
                // before it can be inserted.
                context.SubmitChanges();
                var file = new Documento_Vinculado_Persona { id_documento_vinculado = type.id_documento_vinculado, id_persona = 5, fecha_registro = DateTime.Now, fecha_vigencia = DateTime.Today.AddDays(5), nombre_archivo = "contrato.pdf", archivo_binario = new byte[] { 1 }, bit_activo = true };
                context.Documento_Vinculado_Persona.InsertOnSubmit(file);
                context.SubmitChanges();
                try
                {
                    DataRow row = new ModelTracking().GetDocumentosPorVencer(2).Rows.Cast<DataRow>().Single(r => (int)r["id_documento"] == file.id_documento);
                    Assert.Equal(new object[] { 5, "contrato.pdf" }, new[] { row["dias_restantes"], row["nombre_archivo"] });
                }
                finally
                {
                    // The file is deleted before its type so the child row goes first. These rows
                    // are new, so there is no seed state to keep.
                    SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Documento_Vinculado_Persona] WHERE id_documento = @p0", file.id_documento);
                    SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Documento_Vinculado] WHERE id_documento_vinculado = @p0", type.id_documento_vinculado);
                }
            }
        }

        // The candidate hired today (the process's current history row starts now) is a recent hiring.
        [Fact]
        public void Hired_candidate_is_a_recent_hiring()
        {
            var model = new ModelTracking();
            using (SqlServerFixture.Keep("[ElrerioUser].[Persona_Proceso]", "id_persona_proceso", 1, true))
            using (SqlServerFixture.Keep("[PyxoomUser].[Historia_Persona_Proceso]", "id_persona_proceso", 1))
            {
                SqlServerFixture.Sql("UPDATE [ElrerioUser].[Persona_Proceso] SET id_estatus_persona = 2 WHERE id_persona_proceso = 1");
                // The entity is read through a fresh context after the status update, so the
                // history is written from the changed row. That makes the process's current
                // history row start now.
                model.UpdatePersonProcessHistorical(new ElrerioDataContext().Persona_Proceso.Single(p => p.id_persona_proceso == 1));
                Assert.Equal(new[] { 1 }, Processes(model.GetContratacionesRecientes(2)));
                Assert.Empty(Processes(model.GetPersonasEnProceso(2)));
            }
        }

        // The interviewer's interview is listed until hidden from the dashboard.
        [Fact]
        public void Interview_is_listed_until_hidden()
        {
            var model = new ModelTracking();
            // Creates the interview for process 1 with person 3 as interviewer. Its id is then
            // looked up through the link table because the call does not return it.
            new ModelInterview().SaveInterview(1, 3, new string[0]);
            int interview = (int)SqlServerFixture.Sql("SELECT e.id_entrevista FROM [ElrerioUser].[Entrevista] e JOIN [ElrerioUser].[Persona_Proceso_Entrevista] p ON p.id_entrevista = e.id_entrevista WHERE p.id_persona_proceso = 1 AND e.id_persona = 3").Rows[0][0];
            try
            {
                DataRow row = model.GetInterviews(3).Rows.Cast<DataRow>().Single();
                Assert.Equal(new object[] { interview, 1, 5, "Analista de Recursos Humanos" }, new[] { row["id_entrevista"], row["id_persona_proceso"], row["id_persona"], row["puesto"] });
                new ModelInterview().EsconderInterview(interview);
                // Hiding removes the interview from the list, but its rows remain until the
                // finally block deletes the link and then the interview.
                Assert.Empty(model.GetInterviews(3).Rows);
            }
            finally
            {
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Persona_Proceso_Entrevista] WHERE id_entrevista = @p0", interview);
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Entrevista] WHERE id_entrevista = @p0", interview);
            }
        }

        // The user's warnings are the types subscribed to.
        [Fact]
        public void Warnings_are_the_users_subscriptions()
        {
            using (SqlServerFixture.Keep("[ElrerioUser].[Usuario_Tipo_Aviso]", "id_usuario", 2))
            {
                new ModelSecurityManager().SaveWarningTypes(2, new[] { "PVV", "PxV" });
                // The arrays are compared in order, so the read order PxV, PVV comes from the
                // query, not from the order in which they were saved.
                Assert.Equal(new[] { "PxV", "PVV" }, new ModelTracking().GetWarningsPerUser(2).Rows.Cast<DataRow>().Select(r => (string)r["codigo"]).ToArray());
            }
        }

        // A course recommended to the company's process is among its top courses, counted once per process.
        [Fact]
        public void Recommended_course_is_counted_per_process()
        {
            using (var context = new ElrerioDataContext())
            {
                var course = new Curso { id_empresa = 1, nombre_curso = "Liderazgo", bit_programa = false, fecha_registro = DateTime.Now };
                context.Curso.InsertOnSubmit(course);
                context.SubmitChanges();
                try
                {
                    // Two result rows for the same process and course differ only in competence,
                    // yet the count below must stay 1.
                    for (int competence = 1; competence <= 2; competence++)
                        SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Resultado_Curso_Persona_Proceso] (id_persona_proceso, id_curso, id_var_competencia, id_nivel_organizacional, id_nivel_desarrollo, fecha_registro) VALUES (1, @p0, @p1, 2, 1, @p2)", course.id_curso, competence, DateTime.Now);
                    DataRow row = new ModelTracking().GetTopRecommendedCourses(1).Rows.Cast<DataRow>().Single(r => (int)r["id_curso"] == course.id_curso);
                    Assert.Equal(1, row["recomendaciones"]);
                    // Company 2 has no such results, so its list is empty.
                    Assert.Empty(new ModelTracking().GetTopRecommendedCourses(2).Rows);
                }
                finally
                {
                    SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Resultado_Curso_Persona_Proceso] WHERE id_curso = @p0", course.id_curso);
                    SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Curso] WHERE id_curso = @p0", course.id_curso);
                }
            }
        }

        // The dashboard's section is shown or hidden as the company's role has it; another role gets no entry.
        [Fact]
        public void Dashboard_sections_follow_the_role()
        {
            using (var context = new ElrerioDataContext())
            {
                var section = new Secciones { id_pagina = 12, nombre_seccion = "Agregar usuario", nombre_control_asociado = "pnlMenuAddUser" };
                context.Secciones.InsertOnSubmit(section);
                context.SubmitChanges();
                try
                {
                    // The role 3 link is inserted inactive, so the section's value reads "False",
                    // the bit's string form. "FA" finds no entry for this section.
                    SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Secciones_Rol] (id_seccion, id_rol, bit_activo) VALUES (@p0, 3, @p1)", section.id_seccion, false);
                    var model = new ModelTracking();
                    Assert.Equal(new Dictionary<string, string> { { "pnlMenuAddUser", "False" } }, model.GetDashboardSections(1, "SP"));
                    Assert.Empty(model.GetDashboardSections(1, "FA"));
                }
                finally
                {
                    SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Secciones_Rol] WHERE id_seccion = @p0", section.id_seccion);
                    SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Secciones] WHERE id_seccion = @p0", section.id_seccion);
                }
            }
        }
    }
}
