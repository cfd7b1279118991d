using System;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model;
using Tests.SqlServer;
using Xunit;

namespace Tests.Model
{
    // Requisitions of the recruiter dashboard through ModelTracking against db/: seed person 1 sends one to approver 6.
    [Collection("SqlServer")]
    public class TrackingRequisitionTests
    {
        public TrackingRequisitionTests(SqlServerFixture fixture) { }

        static int Send(ModelTracking model) =>
            model.UpdateRequisition(null, 1, 1, 6, 1, DateTime.Today.AddDays(20), 2, "100|200", "Vales", "Inglés", "Crecimiento", false, 1, false);

        static void Remove(int requisitionID)
        {
            foreach (var table in new[] { "Requisicion_Comentarios", "Requisicion_Flujo", "Requisicion" })
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[" + table + "] WHERE id_requisicion = @p0", requisitionID);
        }

        // The receiver finds it unread in its inbox from the sender, the sender in its sent ones; a filter on other statuses hides it.
        [Fact]
        public void Sent_requisition_is_listed_for_receiver_and_sender()
        {
            var model = new ModelTracking();
            int id = Send(model);
            try
            {
                string sender = (string)model.GetReceiversPersons(1, 6, true).Select("id_persona = 1")[0]["nombre"];
                DataRow row = model.GetRequisitionsList(6, 1, false, true, null, null, null, null).Rows.Cast<DataRow>().Single(r => (int)r["id_requisicion"] == id);
                Assert.Equal(new object[] { "Analista de Recursos Humanos", sender, 1, false }, new[] { row["puesto"], row["nombre_persona"], row["id_estatus"], row["bit_leido"] });
                Assert.Single(model.GetRequisitionsList(1, 1, true, true, null, null, null, null).Select("id_requisicion = " + id));
                Assert.Empty(model.GetRequisitionsList(6, 1, false, false, null, null, 4, 3).Select("id_requisicion = " + id));
            }
            finally { Remove(id); }
        }

        // The receiver authorizes it on to person 2: its own row is read from then on, the new receiver's is not; the flow holds both steps.
        [Fact]
        public void Authorized_requisition_goes_on_to_the_next_receiver()
        {
            var model = new ModelTracking();
            int id = Send(model);
            try
            {
                Assert.Equal(id, model.UpdateRequisition(id, 1, 6, 2, 1, DateTime.Today.AddDays(20), 2, "100|200", "Vales", "Inglés", "Crecimiento", true, 2, false));
                DataRow own = model.GetRequisitionByID(id, 6, false).Rows[0], next = model.GetRequisitionByID(id, 2, false).Rows[0];
                Assert.Equal(new object[] { 2, true, 2, 2, false }, new[] { own["id_estatus"], own["bit_leido"], own["id_persona_destinatario"], next["id_persona_destinatario"], next["bit_leido"] });
                Assert.Equal("100|200", own["sueldo"]);
                Assert.Equal(new[] { "Pendiente", "Autorizada" }, model.GetRequisitionFlow(id).Rows.Cast<DataRow>().Select(r => (string)r["estatus"]).ToArray());
            }
            finally { Remove(id); }
        }

        // A comment is saved with its author; reading (no update) adds none.
        [Fact]
        public void Comments_are_added_and_read()
        {
            var model = new ModelTracking();
            int id = Send(model);
            try
            {
                model.UpdateRequisitionComments(id, "Falta el sueldo", 6, true);
                model.UpdateRequisitionComments(id, "No se guarda", 6, false);
                DataRow comment = model.UpdateRequisitionComments(id, string.Empty, 0, false).Rows.Cast<DataRow>().Single();
                Assert.Equal(new object[] { "Falta el sueldo", model.GetRequisitionFlow(id).Rows[0]["destinatario"] }, new[] { comment["comentario"], comment["nombre_persona"] });
            }
            finally { Remove(id); }
        }

        // The receivers: the company's approvers (1, not 2) or its human resources people (2, not candidate 5), never the sender.
        [Theory]
        [InlineData(true, 1, 2)]
        [InlineData(false, 2, 5)]
        public void Receivers_are_the_approvers_or_human_resources(bool approvers, int listed, int left)
        {
            var ids = new ModelTracking().GetReceiversPersons(1, 6, approvers).Rows.Cast<DataRow>().Select(r => (int)r["id_persona"]).ToList();
            Assert.Contains(listed, ids);
            Assert.DoesNotContain(left, ids);
            Assert.DoesNotContain(6, ids);
        }
    }
}
