using System;
using System.Data;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using SecurityManager.Security;
using Tests.SqlServer;
using Xunit;

namespace Tests.Presenters
{
    // Tests P9..P16 captured on their main-site capture pages as staff capture a paper exam: a new candidate (person 950, a
    // copy of the seed's candidate) in process 950 of vacancy 1 gets the test scheduled for capture, the page's presenter binds
    // the questionnaire and saves the answers the page gives (answer 1 of each question; LIFO ranks all four), and the test is
    // scored: one result per variable of the test, each the count of its answers given (as db/93 links answers to variables).
    [Collection("SqlServer")]
    public class CaptureP9P16Tests
    {
        public CaptureP9P16Tests(SqlServerFixture fixture) { }

        const int Process = 950;

        // A page whose value reads (GetValueAnswer...) answer through Answer, by method name and arguments.
        internal class CapturePage<T> : ViewProxy<T> where T : class
        {
            public Func<string, object[], object> Answer = (name, args) => null;

            public override IMessage Invoke(IMessage message)
            {
                var call = (IMethodCallMessage)message;
                if (call.MethodName.StartsWith("GetValueAnswer") || call.MethodName == "GetRespValueAnswer")
                    return new ReturnMessage(Answer(call.MethodName, call.Args), null, 0, call.LogicalCallContext, call);
                return base.Invoke(message);
            }
        }

        internal static CapturePage<T> Page<T>(long exam) where T : class
        {
            var page = new CapturePage<T>();
            page["CurrentIdentity"] = new DorbetraIdentity { UserID = 1, Id_Persona = 1, Codigo_Rol = "FA" };
            page["CurrentCompanyConfiguration"] = new CompanyConfigurationData { CompanyID = 1, CompanyIdCalculate = 1 };
            page["LanguageID"] = 1;
            page["PersonProcessID"] = Process;
            var examId = new[] { typeof(T) }.Concat(typeof(T).GetInterfaces()).Select(i => i.GetProperty("ExamID")).First(p => p != null);
            page["ExamID"] = Convert.ChangeType(exam, examId.PropertyType);   // int or long, as the page has it
            return page;
        }

        // The answer at a position of the question at a position of the test's questionnaire.
        internal static int AnswerId(int test, object question, int answer) =>
            (int)SqlServerFixture.Sql("SELECT r.id_respuestas_prueba FROM [ElrerioUser].[Respuestas_prueba] r JOIN [ElrerioUser].[Preguntas_prueba] q ON q.id_preguntas_prueba = r.id_preguntas_prueba " +
                "WHERE q.id_cuestionario = @p0 AND q.posicionamiento = @p1 AND r.posicionamiento = @p2", test, Convert.ToInt32(question), answer).Rows[0][0];

