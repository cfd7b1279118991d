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
            var vacancy = new Vacante { id_puesto = 1, id_estatus = 1, id_responsable = 2, id_jefe_vacante = 1, id_empresa = 1, fecha_activacion = DateTime.Today, fecha_meta = DateTime.Today.AddDays(10), observacion = "Prueba" };
            model.ActivateTracking(vacancy, new List<Reclutador> { new Reclutador { id_persona = 1, fecha_inicio = DateTime.Today, fecha_meta = DateTime.Today.AddDays(10), recursos_asignados = 2, recursos_contratados = 0 } },
                new List<Entrevistador> { new Entrevistador { id_persona = 3 } });
            try
            {
                DataRow row = model.GetTrackingInformation(vacancy.id_vacante, 2).Rows[0];
                Assert.Equal(new object[] { true, false, 0, "Prueba" }, new[] { row["responsable_general"], row["jefe_vacante"], row["id_reclutador"], row["descripcion_vacante"] });
                Assert.Equal(1, model.GetTrackingRecruitersInfo(vacancy.id_vacante).Select("id_persona = 1").Length);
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
    }
}
