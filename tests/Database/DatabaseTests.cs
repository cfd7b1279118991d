using System.Data;
using System.Linq;
using System.Data.SqlClient;
using DORBETRA.Elrerio.Utility;
using Tests.SqlServer;
using Xunit;

namespace Tests.ElrerioDatabase
{
    // The database of db/ (schema, procedures, seed) through the SQL Server stand-in, called as the program calls it.
    [Collection("SqlServer")]
    public class DatabaseTests
    {
        static DataTable Proc(string name, params (string, object)[] args)
        {
            using (var cn = new SqlConnection(SqlServerFixture.Cs))
            {
                var cmd = new SqlCommand(name, cn) { CommandType = CommandType.StoredProcedure };
                foreach (var a in args) cmd.Parameters.AddWithValue("@" + a.Item1, a.Item2);
                var dt = new DataTable();
                new SqlDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }

        // Sign-in as SecurityBusinessComponent.BeginSession does it: login and password encrypted, the role decides the site.
        [Theory]
        [InlineData("admin", "Admin2024!", false, "FA")]
        [InlineData("candidato", "Candidato2024!", true, "PA")]
        [InlineData("admin", "wrong", false, null)]
        [InlineData("candidato", "Candidato2024!", false, null)]
        public void SignIn(string login, string password, bool interactive, string role)
        {
            var dt = Proc("ElrerioUser.Usuario_Get_SP", ("LOGIN", Encryption.Encrypt(login)), ("PASSWORD", Encryption.Encrypt(password)),
                ("IS_INTERACTIVE", interactive), ("AUTH", true));
            Assert.Equal(role, dt.Rows.Count == 0 ? null : (string)dt.Rows[0]["codigo_rol"]);
        }

        // A candidate's answers to the seed test P1 are scored per variable and give the process its psychometric yield.
        [Fact]
        public void ScoresTestAndYield()
        {
            using (var cn = new SqlConnection(SqlServerFixture.Cs))
            {
                cn.Open();
                new SqlCommand(@"DELETE FROM ElrerioUser.Respuestas_examen_persona WHERE id_examen_persona = 1;
                    INSERT INTO ElrerioUser.Respuestas_examen_persona (id_examen_persona, id_preguntas_prueba, id_respuestas_prueba, resp_mas, resp_menos)
                    VALUES (1, 1, 1, 1, 0), (1, 1, 4, 0, 1), (1, 2, 5, 1, 0), (1, 2, 6, 0, 1)", cn).ExecuteNonQuery();
            }
            var scores = Proc("ElrerioUser.Resultado_Examen_Persona_SaveP1_SP", ("EXAM_ID", 1L), ("PERSON_PROCESS_ID", 1));
            Assert.Equal(new[] { 2, -1, 0, -1 }, new[] { 0, 1, 2, 3 }.Select(i => (int)scores.Rows[i]["valor"]).ToArray());
            Proc("ElrerioUser.Resultado_Examen_Persona_CalculateIndicators_SP", ("EXAM_ID", 1L), ("PERSON_PROCESS_ID", 1));
            object none = System.DBNull.Value;
            var people = Proc("ElrerioUser.Procesos_GetFilterPeople_SP", ("QUICKSEARCH", none), ("VACANT_ID", 0), ("NAMES", none), ("FIRSTLASTNAME", none), ("SECONDLASTNAME", none),
                ("LEVEL_ID", none), ("JOB_POSITION_ID", none), ("CRITICALRESOURCE", false), ("PERSON_STATUS_ID", none), ("UNIVERSITY_ID", none), ("CAREER_ID", none), ("IDENTIFICADOR", none),
                ("BEGIN_DATE", none), ("END_DATE", none), ("BEGIN_YIELD_RANGE", 0m), ("END_YIELD_RANGE", 0m), ("LOGGED_PERSON_ID", 1), ("COMPANY_ID", 1), ("CURRENT_PAGE", 1), ("MAX_ROWS", 10),
                ("ESTATUS_PROCESO", 0), ("VACANCY", none), ("LANGUAGEID", 1), ("pEncryptionKeyCode", none));
            Assert.Equal(1, people.Rows.Count);
            Assert.True((bool)people.Rows[0]["CLE_prueba"]);
            Assert.Equal(75m, (decimal)people.Rows[0]["rendimiento_psi"]);
        }
    }
}
