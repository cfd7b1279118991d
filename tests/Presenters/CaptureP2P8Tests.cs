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
    // The capture pages of tests P2..P8 as seed user 1 (person 1) of company 1 drives them for a new candidate (a copy of person 5,
    // in vacancy 1) whose test the psychometric programming scheduled for capture: the answers the page's fields hold are saved
    // and scored into the exam's results, one per variable of the test (db/92_questionnaires_p2_p8.sql).
    [Collection("SqlServer")]
    public class CaptureP2P8Tests
    {
        public CaptureP2P8Tests(SqlServerFixture fixture) { }

        internal const int Person = 19001, Process = 19001;

        // The page's answer fields: what its GetValueAnswer... methods give for their arguments.
        class CapturePage<T> : ViewProxy<T> where T : class
        {
            public Func<object[], string[]> Fields;

            public override IMessage Invoke(IMessage message)
            {
                var call = (IMethodCallMessage)message;
                if (!call.MethodName.StartsWith("GetValueAnswer")) return base.Invoke(message);
                return new ReturnMessage(Fields(call.Args), null, 0, call.LogicalCallContext, call);
            }
        }

        static CapturePage<T> Page<T>(long exam, Func<object[], string[]> fields) where T : class
        {
            var page = new CapturePage<T> { Fields = fields };
            page["CurrentIdentity"] = new DorbetraIdentity { UserID = 1, Id_Persona = 1, Codigo_Rol = "FA" };
            page["CurrentCompanyConfiguration"] = new CompanyConfigurationData { CompanyID = 1, CompanyIdCalculate = 1 };
            page["LanguageID"] = 1; page["ExamID"] = exam; page["PersonProcessID"] = Process;
            return page;
        }

        // The seed's answer at a position of a question at a position of test n.
        static string Answer(int test, object question, int answer) => (101000 + test * 10000 + int.Parse(question.ToString()) * 10 + answer).ToString();

        // The new candidate's process with the test scheduled for capture (or interactive, answered by the candidate); its exam.
        // Disposed, all of it goes.
        internal static IDisposable Candidate(int test, out long exam, bool interactive = false)
        {
            SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Persona] (id_persona, id_ciudad_actual, id_ciudad_nacimiento, id_ciudad_institucion, id_estado_civil, id_escolaridad, " +
                "primer_nombre, apellido_paterno, apellido_materno, sexo, fecha_registro, bit_candidato, id_empresa, bit_RH, bit_generico, bit_autoriza, bit_all, eliminado, recurso_clave, " +
                "fecha_nacimiento, bit_reporte_normalizacion) SELECT @p0, id_ciudad_actual, id_ciudad_nacimiento, id_ciudad_institucion, id_estado_civil, id_escolaridad, primer_nombre, " +
                "apellido_paterno, apellido_materno, sexo, fecha_registro, bit_candidato, id_empresa, bit_RH, bit_generico, bit_autoriza, bit_all, eliminado, recurso_clave, " +
                "fecha_nacimiento, bit_reporte_normalizacion " +
                "FROM [ElrerioUser].[Persona] WHERE id_persona = 5", Person);
            SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Persona_Proceso] (id_persona_proceso, id_persona, id_puesto, id_vacante, id_reclutador, id_estatus_persona, id_estatus_proceso, " +
                "fecha_registro, envio_datos, bit_contado, bit_recordado) VALUES (@p0, @p1, 1, 1, 1, 1, 1, '2024-01-02', 0, 0, 0)", Process, Person);
            var additional = new DataTable();
            foreach (var c in new[] { "RegisterID:Int32", "DeleteExam:Boolean", "InteractiveMode:Boolean", "RegisteredExam:Boolean", "RetakedExam:Boolean", "ExamID:Int64" })
                additional.Columns.Add(c.Split(':')[0], Type.GetType("System." + c.Split(':')[1]));
            additional.Rows.Add(test, DBNull.Value, interactive, false, false, 0L);
            var model = new ModelTracking();
            model.SavePsychometricSchedule(Process, additional.Clone(), additional, null, 1);
            exam = (long)model.GetLoadTest(Process, 1).Rows.Cast<DataRow>().Single()["id_examen_persona"];
            return new Done(() =>
            {
                foreach (var table in new[] { "[ElrerioUser].[Respuestas_examen_persona]", "[ElrerioUser].[Examen_Seccion_Contestada]", "[ElrerioUser].[Resultado_Examen_Persona_Proceso]" })
                    SqlServerFixture.Sql("DELETE FROM " + table + " WHERE id_examen_persona IN (SELECT id_examen_persona FROM [ElrerioUser].[Persona_Proceso_Examen] WHERE id_persona_proceso = @p0)", Process);
                foreach (var table in new[] { "[ElrerioUser].[Indicadores]", "[ElrerioUser].[Indicadores_Psicometria]", "[ElrerioUser].[Persona_Proceso_Examen]" })
                    SqlServerFixture.Sql("DELETE FROM " + table + " WHERE id_persona_proceso = @p0", Process);
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Examen_persona] WHERE id_examen_persona NOT IN (SELECT id_examen_persona FROM [ElrerioUser].[Persona_Proceso_Examen])");
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Persona_Proceso] WHERE id_persona_proceso = @p0", Process);
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Persona] WHERE id_persona = @p0", Person);
            });
        }

        class Done : IDisposable
        {
            readonly Action undo;
            public Done(Action undo) { this.undo = undo; }
            public void Dispose() => undo();
        }

        // The exam's scores by variable.
        internal static int[] Scores(long exam) => SqlServerFixture.Sql("SELECT valor FROM [ElrerioUser].[Resultado_Examen_Persona_Proceso] WHERE id_examen_persona = @p0 ORDER BY id_var_psicometrica", exam)
            .Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).ToArray();

        static void Raise<T>(ViewProxy<T> page, string name, params object[] args) where T : class => ((Delegate)page[name]).DynamicInvoke(args);

        // The answers script literal of a capture page made outside ASP.NET (the markup would make it).
        static System.Web.UI.WebControls.Literal AnswersScript(object capture)
        {
            var script = new System.Web.UI.WebControls.Literal();
            capture.GetType().GetField("ltlAnswersJS", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(capture, script);
            return script;
        }

        // Gordon (P2): both sections' groups bound; "most" the first and "least" the second word of each of the four groups, saved
        // with the scoring: variable 1 +4, variable 2 -4, and the test's yield as the integral report reads it.
        [Fact]
        public void Gordon_capture_is_saved_and_scored()
        {
            using (Candidate(2, out long exam))
            {
                var page = Page<IGordonCaptureView>(exam, a => new[] { Answer(2, a[0], (bool)a[1] ? 1 : 2) });
                new GordonCapturePresenter(page.View).InitializeView();
                Assert.Equal(new object[] { 2, 120002, 2 }, new[] { page["SectionID"], page["SectionID2"], page["NumberOfQuestions"] });
                Raise(page, "SaveGordonCapture", true);
                Assert.Equal(new[] { 4, -4, 0, 0 }, Scores(exam));
                Assert.Equal("37.50", new ModelReports().GetIndicadoresGraficaIntegral(Process, (int)exam, "P2", "es-MX", 0).Rows[0]["rendimiento"]);
            }
        }

        // Abstracta (P3): the page (protocol 1) lists both sections; each section's task saves its first answers, the page scores them.
        [Fact]
        public void Abstracta_capture_is_saved_and_scored()
        {
            using (Candidate(3, out long exam))
            {
                var page = Page<IAbstractaCaptureView>(exam, null);
                page["ProtocolID"] = 1;
                new AbstractaCapturePresenter(page.View).InitializeView();
                foreach (DataRow section in ((DataTable)((object[])page["QuestionsAnswersAbstracta"])[1]).Rows)
                {
                    var task = Page<IAbstractaCaptureTasksView>(exam, a => new[] { Answer(3, a[0], 1), "A" });
                    task["SectionID"] = section["id_seccion_cuestionario"]; task["SectionPosition"] = section["posicionamiento"];
                    new AbstractaCaptureTasksPresenter(task.View).SaveAnswers();
                }
                Raise(page, "SaveAbstractaCapture");
                Assert.Equal(new[] { 2, 2 }, Scores(exam));
            }
        }

        // Valores (P4): its section 58; 3 points "most" to the first and 2 "least" to the second answer of both questions.
        [Fact]
        public void Valores_capture_is_saved_and_scored()
        {
            using (Candidate(4, out long exam))
            {
                var page = Page<IValoresCaptureView>(exam, a => (bool)a[1] ? new[] { "3", Answer(4, a[0], 1) } : new[] { "2", Answer(4, a[0], 2) });
                new ValoresCapturePresenter(page.View).InitializeView();
                Assert.Equal(58, page["SectionID"]);
                Raise(page, "SaveValoresCapture", true);
                Assert.Equal(new[] { 2, -2 }, Scores(exam));
            }
        }

        // Valores' page binds an exam to capture for a user of another company (2), who has no personal information of the candidate.
        [Fact]
        public void Valores_page_binds_without_the_personal_information()
        {
            using (Candidate(4, out long exam))
            {
                var page = Page<IValoresCaptureView>(exam, null);
                page["CurrentCompanyConfiguration"] = new CompanyConfigurationData { CompanyID = 2, CompanyIdCalculate = 1 };
                new ValoresCapturePresenter(page.View).InitializeView();
                Assert.Equal(58, page["SectionID"]);
            }
        }

        // Beta (P5): each section's task saves its questions' answers, the page scores them.
        [Fact]
        public void Beta_capture_is_saved_and_scored()
        {
            using (Candidate(5, out long exam))
            {
                var page = Page<IBetaCaptureView>(exam, null);
                new BetaCapturePresenter(page.View).InitializeView();
                foreach (DataRow section in ((DataTable)((object[])page["QuestionsAnswersBeta"])[1]).Rows)
                {
                    var task = Page<IBetaCaptureTasksView>(exam, a => new[] { "A", "1" });
                    task["SectionID"] = section["id_seccion_cuestionario"]; task["SectionPosition"] = section["posicionamiento"];
                    new BetaCaptureTasksPresenter(task.View).SaveAnswers();
                }
                Raise(page, "SaveBetaCapture");
                Assert.Equal(new[] { 2, 2 }, Scores(exam));
            }
        }

        // Beta's page starts each section's task arrays in its answers script: a section whose first task has the position of the
        // last task of the section before gets that task's array too.
        [Fact]
        public void Beta_page_script_starts_a_section_task_at_the_last_position_of_the_one_before()
        {
            using (Candidate(5, out long exam))
                try
                {
                    SqlServerFixture.Sql("UPDATE [ElrerioUser].[Preguntas_prueba] SET posicionamiento = 2 WHERE id_preguntas_prueba = 150103");
                    var page = Page<IBetaCaptureView>(exam, null);
                    new BetaCapturePresenter(page.View).InitializeView();
                    var bound = (object[])page["QuestionsAnswersBeta"];
                    var capture = new DORBETRA.Olympus.Application.ProcessTracking.BetaCapture();
                    var script = AnswersScript(capture);
                    capture.QuestionsAnswersBeta(bound[0], ((DataTable)bound[1]).Clone());
                    Assert.Contains("_qa[2][2] = new Array(1);", script.Text);
                }
                finally
                {
                    SqlServerFixture.Sql("UPDATE [ElrerioUser].[Preguntas_prueba] SET posicionamiento = 3 WHERE id_preguntas_prueba = 150103");
                }
        }

        // Terman (P6), a test with no auto-save time (the page saves every 10 minutes): each section's task saves the first
        // answers, the page scores them.
        [Fact]
        public void Terman_capture_is_saved_and_scored()
        {
            using (Candidate(6, out long exam))
            using (SqlServerFixture.Keep("[ElrerioUser].[Prueba]", "id_prueba", 6, true))
            {
                SqlServerFixture.Sql("UPDATE [ElrerioUser].[Prueba] SET tiempo_autoguardado = NULL WHERE id_prueba = 6");
                var page = Page<ITermanCaptureView>(exam, null);
                new TermanCapturePresenter(page.View).InitializeView();
                Assert.Equal(10, page["AutoSaveMiutes"]);
                foreach (DataRow section in ((DataTable)((object[])page["QuestionsAnswersTerman"])[1]).Rows)
                {
                    var task = Page<ITermanCaptureTasksView>(exam, a => new[] { Answer(6, a[0], 1), "A" });
                    task["SectionID"] = section["id_seccion_cuestionario"]; task["SectionPosition"] = section["posicionamiento"];
                    new TermanCaptureTasksPresenter(task.View).SaveAnswers();
                }
                Raise(page, "SaveTermanCapture");
                Assert.Equal(new[] { 2, 2 }, Scores(exam));
            }
        }

        // Terman's page writes each question's text into its answers script as a quoted literal: a text with an apostrophe and a
        // backslash stays inside it.
        [Fact]
        public void Terman_page_script_quotes_a_question_with_an_apostrophe()
        {
            using (Candidate(6, out long exam))
                try
                {
                    SqlServerFixture.Sql("UPDATE [ElrerioUser].[Texto_idioma] SET texto = @p0 WHERE id_texto_idioma = 360101", "Pregunta d'O\\1");
                    var page = Page<ITermanCaptureView>(exam, null);
                    new TermanCapturePresenter(page.View).InitializeView();
                    var bound = (object[])page["QuestionsAnswersTerman"];
                    var capture = new DORBETRA.Olympus.Application.ProcessTracking.TermanCapture();
                    var script = AnswersScript(capture);
                    capture.QuestionsAnswersTerman(bound[0], ((DataTable)bound[1]).Clone());
                    Assert.Contains("_qa[1][1][0][1] = 'Pregunta d\\'O\\\\1';", script.Text);
                }
                finally
                {
                    SqlServerFixture.Sql("UPDATE [ElrerioUser].[Texto_idioma] SET texto = 'Pregunta 1' WHERE id_texto_idioma = 360101");
                }
        }

        // MMPI (P7): its page's test 7 and section 60 (the page's exam id is an int); true to questions 1..3, false to 4 (variable 1 counts the odd questions'
        // true answers, variable 2 the even ones').
        [Fact]
        public void MMPI_capture_is_saved_and_scored()
        {
            using (Candidate(7, out long exam))
            {
                var page = Page<IMMPICaptureView>(exam, a => (string)a[0] == "4" ? new[] { Answer(7, a[0], 2), "F" } : new[] { Answer(7, a[0], 1), "V" });
                page["ExamID"] = (int)exam; page["TestID"] = 7; page["SectionID"] = 60; page["SaveTime"] = "00:01:05";
                new MMPICapturePresenter(page.View).InitializeView();
                Raise(page, "MMPICaptureSaveHandler");
                Assert.Equal(new[] { 2, 1 }, Scores(exam));
            }
        }

        // The MMPI section control's first load: the candidate's name and the questions of the exam's
        // questionnaire, one row per offered answer (4 questions, true or false).
        [Fact]
        public void MMPI_section_shows_the_exam_questions_on_first_load()
        {
            using (Candidate(7, out long exam))
            {
                var page = new ViewProxy<IMMPICaptureTaskView>();
                page["CandidateID"] = Process; page["CompanyID"] = 1; page["LanguageID"] = 1; page["ExamID"] = exam;
                new MMPICaptureTaskPresenter(page.View).InitializeView();
                Assert.NotEmpty(((string)page["CandidateName"]).Trim());
                Assert.Equal(8, ((DataTable)page["QuestionsAnswersMMPI"]).Rows.Count);
            }
        }

        // The MMPI exam page (the candidate's) counts the questions its exam's questionnaire still has to answer: 4 at first.
        [Fact]
        public void MMPI_exam_page_counts_the_questions_to_answer()
        {
            using (Candidate(7, out long exam, true))
                Assert.Equal(4, new ModelPsychometric().GetIPMEmptyQuestions(exam));
        }

        // An interactive Allport exam not yet answered but retaken stays locked: its page offers no unlock.
        [Fact]
        public void Allport_page_offers_no_unlock_of_a_retaken_exam()
        {
            using (Candidate(8, out long exam, true))
            {
                SqlServerFixture.Sql("UPDATE [ElrerioUser].[Persona_Proceso_Examen] SET bit_retomado = 1 WHERE id_examen_persona = @p0", exam);
                var page = Page<IAllportCaptureView>(exam, null);
                page["TestID"] = 8; page["QuestionarieID"] = 17; page["SectionID"] = 62; page["Section2ID"] = 63;
                new AllportCapturePresenter(page.View).InitializeView();
                Assert.Equal(false, page["ShowUnlockButton"]);
            }
        }

        // Allport (P8): its page's sections 62/63 and questionnaire 17 (the exam's own questionnaire is read); two answers of the
        // first section's questions and four of the second's, each variable n counting answer n.
        [Fact]
        public void Allport_capture_is_saved_and_scored()
        {
            using (Candidate(8, out long exam))
            {
                var fields = new[] { "more", "less", "fiel", "fied" };
                var page = Page<IAllportCaptureView>(exam, a => a[1] is bool ? new[] { "1", Answer(8, a[0], (bool)a[1] ? 1 : 2) } : new[] { "1", Answer(8, a[0], Array.IndexOf(fields, a[1]) + 1) });
                page["TestID"] = 8; page["QuestionarieID"] = 17; page["SectionID"] = 62; page["Section2ID"] = 63;
                new AllportCapturePresenter(page.View).InitializeView();
                Raise(page, "ALLPORTCaptureSaveHandler");
                Assert.Equal(new[] { 4, 4, 2, 2 }, Scores(exam));
            }
        }
    }
}
