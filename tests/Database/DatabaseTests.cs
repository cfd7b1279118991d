using System.Data;
using System.Data.SqlClient;
using System.Linq;
using DORBETRA.Elrerio.Model;
using DORBETRA.Elrerio.Utility;
using DORBETRA.Olympus.Model.BusinessLogic;
using Tests.SqlServer;
using Xunit;

namespace Tests.ElrerioDatabase
{
    // The database of db/ (schema, procedures, seed) through the SQL Server stand-in, called by the program's own model and
    // business components (settings from the main site's Web.config, set by the SqlServer fixture).
    [Collection("SqlServer")]
    public class DatabaseTests
    {
        public DatabaseTests(SqlServerFixture fixture) { }

        // Sign-in as SecurityBusinessComponent.BeginSession sends it (which needs the licence key's encryption key, so it is
        // called here through SqlClient): login and password encrypted, the role decides the site.
        [Theory]
        [InlineData("admin", "Admin2024!", false, "FA")]
        [InlineData("candidato", "Candidato2024!", true, "PA")]
        [InlineData("admin", "wrong", false, null)]
        [InlineData("candidato", "Candidato2024!", false, null)]
        public void SignIn(string login, string password, bool interactive, string role)
        {
            var dt = new DataTable();
            using (var cn = new SqlConnection(SqlServerFixture.Cs))
            {
                var cmd = new SqlCommand("ElrerioUser.Usuario_Get_SP", cn) { CommandType = CommandType.StoredProcedure };
                cmd.Parameters.AddWithValue("@LOGIN ", Encryption.Encrypt(login));
                cmd.Parameters.AddWithValue("@PASSWORD", Encryption.Encrypt(password));
                cmd.Parameters.AddWithValue("@IS_INTERACTIVE", interactive);
                cmd.Parameters.AddWithValue("@AUTH", true);
                new SqlDataAdapter(cmd).Fill(dt);
            }
            Assert.Equal(role, dt.Rows.Count == 0 ? null : (string)dt.Rows[0]["codigo_rol"]);
        }

        // A seeded catalog through the model (LINQ to SQL).
        [Fact]
        public void Lists_the_countries()
        {
            Assert.Equal(new[] { "México", "Estados Unidos" }, new ModelBase().GetCountries().OrderBy(c => c.Key).Select(c => c.Value).ToArray());
        }

        // A new career gets its identity, is linked to the company and listed; deleted, it is gone.
        [Fact]
        public void Saves_lists_and_deletes_a_career()
        {
            var model = new ModelEnterpriseDesign();
            var career = new Carreras { descripcion = "Actuaría " + System.Guid.NewGuid().ToString("N"), bit_generico = 0, bit_publico = 0 };
            model.UpdateCareer(career, 1, false);
            Assert.Equal(career.descripcion, model.GetCurrentCareers(1)[career.id_carrera.ToString()]);
            model.DeleteCareer(career.id_carrera);
            Assert.False(model.GetCurrentCareers(1).ContainsKey(career.id_carrera.ToString()));
        }

        // A candidate's answers to the seed test P1 are scored per variable and give the process its psychometric yield.
        [Fact]
        public void Scores_test_and_yield()
        {
            using (SqlServerFixture.KeepExam())   // the exam and its scores as the seed has them afterwards
            {
                using (var context = new ElrerioDataContext())
                {
                    context.Respuestas_examen_persona.DeleteAllOnSubmit(context.Respuestas_examen_persona.Where(r => r.id_examen_persona == 1));
                    context.Respuestas_examen_persona.InsertAllOnSubmit(new[] { (1, 1, 1, 0), (1, 4, 0, 1), (2, 5, 1, 0), (2, 6, 0, 1) }.Select(a =>
                        new Respuestas_examen_persona { id_examen_persona = 1, id_preguntas_prueba = a.Item1, id_respuestas_prueba = a.Item2, resp_mas = a.Item3, resp_menos = a.Item4 }));
                    context.SubmitChanges();
                }
                var rules = new InteractiveBusinessComponent();
                var scores = rules.CalculateP1Results(1, 1);
                Assert.Equal(new[] { 2, -1, 0, -1 }, new[] { 0, 1, 2, 3 }.Select(i => (int)scores.Rows[i]["valor"]).ToArray());
                rules.CalculateExamResults(1, 1);
                using (var context = new ElrerioDataContext())
                    Assert.Equal(75, context.Indicadores_Psicometria.Single(i => i.id_persona_proceso == 1).rendimiento);
            }
        }

