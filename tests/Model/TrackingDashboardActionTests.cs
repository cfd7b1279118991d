using System;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model;
using Tests.SqlServer;
using Xunit;

namespace Tests.Model
{
    // The dashboard's warning actions through ModelTracking against db/, on the seed candidate's process 1 (person 5, user 5)
    // and vacancy 1.
    [Collection("SqlServer")]
    public class TrackingDashboardActionTests
    {
        public TrackingDashboardActionTests(SqlServerFixture fixture) { }

        // Reminding reads the candidate's account for the mail and the interactive site's address, then marks the process as
        // reminded; an empty selection value is left out.
        [Fact]
        public void Reminds_a_candidate_of_the_evaluation()
        {
            var model = new ModelTracking();
            using (SqlServerFixture.Keep("[ElrerioUser].[Persona_Proceso]", "id_persona_proceso", 1, true))
            using (SqlServerFixture.Keep("[ElrerioUser].[Configuracion_Correo]", "id_empresa", 1, true))
            {
                SqlServerFixture.Sql("UPDATE [ElrerioUser].[Configuracion_Correo] SET ubicacion = @p0, ubicacion_int = @p1 WHERE id_empresa = 1",
                    model.Encrypt("http://127.0.0.1/admin"), model.Encrypt("http://127.0.0.1/int"));
                DataRow row = model.GetAccesByPersonProcess(new[] { "1", "" }).Rows.Cast<DataRow>().Single();
                Assert.Equal(1, row["id_persona_proceso"]);
                Assert.NotEqual("", row["login"]);
                Assert.Equal("http://127.0.0.1/int", model.GetUbicacionInteractive(1));
                Assert.Equal("http://127.0.0.1/admin", model.GetUbicacion(1));
                model.UpdateRecordado(new[] { "1" });
                Assert.Equal(true, SqlServerFixture.Sql("SELECT bit_recordado FROM [ElrerioUser].[Persona_Proceso] WHERE id_persona_proceso = 1").Rows[0][0]);
            }
        }

        // Discarding and then sending to the pool close the process with the person status of each; the history keeps
        // one open row, the last.
        [Fact]
        public void Discards_and_sends_a_candidate_to_the_pool()
        {
            var model = new ModelTracking();
            using (SqlServerFixture.Keep("[ElrerioUser].[Persona_Proceso]", "id_persona_proceso", 1, true))
            using (SqlServerFixture.Keep("[PyxoomUser].[Historia_Persona_Proceso]", "id_persona_proceso", 1))
            {
                Func<object[]> status = () => SqlServerFixture.Sql("SELECT id_estatus_persona, id_estatus_proceso FROM [ElrerioUser].[Persona_Proceso] WHERE id_persona_proceso = 1").Rows[0].ItemArray;
                model.DescartarProceso(new[] { "1" });
                Assert.Equal(new object[] { 3, 2 }, status());
                model.MandarABolsa(new[] { "1" });
                Assert.Equal(new object[] { 4, 2 }, status());
                DataRow open = SqlServerFixture.Sql("SELECT id_estatus_persona FROM [PyxoomUser].[Historia_Persona_Proceso] WHERE id_persona_proceso = 1 AND fin_historico > @p0",
                    new DateTime(9000, 1, 1)).Rows.Cast<DataRow>().Single();
                Assert.Equal(4, open[0]);
            }
        }

        // An expired, inactive account is active again until the company's reactivation days (6) from now.
        [Fact]
        public void Reactivates_an_expired_candidate_account()
        {
            using (SqlServerFixture.Keep("[ElrerioUser].[Usuario]", "id_usuario", 5, true))
            {
                SqlServerFixture.Sql("UPDATE [ElrerioUser].[Usuario] SET bit_activo = @p0, fecha_expiracion = @p1 WHERE id_usuario = 5", false, new DateTime(2024, 1, 1));
                new ModelTracking().ReactivarUsuario(new[] { "1" }, 1);
                DataRow user = SqlServerFixture.Sql("SELECT bit_activo, fecha_expiracion FROM [ElrerioUser].[Usuario] WHERE id_usuario = 5").Rows[0];
                Assert.Equal(true, user[0]);
                Assert.Equal(DateTime.Today.AddDays(6), ((DateTime)user[1]).Date);
            }
        }

        // Concluding (3) gives the vacancy the status and a new open history row with it.
        [Fact]
        public void Concludes_a_vacancy()
        {
            using (SqlServerFixture.Keep("[ElrerioUser].[Vacante]", "id_vacante", 1, true))
            using (SqlServerFixture.Keep("[ElrerioUser].[Historia_Vacante]", "id_vacante", 1))
            {
                new ModelTracking().UpdateTrackingNotifications(new[] { "1" }, 3);
                Assert.Equal(3, SqlServerFixture.Sql("SELECT id_estatus FROM [ElrerioUser].[Vacante] WHERE id_vacante = 1").Rows[0][0]);
                Assert.Equal(3, SqlServerFixture.Sql("SELECT id_estatus FROM [ElrerioUser].[Historia_Vacante] WHERE id_vacante = 1 AND fin_historico > @p0",
                    new DateTime(9000, 1, 1)).Rows.Cast<DataRow>().Single()[0]);
            }
        }

        // A person's attached document is deactivated.
        [Fact]
        public void Deactivates_a_document()
        {
            using (SqlServerFixture.Keep("[ElrerioUser].[Documento_Vinculado_Persona]", "id_persona", 5))
            {
                SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Documento_Vinculado_Persona] (id_documento_vinculado, id_persona, fecha_registro, nombre_archivo, archivo_binario, bit_activo) VALUES (1, 5, @p0, 'a.pdf', @p1, @p2)",
                    DateTime.Today, new byte[] { 1 }, true);
                object id = SqlServerFixture.Sql("SELECT id_documento FROM [ElrerioUser].[Documento_Vinculado_Persona] WHERE id_persona = 5 AND nombre_archivo = 'a.pdf'").Rows[0][0];
                new ModelTracking().UpdateDocuments(new[] { id.ToString() });
                Assert.Equal(false, SqlServerFixture.Sql("SELECT bit_activo FROM [ElrerioUser].[Documento_Vinculado_Persona] WHERE id_documento = @p0", id).Rows[0][0]);
            }
        }

        // Sharing a candidate with a user leaves the user's notice unseen (0); the dashboard's link marks it seen (1), as is a
        // user with nothing shared.
        [Fact]
        public void Shared_documents_notice_is_marked_seen()
        {
            using (SqlServerFixture.Keep("[ElrerioUser].[Persona_Usuario]", "id_usuario", 7))
            using (SqlServerFixture.Keep("[ElrerioUser].[Notificacion_Documento]", "id_usuario", 7))
            {
                var model = new ModelTracking();
                model.SaveShareDocuments("7", "", "1", 1, DateTime.Today.AddDays(5), 1);
                Assert.Equal(0, model.GetSharedDcoumentsNotification(7));
                model.UpdateNotificationDocuments(7);
                Assert.Equal(1, model.GetSharedDcoumentsNotification(7));
                Assert.Equal(1, model.GetSharedDcoumentsNotification(4));
            }
        }
    }
}
