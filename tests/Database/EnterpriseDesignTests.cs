using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Model.BusinessLogic;
using Tests.SqlServer;
using Xunit;

namespace Tests.ElrerioDatabase
{
    // Job position search and the candidates' load from file, through the model against db/ (seed: company 1, position PUE1,
    // its default vacancy).
    [Collection("SqlServer")]
    public class EnterpriseDesignTests
    {
        public EnterpriseDesignTests(SqlServerFixture fixture) { }

        [Theory]
        [InlineData("PUE1", null, 1)]
        [InlineData(null, "Analista", 1)]
        [InlineData("NOEXISTE", null, 0)]
        public void Job_positions_are_searched_and_paged(string code, string name, int count)
        {
            var model = new ModelJobPositions();
            Assert.Equal(count, model.GetRowCountJP(1, null, null, null, null, null, null, code, name, null, false, false, true, null, null));
            DataTable page = model.GetJobPositionsWithPage(1, null, null, null, null, null, null, code, name, null, false, false, 1, 10, true, null, null);
            Assert.Equal(count == 0 ? new string[0] : new[] { "Analista de Recursos Humanos" }, page.Rows.Cast<DataRow>().Select(r => (string)r["nombre"]).ToArray());
        }

        // The people search's position list without a unit filter also gives the company's positions that have no unit.
        [Fact]
        public void Position_list_without_unit_filter_keeps_positions_without_unit()
        {
            SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Puesto] (id_puesto, id_perfil, id_nivel_organizacional, id_estatus_puesto, id_persona_crea, codigo, nombre, fecha_creacion, bit_generico, bit_publico) VALUES (901, 1, 2, 1, 1, 'PUE901', 'Puesto sin unidad', '2024-01-01', @p0, 1)", false);
            SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Puesto_Empresa] (id_empresa, id_puesto) VALUES (1, 901)");
            try
            {
                Assert.Equal(new[] { "1", "901" }, new ModelJobPositions().GetJobPositionsDDLProcesos(1, null, null, true, false).Keys.OrderBy(k => k).ToArray());
            }
            finally
            {
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Puesto_Empresa] WHERE id_puesto = 901");
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Puesto] WHERE id_puesto = 901");
            }
        }

        // Saving the company's positions with an unknown position fails and leaves the company's positions as they were.
        [Fact]
        public void Company_positions_are_kept_when_their_save_fails()
        {
            using (SqlServerFixture.Keep("[ElrerioUser].[Puesto_Empresa]", "id_empresa", 1))   // the seed's links, should the save lose them
            {
                Assert.ThrowsAny<System.Exception>(() => ModelJobPositions.CompanyRelationJPSave(1, new[] { 1, 999999 }));
                Assert.Equal(new[] { 1 }, SqlServerFixture.Sql("SELECT id_puesto FROM [ElrerioUser].[Puesto_Empresa] WHERE id_empresa = @p0", 1).Rows.Cast<DataRow>().Select(r => (int)r[0]).ToArray());
            }
        }

        // A row is refused, and nothing is saved, when its account exists or its event or owner account is unknown.
        [Theory]
        [InlineData("admin", "", "", "The user name already exists")]
        [InlineData("nuevo.usuario", "Evento inexistente", "", "Event not found")]
        [InlineData("nuevo.usuario", "", "nadie", "User owner not found")]
        public void Load_from_file_refuses_a_row(string login, string eventName, string owner, string message)
        {
            var person = new Persona { id_empresa = 1, primer_nombre = "Ana", apellido_paterno = "Ruiz", fecha_nacimiento = "01/01/1990", sexo = "F" };
            var user = new Usuario { login = login, password = "Clave2024!" };
            Assert.Equal(message, new ModelEnterpriseDesign().RegisterNewUserUV(person, user, new Puesto(), eventName, owner, 6, "NO"));
        }

        // The position screen: the position with its profile's competences, and a new position's code or name already taken.
        [Fact]
        public void Job_position_is_read_with_its_competence_profile()
        {
            var model = new ModelJobPositions();
            Assert.Equal("PUE1", model.GetJobPositionByID(1, 1).Rows[0]["codigo"]);
            Assert.Equal(new[] { 1, 2 }, model.GetCompetencesProfileDetailByJobPositionID(1).Rows.Cast<DataRow>().Select(r => (int)r["id_var_competencia"]).OrderBy(i => i).ToArray());
        }

        [Theory]
        [InlineData("PUE1", "Otro", true, true)]
        [InlineData("PUE9", "Otro", true, false)]
        [InlineData("PUE9", "Analista de Recursos Humanos", false, true)]
        public void New_job_position_code_or_name_taken(string code, string name, bool byCode, bool taken)
        {
            Assert.Equal(taken, new ModelJobPositions().VerifyExistingJobPosition(new Puesto { codigo = code, nombre = name }, byCode, 1));
        }

        // A new company with its administrator and its contract; a next contract must begin after the current one ends.
        [Fact]
        public void Company_is_registered_with_its_contract()
        {
            var rules = new EnterpriseDesignBusinessComponent();
            string name = "Empresa " + System.Guid.NewGuid().ToString("N").Substring(0, 8), email = name.Replace(" ", "") + "@example.com";
            int id = rules.SaveCompanyInfo(name, 0, new System.DateTime(2030, 12, 31), false, "Luis", null, "Pérez", null, 0, rules.EncryptionKeyCode, false, email);
            try
            {
                Assert.True(rules.ExistsCompanyName(name, null));
                var day = new System.DateTime(2025, 1, 1);
                rules.SaveContract(id, 1, "Ventas", "ventas@example.com", "555", email, "555", day, new System.DateTime(2030, 12, 31), day, day, day, day,
                    100, 2, 1, 1, null, false, 1, false, "Luis", null, "Pérez", null, true, true, false, false, false);
                Assert.Equal("2030-12-31", rules.GetCompanyContracts(id, true).Rows[0]["fecha_vencimiento"]);
                Assert.False(rules.ValidateDates(id, new System.DateTime(2030, 6, 1)));
                Assert.True(rules.ValidateDates(id, new System.DateTime(2031, 1, 1)));
                Assert.Equal(email, rules.GetCompanySaInfo(id, rules.EncryptionKeyCode)[0]);
            }
            finally   // the company, its administrator and its contract removed
            {
                foreach (var table in new[] { "Detalle_Contrato_Pagos", "Contratos_Usuarios", "Contratos_Modulo", "Contratos_Prueba" })
                    SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[" + table + "] WHERE id_contrato IN (SELECT id_contrato FROM [ElrerioUser].[Contratos] WHERE id_empresa = @p0)", id);
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Usuario_Roles] WHERE id_usuario IN (SELECT id_usuario FROM [ElrerioUser].[Usuario] WHERE id_empresa = @p0)", id);
                foreach (var table in new[] { "Contratos", "Usuario", "Persona", "Empresa" })
                    SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[" + table + "] WHERE id_empresa = @p0", id);
            }
        }

        // A level's status switched by one company leaves the level as another company has it.
        [Fact]
        public void Level_status_is_switched_for_the_company_only()
        {
            SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Empresa] (id_empresa, nombre, id_texto_inicio_instrucciones) VALUES (902, 'Otra empresa', '')");
            SqlServerFixture.Sql("INSERT INTO [PyxoomUser].[Empresa_Nivel_Org] (id_empresa, id_nivel_organizacional, bit_activo) VALUES (902, 1, @p0)", true);
            try
            {
                new ModelEnterpriseDesign().UpdateLevelStatus(1, 1);
                Assert.Equal(new object[] { false, true }, SqlServerFixture.Sql("SELECT bit_activo FROM [PyxoomUser].[Empresa_Nivel_Org] WHERE id_nivel_organizacional = 1 ORDER BY id_empresa").Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
            }
            finally   // company 1's level active again, as the seed has it
            {
                SqlServerFixture.Sql("UPDATE [PyxoomUser].[Empresa_Nivel_Org] SET bit_activo = @p0 WHERE id_empresa = 1 AND id_nivel_organizacional = 1", true);
                SqlServerFixture.Sql("DELETE FROM [PyxoomUser].[Empresa_Nivel_Org] WHERE id_empresa = 902");
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Empresa] WHERE id_empresa = 902");
            }
        }

        // A colour range count chosen by a company without its range count parameter still switches on its range set of that
        // count.
        [Fact]
        public void Color_range_count_is_switched_for_a_company_without_its_parameter()
        {
            SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Empresa] (id_empresa, nombre, id_texto_inicio_instrucciones) VALUES (902, 'Otra empresa', '')");
            SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Rango_Color] (id_rango_color, id_empresa, num_rangos, bit_tope, bit_activo, bit_psicometria, bit_default) VALUES (902, 902, 4, @p0, @p0, @p1, @p0)", false, true);
            try
            {
                new ModelEnterpriseDesign().UpdateStatusRangebyCompany(902, 4, true, false);
                Assert.Equal(true, SqlServerFixture.Sql("SELECT bit_activo FROM [ElrerioUser].[Rango_Color] WHERE id_rango_color = 902").Rows[0][0]);
            }
            finally
            {
                foreach (var table in new[] { "Historia_Rango_Color", "Rango_Color", "Empresa" })
                    SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[" + table + "] WHERE id_empresa = @p0", 902);
            }
        }

        // The business structure catalog shows each unit's date (the seed's unit 1, modified on 2024-01-01).
        [Fact]
        public void Business_structure_units_show_their_date()
        {
            DataRow row = new ModelEnterpriseDesign().GetBusinessStructureElementTreeView(1).Rows.Cast<DataRow>().Single(r => (int)r["id_estructura_negocio"] == 1);
            string date = new System.DateTime(2024, 1, 1).ToString("MMM dd,yyyy");
            Assert.Equal(new object[] { date, date }, new[] { row["fecha_creacion"], row["fecha_modificacion"] });
        }

        // A unit of the business structure with nothing under it is not deleted for another company, and is for its own.
        [Fact]
        public void Business_structure_unit_is_deleted_only_for_its_company()
        {
            SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Estructura_Negocio] (id_estructura_negocio, id_empresa, nombre_estructura, fecha_modificacion, bit_Default) VALUES (900, 1, 'Ventas', '2024-01-01', 0)");
            try
            {
                Assert.False(new ModelEnterpriseDesign().DeleteBussinessStructureElement(2, 900));
                Assert.True(new ModelEnterpriseDesign().DeleteBussinessStructureElement(1, 900));
            }
            finally
            {
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Estructura_Negocio] WHERE id_estructura_negocio = 900");
            }
        }

        // Cancelling a temporary job position that is no longer pending (cancelled already) leaves it and its history as they are.
        [Fact]
        public void Temporary_job_position_no_longer_pending_is_left_as_it_is()
        {
            SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Puesto_Temporal_Estatus] (estatus, nombre) VALUES ('CAN', 'Cancelado')");
            SqlServerFixture.Sql("INSERT INTO [PyxoomUser].[Puesto_Temporal] (id_puesto_temporal, id_empresa_crea, id_usuario_actualiza, codigo, nombre, descripcion, id_nivel_organizacional, " +
                "perfilPSI, perfilCOMP, perfilQuest, estatus, fecha) VALUES (900, 1, 1, 'TMP1', 'Temporal', 'Temporal', 2, '', '', '', 'CAN', '2024-01-01')");
            try
            {
                ModelJobPositions.JPsPendingEstatusUpd(1, 900, "CAN");
                Assert.Equal("CAN", SqlServerFixture.Sql("SELECT estatus FROM [PyxoomUser].[Puesto_Temporal] WHERE id_puesto_temporal = 900").Rows[0][0]);
                Assert.Empty(SqlServerFixture.Sql("SELECT id_historia_puesto_temporal FROM [ElrerioUser].[Historia_Puesto_Temporal] WHERE id_puesto_temporal = 900").Rows);
            }
            finally
            {
                SqlServerFixture.Sql("DELETE FROM [PyxoomUser].[Puesto_Temporal] WHERE id_puesto_temporal = 900");
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Puesto_Temporal_Estatus] WHERE estatus = 'CAN'");
            }
        }

        // A login and password given for the seed candidate's process become the candidate's account, and the process, with
        // an interactive test pending, is among those to mail.
        [Fact]
        public void Generates_the_login_of_a_process()
        {
            var model = new ModelEnterpriseDesign();
            using (SqlServerFixture.Keep("[ElrerioUser].[Usuario]", "id_persona", 5, true))   // the candidate's account as it was
            {
                DataRow row = model.GenerateLogin(1, new System.DateTime(2099, 1, 1), "candidato.cinco", "Clave2024").Rows[0];
                Assert.Equal(new object[] { "candidato.cinco", "Clave2024", 1 }, new[] { row["login"], row["password"], row["id_persona_proceso"] });
                Assert.Contains(1, model.GetPersonProcess(1));
            }
        }
    }
}