        // A corporate contract's user counts per role are saved encrypted and listed decrypted with the contract's state.
        [Fact]
        public void Corporate_contract_users_are_saved_and_listed()
        {
            var model = new ModelCorporative();
            model.UpdateCorpContract(1, "12", "7", "10", "10", "10", "10");
            var company = model.getCompaniesFromCorporative(1, null, null, null, null).Rows[0];
            model.UpdateCorpContract(1, "10", "10", "10", "10", "10", "10");
            Assert.Equal("FA:7,12|SP:10,10|CN:10,10", company["usuarios"]);
            Assert.Equal("OK", company["estatus"]);
        }

        // A company listed after an inactive one of the corporate gets its own state's colour, not the one before it.
        [Fact]
        public void Corporate_company_after_an_inactive_one_keeps_its_colour()
        {
            object corporate = SqlServerFixture.Sql("SELECT id_corporativo FROM [ElrerioUser].[Corporativo] WHERE id_empresa = 1").Rows[0][0];
            SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Empresa] (id_empresa, nombre, id_texto_inicio_instrucciones) VALUES (903, 'A Empresa sin usuarios', '')");
            SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Contratos] (id_contrato, id_tipo_licencia, id_empresa, nombre_vendedor, email_vendedor, telefono_vendedor, email_contacto, telefono_contacto, fecha_inicio, fecha_vencimiento) " +
                "VALUES (903, 1, 903, 'Ventas', 'ventas@example.com', '5555555555', 'contacto@example.com', '5555555555', 'Ad0yjnlgrGWcRjeeczV+vQ==', 'mgjVSbVXNqNXxDaJ00aGYg==')");
            SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Corporativo_Empresa] (id_corporativo, id_empresa, fecha_registro) VALUES (@p0, 903, '2024-01-01')", corporate);
            try
            {
                var rows = new ModelCorporative().getCompaniesFromCorporative(1, null, null, null, null).Rows.Cast<DataRow>();
                Assert.Equal(new[] { "Inactivo|#e22121", "OK|" }, rows.Select(r => r["estatus"] + "|" + r["color"]).ToArray());
            }
            finally
            {
                foreach (var table in new[] { "Corporativo_Empresa", "Contratos", "Empresa" })
                    SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[" + table + "] WHERE id_empresa = 903");
            }
        }

        // The statistical report's filters (ReportsBusinessComponent): each filter chosen, named, with its category.
        [Fact]
        public void Statistical_report_names_the_filters()
        {
            var dt = new ReportsBusinessComponent().GetEstaditicoFiltros(1, null, null, null, 1, "2024-01-01", null, 10, 90, 1, null, null, null, null, null, 1);
            Assert.Equal(new[] { "Vacante de analista|1", "Operativo|1", "2024-01-01|2", "10 - 90|2" },
                dt.Rows.Cast<DataRow>().Select(r => r["valor"] + "|" + r["categoria"]).ToArray());
        }

        // The statistical report's averages per competency over the company's processes with competency results.
        [Fact]
        public void Statistical_report_averages_the_competency_results()
        {
            var rules = new ReportsBusinessComponent();
            var dt = rules.GetEstaditicoPromedios(null, null, null, null, null, null, null, null, null, 1, null, rules.EncryptionKeyCode, null, null, null, null, null, 1);
            Assert.Equal(new[] { "LID|2.2", "TEQ|1.5" }, dt.Rows.Cast<DataRow>().Select(r => r["code"] + "|" + ((decimal)r["promedio"]).ToString("0.#", System.Globalization.CultureInfo.InvariantCulture)).ToArray());
        }

        // An interpretation range of the CP test is written, changed and deleted through the data context, which the CP
        // interpretations report still reads.
        [Fact]
        public void Interpretation_range_is_written_changed_and_deleted()
        {
            using (var context = new ElrerioDataContext())
            {
                var range = new Interpretaciones_CP { clasificacion = 'A', rango_inferior = 1, rango_superior = 2, id_texto = 1, id_baremo = 1 };
                context.Interpretaciones_CP.InsertOnSubmit(range);
                context.SubmitChanges();
                range.rango_superior = 3;
                context.SubmitChanges();
                Assert.Equal(3m, SqlServerFixture.Sql("SELECT rango_superior FROM [ElrerioUser].[Interpretaciones_CP] WHERE id_interpretacion = @p0", range.id_interpretacion).Rows[0][0]);
                context.Interpretaciones_CP.DeleteOnSubmit(range);
                context.SubmitChanges();
                Assert.Empty(SqlServerFixture.Sql("SELECT * FROM [ElrerioUser].[Interpretaciones_CP] WHERE id_interpretacion = @p0", range.id_interpretacion).Rows);
            }
            Assert.NotNull(new ModelReports().GetInterpretacionesCP(1, 1, "es-MX"));
        }

        // A comment saved through the procedure that also lists them.
        [Fact]
        public void Comment_is_saved()
        {
            string text = "Comentario " + System.Guid.NewGuid().ToString("N");
            new GeneralBusinessComponent().SaveComments(1, 2, true, text);
            try
            {
                using (var context = new ElrerioDataContext())
                    Assert.Equal(1, context.Comentarios.Single(c => c.Comentario == text).id_usuario);
            }
            finally { SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Comentarios] WHERE [Comentario] = @p0", text); }
        }

        // Credentials generated for a person: the login is the first name and the id, the password is not made of the name and the id.
        [Fact]
        public void Generated_password_is_not_the_name_and_id()
        {
            var rules = new GeneralBusinessComponent();
            var account = rules.Generate_Login_and_Password(5, "Elena", "Torres", "12345678");
            Assert.Equal("Elena5", rules.Decrypt(account[0]));
            Assert.NotEqual("ETorres5", rules.Decrypt(account[1]));
        }

        // The candidate's exams as one list, and the professional interview's sections (read in their order).
        [Fact]
        public void Exam_list_and_professional_interview_are_read()
        {
            Assert.Equal("Cleaver", new ReportsBusinessComponent().GetExamList(1));
            Assert.Single(new ModelReports().GetEntrevistaProfesionalResto(1, 5).Rows.Cast<DataRow>());
        }

        // The interview programming lists the competences of the process's job position (with their Cleaver calculation type).
        [Fact]
        public void Interview_lists_the_job_position_competences()
        {
            Assert.Equal(new[] { 1, 2 }, new ModelInterview().GetCompetencesByPersonProcess(1, 1).Rows.Cast<DataRow>().Select(r => (int)r["id_var_competencia"]).OrderBy(i => i).ToArray());
        }

        // A competence measured with WarTest is the person's range of its rule, when it is the competence range, times the
        // rule's weight (range 3, weight 0.25: 0.75).
        [Fact]
        public void WarTest_competence_is_the_persons_range_weighed()
        {
            SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Rangos_Prueba] (id_rango_prueba, id_prueba) VALUES (901, 1)");
            SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Rango_Cleaver_Equivalente_Comp] (id_configuracion_comp, id_var_competencia, id_var_psicometrica_sobre, id_var_psicometrica_entre, id_rango_prueba, rango_comp, id_empresa) VALUES (1, 1, 1, 2, 901, 3, 1)");
            SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[ConfiguracionCompetencias] (id_var_competencia, id_var_psicometrica1, id_var_psicometrica, id_prueba, id_rango_prueba, valorPresion1, valorPresion2, rango_persona, minimoZona1, maximoZona1, minimoZona2, maximoZona2, peso) VALUES (1, 1, 1, 1, 901, 0, 0, 3, 0, 0, 0, 0, 0.25)");
            try
            {
                var model = new ModelCompetences();
                model.CalculateCompetencesResult();
                Assert.Equal(0.75m, model.CompetenceWorTestOrMTOI.Single().valor);
            }
            finally
            {
                foreach (var table in new[] { "ConfiguracionCompetencias", "Rango_Cleaver_Equivalente_Comp", "Rangos_Prueba" })
                    SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[" + table + "] WHERE id_rango_prueba = 901");
            }
        }

        // Nationalities are text ids, named in the user's language.
        [Theory]
        [InlineData(1, "Mexicana")]
        [InlineData(2, "Mexican")]
        public void Nationalities_are_named_in_the_language(int language, string name)
        {
            Assert.Equal(name, new ModelBase().GetNationalities(language)["1"]);
        }
    }
}
