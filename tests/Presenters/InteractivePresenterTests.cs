using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Web;
using System.Web.SessionState;
using DORBETRA.Olympus.Presenters.Interactive;
using DORBETRA.Olympus.Views.Interactive.Interfaces;
using SecurityManager.Security;
using Tests.SqlServer;
using Xunit;

namespace Tests.Presenters
{
    // The candidate's on-line test pages as they drive their presenters: seed candidate 5 (Ana) answering exam 1 (Cleaver,
    // questionnaire 1, section 1) of process 1, in a request with a session (the pages' texts come from MultiLangUtils).
    [Collection("SqlServer")]
    public class InteractivePresenterTests
    {
        public InteractivePresenterTests(SqlServerFixture fixture) { }

        // The Cleaver page's answer fields: group 1 most word 1, least word 2; group 2 most word 5, least word 6.
        internal class CleaverPage : ViewProxy<IExamFixAnswerView>
        {
            public override IMessage Invoke(IMessage message)
            {
                var call = (IMethodCallMessage)message;
                if (call.MethodName != "GetValue") return base.Invoke(message);
                string answer = ((string)call.Args[0] == "1" ? 0 : 4) + ((bool)call.Args[1] ? 1 : 2) + "";
                return new ReturnMessage(answer, null, 0, call.LogicalCallContext, call);
            }
        }

        internal static void Exam<T>(ViewProxy<T> page) where T : class
        {
            page["CurrentIdentity"] = new DorbetraIdentity { UserID = 5, Id_Persona = 5, UserName = "Ana" };
            page["CurrentCompanyConfiguration"] = new CompanyConfigurationData { CompanyID = 1, CompanyIdCalculate = 1 };
            page["ExamID"] = 1L;
            foreach (var id in new[] { "PersonProcessID", "TestID", "QuestionaryID", "QuestionarieSectionID", "LanguageID", "TestNumber", "NumberOfTest" })
                page[id] = 1;
        }

        // A request with a session, the settings the test run holds kept for the site's path.
        internal static IDisposable Request()
        {
            var settings = new System.Collections.Specialized.NameValueCollection(ConfigurationManager.AppSettings);
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            var context = new HttpContext(new HttpRequest("", "http://127.0.0.1/", ""), new HttpResponse(TextWriter.Null));
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = context;
            foreach (string key in settings) ConfigurationManager.AppSettings[key] = settings[key];
            return new Done(() => HttpContext.Current = null);
        }

        class Done : IDisposable
        {
            readonly Action undo;
            public Done(Action undo) { this.undo = undo; }
            public void Dispose() => undo();
        }

        // The Cleaver page lists the exam's two groups; saved by the candidate (profile with competences) it records its
        // section, closes the exam and scores it to the normalised percentiles of the four variables (D 2, I -2, S 0, C 0).
        [Fact]
        public void Cleaver_page_saves_closes_and_scores_the_exam()
        {
            using (Request())
            using (SqlServerFixture.KeepExam())
            using (SqlServerFixture.Keep("[PyxoomUser].[Cleaver_Resultados_Examen]", "id_persona_proceso", 1))
            using (SqlServerFixture.Keep("[ElrerioUser].[Persona_Proceso]", "id_persona_proceso", 1, true))
            {
                var page = new CleaverPage();
                Exam(page);
                page["Has_Comp"] = true;
                var presenter = new ExamFixAnswerPresenter(page.View);
                presenter.InitializeView(true);
                Assert.Equal(2, ((System.Data.DataTable)page["QuestionList"]).Rows.Count);
                presenter.SaveAnswers(false);
                Assert.True((bool)SqlServerFixture.Sql("SELECT completada FROM [ElrerioUser].[Examen_persona] WHERE id_examen_persona = 1").Rows[0][0]);
                var percentiles = SqlServerFixture.Sql("SELECT c.percentil_valor FROM [ElrerioUser].[Resultado_Examen_Persona_Proceso] r JOIN [PyxoomUser].[Cleaver_Resultados_Examen] c " +
                    "ON c.id_resultado_examen_persona = r.id_resultado_examen_persona WHERE r.id_examen_persona = 1 ORDER BY r.id_var_psicometrica");
                Assert.Equal(new[] { 100.0, 0, 50, 50 }, percentiles.Rows.Cast<System.Data.DataRow>().Select(r => (double)r[0]).ToArray());
            }
        }