        // The new candidate's process with the test scheduled (for capture unless interactive); runs the capture and gives the
        // exam's results (value per variable in position order) and whether the exam is completed; then removes it all.
        internal static object[] Captured(int test, Action<long> capture, bool interactive = false)
        {
            string columns = string.Join(", ", SqlServerFixture.Sql("SELECT column_name FROM information_schema.columns WHERE table_schema = 'ElrerioUser' AND table_name = 'Persona' AND column_name <> 'id_persona'")
                .Rows.Cast<DataRow>().Select(r => "[" + r[0] + "]"));
            SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Persona] (id_persona, " + columns + ") SELECT @p0, " + columns + " FROM [ElrerioUser].[Persona] WHERE id_persona = 5", Process);
            SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Persona_Proceso] (id_persona_proceso, id_persona, id_puesto, id_vacante, id_reclutador, id_estatus_persona, id_estatus_proceso, fecha_registro, envio_datos, bit_contado, bit_recordado) VALUES (@p0, @p0, 1, 1, 1, 1, 1, '2024-01-02', 0, 0, 0)", Process);
            try
            {
                var tests = new DataTable();
                tests.Columns.Add("TestID", typeof(long)); tests.Columns.Add("interactive_mode", typeof(bool)); tests.Columns.Add("active_exam", typeof(bool));
                tests.Rows.Add((long)test, interactive, true);
                new ModelTracking().SaveMultiplePsychometricSchedule(new[] { Process }, tests);
                long exam = Convert.ToInt64(SqlServerFixture.Sql("SELECT id_examen_persona FROM [ElrerioUser].[Persona_Proceso_Examen] WHERE id_persona_proceso = @p0", Process).Rows[0][0]);
                capture(exam);
                var results = SqlServerFixture.Sql("SELECT r.valor FROM [ElrerioUser].[Resultado_Examen_Persona_Proceso] r JOIN [ElrerioUser].[Var_Psicometricas] v ON v.id_var_psicometrica = r.id_var_psicometrica " +
                    "WHERE r.id_examen_persona = @p0 ORDER BY v.posicionamiento", exam).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0]));
                bool completed = (bool)SqlServerFixture.Sql("SELECT completada FROM [ElrerioUser].[Examen_persona] WHERE id_examen_persona = @p0", exam).Rows[0][0];
                return new object[] { string.Join(",", results), completed };
            }
            finally
            {
                foreach (string table in new[] { "Respuestas_examen_persona", "Examen_Seccion_Contestada", "Resultado_Examen_Persona_Proceso" })
                    SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[" + table + "] WHERE id_examen_persona IN (SELECT id_examen_persona FROM [ElrerioUser].[Persona_Proceso_Examen] WHERE id_persona_proceso = @p0)", Process);
                foreach (string table in new[] { "[ElrerioUser].[Indicadores]", "[ElrerioUser].[Indicadores_Psicometria]", "[ElrerioUser].[Indicadores_Competencias]", "[PyxoomUser].[Resultado_Competencia_Persona_Proceso]", "[ElrerioUser].[Persona_Proceso_Examen]" })
                    SqlServerFixture.Sql("DELETE FROM " + table + " WHERE id_persona_proceso = @p0", Process);
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Examen_persona] WHERE id_examen_persona NOT IN (SELECT id_examen_persona FROM [ElrerioUser].[Persona_Proceso_Examen])");
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Persona_Proceso] WHERE id_persona_proceso = @p0", Process);
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Persona] WHERE id_persona = @p0", Process);
            }
        }

        // CP (P10), CP short (P14) and PPV (P13): one answer per question, the page giving its id and letter ("C" true).
        [Theory]
        [InlineData(10, "1,1")]
        [InlineData(14, "1,1")]
        [InlineData(13, "2,0")]
        public void One_answer_pages_capture_and_score(int test, string expected)
        {
            Assert.Equal(new object[] { expected, true }, Captured(test, exam =>
            {
                Func<string, object[], object> answer = (name, args) => new[] { AnswerId(test, args[0], 1).ToString(), "C" };
                if (test == 13)
                {
                    var page = Page<IPPVCaptureView>(exam); page.Answer = answer;
                    new PPVCapturePresenter(page.View, false).Initialize();
                    ((Delegate)page["CaptureSaveHandler"]).DynamicInvoke(false);
                }
                else
                {
                    var page = Page<ICPCaptureView>(exam); page.Answer = answer;
                    if (test == 10) new CPCapturePresenter(page.View).InitializeView(); else new CPShortCapturePresenter(page.View).InitializeView();
                    page.Raise("CPCaptureSaveHandler");
                }
            }));
        }

        // PPV's page, as its presenter binds a capture exam (the calls handed to the page): it counts the questionnaire's
        // questions, not their answer rows, and writes its controls enabled.
        [Fact]
        public void PPV_page_counts_the_questions_and_enables_the_capture()
        {
            var capture = new DORBETRA.Olympus.Application.ProcessTracking.PPVCapture();
            foreach (var name in new[] { "repAnswersQuestions", "hdnNumQuestions", "ltlAnswersJS", "LTSetDisable" })
            {
                var field = capture.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                field.SetValue(capture, Activator.CreateInstance(field.FieldType));
            }
            Captured(13, exam =>
            {
                var page = Page<IPPVCaptureView>(exam);
                page.On["QuestionsAnswers"] = a => capture.QuestionsAnswers(((object[])a)[0], (DataTable)((object[])a)[1]);
                page.On["SetEnabled"] = a => capture.SetEnabled();
                new PPVCapturePresenter(page.View, false).Initialize();
            });
            Assert.Equal(2, capture.NumberOfQuestions);
            Assert.Contains("_setDisable='0';", ((System.Web.UI.WebControls.Literal)capture.GetType().GetField("LTSetDisable", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(capture)).Text);
        }

        // A CP short (P14) exam to capture that was retaken stays read-only: its page disables the capture and never enables it.
        [Fact]
        public void CP_short_page_keeps_a_retaken_exam_read_only()
        {
            Captured(14, exam =>
            {
                SqlServerFixture.Sql("UPDATE [ElrerioUser].[Persona_Proceso_Examen] SET bit_retomado = 1 WHERE id_examen_persona = @p0", exam);
                var page = Page<ICPCaptureView>(exam);
                new CPShortCapturePresenter(page.View).InitializeView();
                Assert.True(page.Values.ContainsKey("SetDisable"));
                Assert.False(page.Values.ContainsKey("SetEnabled"));
            });
        }

        // An invalid PPV (P13) exam to capture stays read-only: its page disables everything and never enables it.
        [Fact]
        public void PPV_page_keeps_an_invalid_exam_read_only()
        {
            Captured(13, exam =>
            {
                SqlServerFixture.Sql("UPDATE [ElrerioUser].[Examen_persona] SET invalido = 1 WHERE id_examen_persona = @p0", exam);
                var page = Page<IPPVCaptureView>(exam);
                new PPVCapturePresenter(page.View, false).Initialize();
                Assert.True(page.Values.ContainsKey("DisableAll"));
                Assert.False(page.Values.ContainsKey("SetEnabled"));
            });
        }

        // LIFO's page binds an exam to capture for a user of another company (2), who has no personal information of the candidate.
        [Fact]
        public void Lifo_page_binds_without_the_personal_information()
        {
            Captured(12, exam =>
            {
                var page = Page<ILifoCaptureView>(exam);
                page["CurrentCompanyConfiguration"] = new CompanyConfigurationData { CompanyID = 2, CompanyIdCalculate = 1 };
                new LifoCapturePresenter(page.View).InitializeView();
                Assert.NotNull(page["SectionID"]);
            });
        }

        // LIFO (P12): the four answers of each question ranked 1..4 (value and answer id), saved and scored.
        [Fact]
        public void Lifo_capture_ranks_and_scores()
        {
            Assert.Equal(new object[] { "2,2,2,2", true }, Captured(12, exam =>
            {
                var page = Page<ILifoCaptureView>(exam);
                page.Answer = (name, args) => new[] { args[1].ToString(), AnswerId(12, args[0], (int)args[1]).ToString() };
                new LifoCapturePresenter(page.View).InitializeView();
                ((Delegate)page["SaveLifoCapture"]).DynamicInvoke(true);
            }));
        }

        // Raven (P9): the page binds each picture's answers (section, picture and answer positions, the picture's bytes); its
        // section task saves each question's answer (number and answer id) with the time, finishing scores.
        [Fact]
        public void Raven_capture_saves_the_section_and_scores()
        {
            Assert.Equal(new object[] { "2", true }, Captured(9, exam =>
            {
                var page = Page<IRavenCaptureView>(exam);
                new RavenCapturePresenter(page.View).InitializeView();
                var bound = ((DataTable)((object[])page["QuestionsAnswersRaven"])[0]).Rows.Cast<DataRow>();
                Assert.Equal(new[] { "1 1 1", "1 1 2", "1 1 3", "1 1 4", "1 1 5", "1 1 6", "1 2 1", "1 2 2", "1 2 3", "1 2 4", "1 2 5", "1 2 6" },
                    bound.Select(r => r["seccion_pos"] + " " + r["posicionamiento"] + " " + r["respuesta_pos"]));
                Assert.All(bound, r => Assert.NotEmpty((byte[])r["imagen"]));
                var task = Page<IRavenCaptureTasksView>(exam);
                task["SectionID"] = (int)((DataTable)((object[])page["QuestionsAnswersRaven"])[1]).Rows[0]["id_seccion_cuestionario"];
                task["SaveTime"] = "00:02:05";
                task.Answer = (name, args) => new[] { "1", AnswerId(9, args[0], 1).ToString() };
                new RavenCaptureTasksPresenter(task.View).SaveAnswers(true);
            }));
        }

        // Barsit (P11) and Wonderlic (P15): the section task saves the answers, the page's save scores (Barsit's page binds the
        // questions with their answers' positions).
        [Theory]
        [InlineData(11)]
        [InlineData(15)]
        public void Task_pages_save_the_section_and_the_page_scores(int test)
        {
            Assert.Equal(new object[] { "2", true }, Captured(test, exam =>
            {
                if (test == 11)
                {
                    var page = Page<IBarsitCaptureView>(exam);
                    new BarsitCapturePresenter(page.View).InitializeView();
                    Assert.Equal(new[] { "1 1", "1 2", "2 1", "2 2" }, ((DataTable)((object[])page["QuestionsAnswersBarsit"])[0]).Rows.Cast<DataRow>()
                        .Select(r => r["posicionamiento_pregunta"] + " " + r["posicionamiento_respuesta"]));   // what the page binds
                    var task = Page<IBarsitCaptureTasksView>(exam);
                    task["SectionID"] = (int)((DataTable)((object[])page["QuestionsAnswersBarsit"])[1]).Rows[0]["id_seccion_cuestionario"];
                    task.Answer = (name, args) => new[] { AnswerId(11, args[0], 1).ToString(), "1", "", null };
                    new BarsitCaptureTasksPresenter(task.View).SaveAnswers();
                    page.Raise("SaveBarsitCapture");
                }
                else
                {
                    var page = Page<IWonderlicCaptureView>(exam);
                    new WONCapturePresenter(page.View).InitializeView();
                    var task = Page<View.ProcessTracking.Interfaces.Candidates.IWonderlicCaptureTaskView>(exam);
                    task["SectionID"] = (int)((DataTable)((object[])page["QuestionsAnswersWonderlic"])[1]).Rows[0]["id_seccion_cuestionario"];
                    task.Answer = (name, args) => name == "GetRespValueAnswer" ? (object)1 : new[] { AnswerId(15, args[0], 1).ToString(), "A" };
                    new WONCaptureTaskPresenter(task.View).SaveAnswers();
                    page.Raise("SaveWonderlicCapture");
                }
            }));
        }
    }
}
