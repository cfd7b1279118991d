using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model;
using Tests.SqlServer;
using Xunit;

namespace Tests.ElrerioDatabase
{
    // Vacancy tracking and the user's grid columns through ModelTracking against db/.
    [Collection("SqlServer")]
    public class TrackingTests
    {
        public TrackingTests(SqlServerFixture fixture) { }

        // A vacancy activated with a recruiter and an interviewer shows the viewer's part in it; the interviewer, with no
        // interview, can be removed.
        [Fact]
        public void Activates_and_reads_a_vacancy()
        {
            var model = new ModelTracking();
            Assert.Contains("1", model.GetTrackingResponsibles(1, false).Keys);
            var vacancy = new Vacante { id_puesto = 1, id_estatus = 1, id_responsable = 2, id_jefe_vacante = 3, id_empresa = 1, fecha_activacion = DateTime.Today, fecha_meta = DateTime.Today.AddDays(10), observacion = "Prueba" };
            model.ActivateTracking(vacancy, new List<Reclutador> { new Reclutador { id_persona = 3, fecha_inicio = DateTime.Today, fecha_meta = DateTime.Today.AddDays(10), recursos_asignados = 2, recursos_contratados = 0 } },
                new List<Entrevistador> { new Entrevistador { id_persona = 3 } });
            try
            {
                DataRow row = model.GetTrackingInformation(vacancy.id_vacante, 2).Rows[0];
                Assert.Equal(new object[] { true, false, 0, "Prueba" }, new[] { row["responsable_general"], row["jefe_vacante"], row["id_reclutador"], row["descripcion_vacante"] });
                Assert.Equal(1, model.GetTrackingRecruitersInfo(vacancy.id_vacante).Select("id_persona = 3").Length);
                DataTable interviewers = model.GetInterviewersInfo(vacancy.id_vacante);
                Assert.Equal(3, interviewers.Rows[0][0]);
                Assert.True(model.InterviewerCanBeDeleted(3, vacancy.id_vacante));
                interviewers.Rows.Clear();
                model.UpdateInterviewersVacancy(vacancy.id_vacante, interviewers);
                Assert.Equal(0, model.GetInterviewersInfo(vacancy.id_vacante).Rows.Count);
            }
            finally
            {
                foreach (var table in new[] { "Entrevistador", "Reclutador", "Vacante" })
                    SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[" + table + "] WHERE id_vacante = @p0", vacancy.id_vacante);
            }
        }

        // A vacancy read for the capture pages gives its position's unit with the units above it, from the top down.
        [Fact]
        public void Vacancy_gives_the_path_of_its_unit()
        {
            using (SqlServerFixture.Keep("[ElrerioUser].[Elemento_Unidad_Administrativa]", "id_elemento_ua", 2, true))   // the seed's unit without a parent
            {
                SqlServerFixture.Sql("UPDATE [ElrerioUser].[Elemento_Unidad_Administrativa] SET id_elemento_ua_padre = 1 WHERE id_elemento_ua = 2");
                Assert.Equal("General»Recursos Humanos", new ModelPsychometric().GetVacancy(1, 2).Rows[0]["path_administrative_element"]);
            }
        }

        // The chosen columns are the only ones active afterwards; none chosen (null) leaves none.
        [Theory]
        [InlineData("FR|RP")]
        [InlineData(null)]
        public void Saves_the_users_columns(string columns)
        {
            var model = new ModelTracking();
            using (SqlServerFixture.Keep("[ElrerioUser].[Usuario_Columnas_Usuario]", "id_usuario", 1))
            {
                model.SaveUserColumns(1, columns?.Split('|'));
                Assert.Equal(columns?.Split('|') ?? new string[0], model.GetUserColumns(1).Select("bit_activo = true").Select(r => (string)r["codigo"]).OrderBy(c => c).ToArray());
            }
        }

        // The seed candidate's process shared with a user lists the candidate's position for that user only.
        [Fact]
        public void Shares_a_candidate_with_a_user()
        {
            var model = new ModelTracking();
            using (SqlServerFixture.Keep("[ElrerioUser].[Persona_Usuario]", "id_usuario", 7))
            using (SqlServerFixture.Keep("[ElrerioUser].[Notificacion_Documento]", "id_usuario", 7))
            {
                model.SaveShareDocuments("7", "", "1", 1, DateTime.Today.AddDays(5), 1);
                Assert.Equal("Analista de Recursos Humanos", model.GetVacancyDocumentsList(7)[1]);
                Assert.Empty(model.GetVacancyDocumentsList(8));
            }
        }

        // The seed candidate's history: the process with its Cleaver (P1) exam under the CLE columns, no other test.
        [Fact]
        public void Person_history_lists_the_process_and_its_tests()
        {
            DataRow row = new ModelTracking().GetHistoricalData(5).Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { 1, 1L, 0L }, new[] { row["id_persona_proceso"], row["CLE"], row["IA"] });
        }

        // A new candidate added to the seed vacancy by its recruiter is found by name in the recruiter's list, as a duplicate by
        // e-mail, and the recruiter (also the general responsible) has both parts.
        [Fact]
        public void Adds_and_lists_a_candidate_of_the_recruiter()
        {
            var model = new ModelTracking();
            string mail = System.Guid.NewGuid().ToString("N") + "@example.com";
            int process = model.SavePersonProcess(0, "ID-" + mail.Substring(0, 8), "Ana", "", "Prueba", mail.Substring(0, 10), "F", new DateTime(1990, 5, 1), mail, 2, 1, 1);
            try
            {
                Assert.Equal(1, model.GetPeopleOfRecruiterCounter(2, "ana prueba " + mail.Substring(0, 10), null, null, 1, 1));
                DataRow row = model.GetPeopleOfRecruiter(2, "prueba " + mail.Substring(0, 10), null, null, 1, 1, 1, 10).Rows[0];
                Assert.Equal(new object[] { process, mail.Substring(0, 10), true }, new[] { row["id_persona_proceso"], row["apellido_materno"], row["proceso_activo"] });
                Assert.Single(model.GetPersonalInformation(null, null, null, null, null, null, mail, null, 1, null).Rows.Cast<DataRow>());
                Assert.Equal(new[] { 0, 1 }, model.GetVacantRol(1, 2).Rows.Cast<DataRow>().Select(r => (int)r["isGeneral"]).OrderBy(x => x).ToArray());
            }
            finally
            {
                using (var context = new ElrerioDataContext())
                {
                    var pp = context.Persona_Proceso.Single(p => p.id_persona_proceso == process);
                    context.Persona_Proceso.DeleteOnSubmit(pp);
                    context.Persona.DeleteOnSubmit(context.Persona.Single(p => p.id_persona == pp.id_persona));
                    context.SubmitChanges();
                }
            }
        }
    }
}