        // The candidate's list of tests (process 950, Tests.Presenters.CaptureP9P16Tests) with its one interactive exam completed and
        // still active (as the list marks an exam whose sections are all answered): the exam counts as finished and is not listed.
        [Fact]
        public void Test_list_counts_the_finished_exam()
        {
            using (Request())
                CaptureP9P16Tests.Captured(2, exam =>
                {
                    SqlServerFixture.Sql("UPDATE [ElrerioUser].[Examen_persona] SET completada = @p1 WHERE id_examen_persona = @p0", exam, true);
                    var page = CaptureP9P16Tests.Page<IAssignedTests>(exam);
                    page["CurrentIdentity"] = new DorbetraIdentity { UserID = 1, Id_Persona = 950, UserName = "Ana" };
                    new AssignedTestsPresenter(page.View, false).Initialize();
                    Assert.Equal(new object[] { 1, 1, 0 }, new[] { page["NumberOfTest"], page["FinishedTest"], ((System.Data.DataTable)page["TestBind"]).Rows.Count });
                }, true);
        }

        // An exam page tells the section's time (10 minutes) in the page's language.
        [Fact]
        public void Exam_page_shows_the_section_time()
        {
            using (Request())
            {
                var page = new ViewProxy<IExamSeriesView>();
                Exam(page);
                new ExamSeriesPresenter(page.View).Initialize();
                Assert.Contains("10.0", (string)page["TimeToWork"]);
            }
        }

        // A section without a stored time (exam 1's, made so) takes the 10 minutes its exam page gives it, and the page tells them.
        [Theory]
        [InlineData(typeof(ExamSeriesPresenter))]
        [InlineData(typeof(ExamSeriesAndImagePresenter))]
        [InlineData(typeof(ExamBinaryPresenter))]
        [InlineData(typeof(ExamBinaryAndMultiplePresenter))]
        [InlineData(typeof(ExamBinaryAndOpenPresenter))]
        [InlineData(typeof(ExamCompleteSeriesPresenter))]
        [InlineData(typeof(ExamForDoubleSelectionPresenter))]
        [InlineData(typeof(ExamLetterSelectionPresenter))]
        [InlineData(typeof(ExamNumericPresenter))]
        [InlineData(typeof(ExamNumericAndSquarePresenter))]
        public void Exam_page_gives_a_section_without_time_ten_minutes(Type presenter)
        {
            using (Request())
            using (SqlServerFixture.KeepExam())
            using (SqlServerFixture.Keep("[ElrerioUser].[Seccion_Cuestionario]", "id_seccion_cuestionario", 1, true))
            {
                SqlServerFixture.Sql("UPDATE [ElrerioUser].[Seccion_Cuestionario] SET tiempo_minutos = NULL WHERE id_seccion_cuestionario = 1");
                Assert.Equal(new object[] { 10m, true }, OnView(nameof(Timed), presenter, presenter));
            }
        }

        // The section time exam 1's page (of view T) takes, and whether it tells 10 minutes.
        static object[] Timed<T>(Type presenter) where T : class
        {
            var page = new ViewProxy<T>();
            Exam(page);
            Open(presenter, page.View);
            return new[] { page["SectionTimeMinutes"], ((string)page["TimeToWork"] ?? "").Contains("10") };
        }

        // Calls the page helper named (generic in the view) for the presenter's view, its constructor's parameter.
        static object[] OnView(string helper, Type presenter, params object[] arguments) =>
            (object[])typeof(InteractivePresenterTests).GetMethod(helper, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                .MakeGenericMethod(presenter.GetConstructors()[0].GetParameters()[0].ParameterType).Invoke(null, arguments);

        // The presenter of the page's view, opened as the page opens it (InitializeView or Initialize, false to any parameter).
        static object Open(Type presenter, object view, Action<object> before = null)
        {
            var shown = Activator.CreateInstance(presenter, view);
            before?.Invoke(shown);
            var open = presenter.GetMethod("InitializeView") ?? presenter.GetMethod("Initialize");
            open.Invoke(shown, open.GetParameters().Select(p => (object)false).ToArray());
            return shown;
        }

        // Allport's exam page (P8, a new candidate's, Tests.Presenters.CaptureP9P16Tests) gives its first section, without a stored
        // time (made so), the same 10 minutes.
        [Fact]
        public void Allport_page_gives_a_section_without_time_ten_minutes()
        {
            using (Request())
            using (SqlServerFixture.Keep("[ElrerioUser].[Seccion_Cuestionario]", "id_seccion_cuestionario", 62, true))
            {
                SqlServerFixture.Sql("UPDATE [ElrerioUser].[Seccion_Cuestionario] SET tiempo_minutos = NULL WHERE id_seccion_cuestionario = 62");
                CaptureP9P16Tests.Captured(8, exam =>
                {
                    var page = CaptureP9P16Tests.Page<IExamAllportAnswerView>(exam);
                    foreach (var id in new[] { "TestID", "QuestionaryID" }) page[id] = 8;
                    page["QuestionarieSectionID"] = 62;
                    new ExamAllportAnswerPresenter(page.View).InitializeView();
                    Assert.Equal(10m, page["TimeManagementMiutes"]);
                }, true);
            }
        }

        // Barsit (P11) on its series page for a new candidate (process 950, Tests.Presenters.CaptureP9P16Tests): the page offers the
        // section's two questions (of a one-answer type) and its save records the answers given (answer 1 of each, the right
        // one), closes and scores the exam.
        [Fact]
        public void Series_page_offers_the_barsit_questions_and_saves_the_answers()
        {
            using (Request())
                Assert.Equal(new object[] { "2", true }, CaptureP9P16Tests.Captured(11, exam =>
                {
                    var page = CaptureP9P16Tests.Page<IExamSeriesView>(exam);
                    foreach (var id in new[] { "TestID", "QuestionaryID" }) page[id] = 11;
                    page["QuestionarieSectionID"] = 500111;
                    page.Answer = (name, args) => new[] { CaptureP9P16Tests.AnswerId(11, args[0], 1).ToString(), "1" };
                    new ExamSeriesPresenter(page.View).Initialize();
                    Assert.Equal(2, page["NumberOfQuestions"]);
                    ((Delegate)page["SaveAnswers"]).DynamicInvoke(false);
                }, true));
        }

        // The same page for a Barsit given in both languages offers the section's questions in the candidate's language, each once.
        [Fact]
        public void Series_page_of_a_bilingual_barsit_offers_each_question_once()
        {
            SqlServerFixture.Sql("UPDATE [ElrerioUser].[Prueba] SET bilingue = @p0 WHERE id_prueba = 11", true);
            try
            {
                using (Request())
                    CaptureP9P16Tests.Captured(11, exam =>
                    {
                        var page = CaptureP9P16Tests.Page<IExamSeriesView>(exam);
                        foreach (var id in new[] { "TestID", "QuestionaryID" }) page[id] = 11;
                        page["QuestionarieSectionID"] = 500111;
                        new ExamSeriesPresenter(page.View).Initialize();
                        Assert.Equal(2, page["NumberOfQuestions"]);
                    }, true);
            }
            finally
            {
                SqlServerFixture.Sql("UPDATE [ElrerioUser].[Prueba] SET bilingue = @p0 WHERE id_prueba = 11", false);
            }
        }

        // Terman's multiple and double selection pages (P6) for a new candidate (process 950, Tests.Presenters.CaptureP9P16Tests) on
        // the exam's last section: an auto-save records the answers and leaves the exam open; the candidate's save closes it.
        [Theory]
        [InlineData(typeof(ExamMultipleSelectionPresenter), 2)]
        [InlineData(typeof(ExamForDoubleSelectionPresenter), 4)]
        public void Selection_pages_close_the_exam_on_the_save_and_not_on_an_auto_save(Type presenter, int answers)
        {
            using (Request())
                Assert.True((bool)CaptureP9P16Tests.Captured(6, exam => Assert.Equal(new object[] { answers, false }, OnView(nameof(AutoSaved), presenter, presenter, exam)), true)[1]);
        }

        // The answers and the completion the page's (of view T) auto-save leaves on the exam's last section; then the page's save.
        static object[] AutoSaved<T>(Type presenter, long exam) where T : class
        {
            var page = CaptureP9P16Tests.Page<T>(exam);
            foreach (var id in new[] { "TestID", "QuestionaryID" }) page[id] = 6;
            page["QuestionarieSectionID"] = 160002;
            page.Answer = (name, args) => new[] { CaptureP9P16Tests.AnswerId(6, args[0], args.Length > 1 ? int.Parse((string)args[1]) : 1).ToString(), "A" };
            var shown = Activator.CreateInstance(presenter, page.View);
            presenter.GetMethod("SaveAnswers").Invoke(shown, new object[] { true });
            var left = SqlServerFixture.Sql("SELECT (SELECT count(*) FROM [ElrerioUser].[Respuestas_examen_persona] WHERE id_examen_persona = @p0), completada " +
                "FROM [ElrerioUser].[Examen_persona] WHERE id_examen_persona = @p0", exam).Rows[0];
            presenter.GetMethod("SaveAnswers").Invoke(shown, new object[] { false });
            return new object[] { Convert.ToInt32(left[0]), left[1] };
        }

        // The instruction pages of MMPI (P7: the example's two answers as IPM examples), Raven (P9: the example's picture for each
        // of its six answers) and LIFO (P12: the example's text after its number, its four answers) show the test's example to two
        // new candidates (Tests.Presenters.CaptureP2P8Tests's and CaptureP9P16Tests's), whose interactive exam of the test it is.
        [Fact]
        public void Instruction_pages_show_the_examples_of_mmpi_raven_and_lifo()
        {
            using (Request())
            {
                Assert.Equal("2 2|2 2", Shown<IInstructionsBinaryView>(7, v => new InstructionsBinaryPresenter(v).InitializeView(), "NumberOfQuestions", "QuestionsBind"));
                Assert.Equal("6 6|6 6", Shown<IInstructionsForPicturesExamView>(9, v => new InstrucctionsForPicturesExamPresenter(v).Initialize(), "NumberOfQuestions", "Pictures"));
                Assert.Equal("Ejemplo 4|Ejemplo 4", Shown<IInstructionsAnswerSetView>(12, v => new InstructionsAnswerSetPresenter(v).Initialize(), "QuestionText", "MaxAnswers"));
            }
        }

        // What the page of each candidate's exam of the test shows (a table or list by its count).
        static string Shown<T>(int test, Action<T> open, params string[] values) where T : class
        {
            Func<long, int, string> show = (exam, process) =>
            {
                var page = CaptureP9P16Tests.Page<T>(exam);
                page["PersonProcessID"] = process;
                open(page.View);
                return string.Join(" ", values.Select(v => page[v] is System.Collections.ICollection c ? c.Count : page[v] is System.Data.DataTable t ? t.Rows.Count : page[v]));
            };
            string first, second = null;
            using (CaptureP2P8Tests.Candidate(test, out long exam, true))
                first = show(exam, CaptureP2P8Tests.Process);
            CaptureP9P16Tests.Captured(test, exam => second = show(exam, 950), true);
            return first + "|" + second;
        }

        // The instructions page before an exam shows the test's example question with its answers (exam 1, Cleaver: four words).
        [Fact]
        public void Instructions_page_shows_the_example()
        {
            using (Request())
            {
                var page = new ViewProxy<IInstructionsForExamView>();
                Exam(page);
                new InstructionsForExamPresenter(page.View).InitializeView();
                Assert.Equal(new object[] { "Ejemplo", 4 }, new[] { "QuestionText", "MaxAnswers" }.Select(v => page[v]));
            }
        }

        // The instruction page of each kind shows its test's example question (db/99f_test_reports.sql) and answer count to a new
        // candidate (process 950, Tests.Presenters.CaptureP9P16Tests) in the section the test's instructions page sends it to:
        // Gordon, Valores, Allport, Terman's section pages (series, multiple and double selection, numeric), Barsit, PPV.
        [Theory]
        [InlineData(typeof(InstructionsForExamPresenter), 2, 4)]
        [InlineData(typeof(InstructionsValoresExamPresenter), 4, 2)]
        [InlineData(typeof(InstructionsAllportExamPresenter), 8, 2)]
        [InlineData(typeof(InstructionsCompleteSeriesPresenter), 6, 2)]
        [InlineData(typeof(InstructionsMultipleSelectionPresenter), 6, 3)]
        [InlineData(typeof(InstructionsBinaryAndMultiplePresenter), 6, 3)]
        [InlineData(typeof(InstructionsDoubleSelectionPresenter), 6, 3)]
        [InlineData(typeof(InstructionsForDoubleSelectionPresenter), 6, 3)]
        [InlineData(typeof(InstructionsNumericPresenter), 6, 2)]
        [InlineData(typeof(InstructionsForExamSeriesPresenter), 11, 2)]
        [InlineData(typeof(InstructionsForExamLetterSelectionPresenter), 13, 2)]
        public void Instruction_pages_show_their_tests_example(Type presenter, int test, int maxAnswers)
        {
            using (Request())
                CaptureP9P16Tests.Captured(test, exam => Assert.Equal(new object[] { "Ejemplo", maxAnswers }, OnView(nameof(Example), presenter, presenter, exam)), true);
        }

        // The section's instruction page (of view T) as the page drives it, binding each example question's answers.
        static object[] Example<T>(Type presenter, long exam) where T : class
        {
            var page = SectionPage<T>(exam);
            Open(presenter, page.View, shown => page.On["QuestionsBind"] = bound => { foreach (System.Data.DataRow row in ((System.Data.DataTable)((bound as object[])?[0] ?? bound)).Rows)
                presenter.GetMethod("GetAnswers")?.Invoke(shown, new[] { row["id_preguntas_prueba"] }); });
            var questions = (System.Data.DataTable)((page["QuestionsBind"] as object[])?[0] ?? page["QuestionsBind"]);
            return new[] { page["QuestionText"] ?? questions.Rows[0]["pregunta_descripcion"], page["MaxAnswers"] };
        }

        // The section's instruction page (of view T) that the test's instructions page sends the exam to.
        static CaptureP9P16Tests.CapturePage<T> SectionPage<T>(long exam) where T : class
        {
            var instructions = CaptureP9P16Tests.Page<ITestInstructionsView>(exam);
            new TestInstructionsPresenter(instructions.View).InitializeView();
            var page = CaptureP9P16Tests.Page<T>(exam);
            page["QuestionarieSectionID"] = instructions["QuestionarieSectionID"];
            return page;
        }

        // The instruction page of each kind tells no time for a section without a stored time (the test's sections, made so).
        [Theory]
        [InlineData(typeof(InstructionsCompleteSeriesPresenter), 6)]
        [InlineData(typeof(InstructionsMultipleSelectionPresenter), 6)]
        [InlineData(typeof(InstructionsBinaryAndMultiplePresenter), 6)]
        [InlineData(typeof(InstructionsForDoubleSelectionPresenter), 6)]
        [InlineData(typeof(InstructionsNumericPresenter), 6)]
        [InlineData(typeof(InstructionsForExamSeriesPresenter), 11)]
        [InlineData(typeof(InstructionsBinaryPresenter), 3)]
        [InlineData(typeof(InstrucctionsForPicturesExamPresenter), 9)]
        [InlineData(typeof(DisplayInstructionsForIABPresenter), 3)]
        public void Instruction_pages_tell_no_time_for_a_section_without_time(Type presenter, int test)
        {
            var sections = SqlServerFixture.Sql("SELECT id_seccion_cuestionario FROM [ElrerioUser].[Seccion_Cuestionario] WHERE id_cuestionario = @p0", test)
                .Rows.Cast<System.Data.DataRow>().Select(r => SqlServerFixture.Keep("[ElrerioUser].[Seccion_Cuestionario]", "id_seccion_cuestionario", (int)r[0], true)).ToList();
            try
            {
                SqlServerFixture.Sql("UPDATE [ElrerioUser].[Seccion_Cuestionario] SET tiempo_minutos = NULL WHERE id_cuestionario = @p0", test);
                using (Request())
                    CaptureP9P16Tests.Captured(test, exam => Assert.Equal(new object[] { true, null }, OnView(nameof(Untimed), presenter, presenter, exam)), true);
            }
            finally { sections.ForEach(k => k.Dispose()); }
        }

        // Whether the section's instruction page (of view T) shows the section, and the time it tells.
        static object[] Untimed<T>(Type presenter, long exam) where T : class
        {
            var page = SectionPage<T>(exam);
            Open(presenter, page.View);
            return new[] { page["TestInstructions"] != null, page["TimeToWork"] };
        }

        // The instruction page of each kind opens for a section it finds no row of in the page's language (a language without
        // texts): it shows no instructions and stays.
        [Theory]
        [InlineData(typeof(InstructionsBinaryAndMultiplePresenter), 6)]
        [InlineData(typeof(InstructionsForDoubleSelectionPresenter), 6)]
        [InlineData(typeof(InstructionsForExamSeriesPresenter), 11)]
        [InlineData(typeof(InstructionsForExamLetterSelectionPresenter), 13)]
        [InlineData(typeof(InstructionsBinaryPresenter), 3)]
        [InlineData(typeof(InstrucctionsForPicturesExamPresenter), 9)]
        [InlineData(typeof(DisplayInstructionsForIABPresenter), 3)]
        public void Instruction_pages_open_for_a_section_without_texts_in_the_language(Type presenter, int test)
        {
            using (Request())
                CaptureP9P16Tests.Captured(test, exam => Assert.Equal(new object[] { null, null }, OnView(nameof(Untexted), presenter, presenter, exam)), true);
        }

        // The instructions and the redirection the section's instruction page (of view T) gives in a language without texts (99).
        static object[] Untexted<T>(Type presenter, long exam) where T : class
        {
            var page = SectionPage<T>(exam);
            page["LanguageID"] = 99;
            Open(presenter, page.View);
            return new[] { page["TestInstructions"], page["RedirectToExam"] };
        }

        // The paged true/false page lists exam 1's section once: its two groups, each with its four words (texts of one language).
        [Fact]
        public void Paged_exam_page_lists_each_question_and_answer_once()
        {
            using (Request())
            using (SqlServerFixture.KeepExam())
            {
                var page = new ViewProxy<IExamBooleanPagedView>();
                Exam(page);
                new ExamBooleanPagedPresenter(page.View).InitializeView();
                Assert.Equal(new object[] { 2, 4 }, new[] { "NumberOfQuestions", "MaxAnswers" }.Select(v => page[v]));
            }
        }
    }
}
