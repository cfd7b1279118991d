/*
 * Drives the candidate's Evaluation and Home controllers with inputs shaped like their pages'
 * posts, then checks the stored rows. Each test changes shared seed rows and puts them back: Keep
 * and KeepExam wrap the changes, the Helper's Clean reopens the exam first, and the logger test
 * deletes its own rows by a unique message. PostPersonalInformation renders the personal
 * information page and turns its model into a form. It binds that form back with MVC's
 * DefaultModelBinder, so the save gets what a browser post would carry.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using DORBETRA.Elrerio.GestionInteractive.Classes;
using DORBETRA.Elrerio.GestionInteractive.Classes.Home;
using DORBETRA.Elrerio.GestionInteractive.Classes.ViewModel;
using DORBETRA.Elrerio.GestionInteractive.Controllers;
using DORBETRA.Elrerio.Utility.Enums;
using DORBETRA.Elrerio.Utility.jqGridPager;
using Newtonsoft.Json;
using Xunit;
using static Tests.SqlServer.SqlServerFixture;

namespace Tests.GestionInteractive
{
    // The candidate's pages posted as their markup posts them (the seed's candidato, user 5, person 5, process 1 of company 1).
    [Collection("SqlServer")]
    public class PageTests
    {
        /// <summary>
        /// The identity shared with CandidateJobsTests: user 5, person 5, process 1, Spanish.
        /// </summary>
        static PyxoomInteractiveIdentity Candidate() => CandidateJobsTests.Candidate();

        class Home : HomeController
        {
            public Home(string query = "")
            {
                Identity = Candidate();
                // The query text becomes the request's query string; the logger test passes its
                // grid's paging and sorting fields this way.
                var context = new HttpContext(new HttpRequest("", "http://127.0.0.1/Home/", query), new HttpResponse(new StringWriter()));
                ControllerContext = new ControllerContext(new HttpContextWrapper(context), new RouteData(), this);
            }
        }
        /// <summary>
        /// No ControllerContext is set, so Test and Save run here without a request.
        /// </summary>
        class Evaluation : EvaluationController { public Evaluation() { Identity = Candidate(); } }

        // Test page: each group's "more" and "less" radios (value: the answer's id) and the section's time, as the page's script
        // fills its answers/sets fields; Save keeps the chosen answers and closes the exam.
        [Fact]
        public void Test_page_post_saves_the_chosen_answers()
        {
            // Reopens exam 1 so Test(1) shows its questions even when an earlier run closed it.
            Helper.CaptureTests.InHelper<Helper.CaptureJob, bool>(job => job.Clean());
            using (KeepExam())
            using (Keep("[PyxoomUser].[Cleaver_Resultados_Examen]", "id_persona_proceso", 1))
            {
                var test = (TestQuestionaireViewModel)((ViewResult)new Evaluation().Test(1)).Model;
                // One "M" and one "l" radio per question: the first answer as "more", the last as
                // "less", and the question id after the letter.
                var radios = test.Set.Questions.SelectMany(q => new[] { new { name = "M" + q.QuestionId, value = q.Answers.First().AnswerId }, new { name = "l" + q.QuestionId, value = q.Answers.Last().AnswerId } });
                // Rebuilds each answer from its radio's name: "M12" with value 40 gives q = 12, a
                // = 40, M = 1, l = 0.
                var answers = radios.Select(r => new { e = test.ExamId, q = int.Parse(r.name.Substring(1)), a = r.value, M = r.name[0] == 'M' ? 1 : 0, l = r.name[0] == 'l' ? 1 : 0 });

                // The posted time is the section's elapsed time plus 75 seconds.
                var saved = (ResponseMessage)new Evaluation().Save(JsonConvert.SerializeObject(answers), JsonConvert.SerializeObject(new[] { new { e = test.ExamId, s = test.Set.SectionId, t = test.Set.TimeElapsed + 75 } })).Data;

                Assert.True(saved.IsSuccess, saved.Msg);
                var stored = Sql("SELECT id_respuestas_prueba, resp_mas, resp_menos FROM [ElrerioUser].[Respuestas_examen_persona] WHERE id_examen_persona = 1 ORDER BY id_respuestas_prueba");
                // Each radio becomes "answerId:more:less", ordered by answer id to match the
                // query's ORDER BY. A "more" radio on answer 40 gives "40:1:0", so every chosen
                // answer must be stored once, with its flags.
                Assert.Equal(radios.Select(r => r.value + ":" + (r.name[0] == 'M' ? "1:0" : "0:1")).OrderBy(r => int.Parse(r.Split(':')[0])), stored.Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1] + ":" + r[2]));
                // Saving must also mark the exam completed.
                Assert.True((bool)Sql("SELECT completada FROM [ElrerioUser].[Examen_persona] WHERE id_examen_persona = 1").Rows[0][0]);
            }
        }

        // Personal information page: its fields as it renders them (the stored photo in its hidden field, the languages and
        // nationalities as its script joins them), bound as the site binds a post; saved with a language and again without.
        [Fact]
        public void Personal_information_saved_twice_keeps_the_photo()
        {
            // The PNG signature plus three bytes, compared byte for byte after both saves.
            var photo = new byte[] { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3 };
            using (Keep("[ElrerioUser].[Persona]", "id_persona", 5, true))
            using (Keep("[ElrerioUser].[Historia_Persona]", "id_persona", 5))
            using (Keep("[ElrerioUser].[Idioma_Persona]", "id_persona", 5))
            using (Keep("[PyxoomUser].[Persona_Nacionalidad]", "id_persona", 5))
            using (Keep("[ElrerioUser].[Persona_Nacionalidad]", "id_persona", 5))
            using (Keep("[ElrerioUser].[PersonaEncriptada]", "id_persona", 5, true))
            using (Keep("[ElrerioUser].[Persona_Proceso]", "id_persona", 5, true))
            {
                Sql("UPDATE [ElrerioUser].[Persona] SET fotografia = @p0 WHERE id_persona = 5", photo);

                // The first save, with language 2, stores one Idioma_Persona row for person 5.
                Assert.True(PostPersonalInformation("2").IsSuccess);
                Assert.Equal(2, (int)Sql("SELECT id_idioma FROM [ElrerioUser].[Idioma_Persona] WHERE id_persona = 5").Rows[0][0]);
                // The second save posts an empty language array, which must remove that row while
                // the photo, posted again from its field, stays unchanged.
                Assert.True(PostPersonalInformation(null).IsSuccess);

                Assert.Empty(Sql("SELECT 1 FROM [ElrerioUser].[Idioma_Persona] WHERE id_persona = 5").Rows);
                Assert.Equal(photo, (byte[])Sql("SELECT fotografia FROM [ElrerioUser].[Persona] WHERE id_persona = 5").Rows[0][0]);
            }
        }

        static ResponseMessage PostPersonalInformation(string language)
        {
            var page = (PersonalInformation)((ViewResult)new Home().PersonalInformation()).Model;
            var form = new NameValueCollection();
            // Only simple properties become fields, domicilio_actual left out. Values are
            // formatted in the current culture, the same culture the value provider parses with.
            foreach (var p in ModelMetadataProviders.Current.GetMetadataForProperties(page, typeof(PersonalInformation)).Where(p => !p.IsComplexType && p.PropertyName != "domicilio_actual"))
                form[p.PropertyName] = Convert.ToString(p.Model, CultureInfo.CurrentCulture);
            // Sent as base64, as the page's hidden field holds it; Convert.ToBase64String throws
            // on null, so a stored photo is needed.
            form["fotografia"] = Convert.ToBase64String(page.fotografia);
            form["arrayIdiomasPersona"] = language == null ? "[]" : "[{\"id_idioma\":\"" + language + "\",\"puntaje\":null,\"EsPorcentaje\":false,\"EsNativo\":false}]";
            // Nationalities get one entry only when the page has a nationality number; otherwise
            // an empty array.
            form["arrayNaciones"] = page.numeroNacionalidad == null ? "[]" : "[{\"Id_Nacionalidad\":" + page.numeroNacionalidad + "}]";

            var controller = new Home();
            // Binding writes into the controller's ModelState, so binding errors are checked on
            // the next line.
            var binding = new ModelBindingContext { ModelMetadata = ModelMetadataProviders.Current.GetMetadataForType(null, typeof(PersonalInformation)), ModelState = controller.ModelState, ValueProvider = new NameValueCollectionValueProvider(form, CultureInfo.CurrentCulture) };
            var model = (PersonalInformation)new DefaultModelBinder().BindModel(controller.ControllerContext, binding);
            Assert.True(controller.ModelState.IsValid, string.Join(", ", controller.ModelState.Where(s => s.Value.Errors.Any()).Select(s => s.Key)));
            return (ResponseMessage)controller.PersonalInformation(model).Data;
        }

        // Logger page: the types its list loads, and its grid's request for the second page of ten rows, newest first.
        [Fact]
        public void Logger_page_lists_its_types_and_pages_its_rows()
        {
            // A GUID makes the message unique, so the search and the cleanup touch only these
            // rows.
            string message = "page " + Guid.NewGuid().ToString("N");
            for (int i = 0; i < 11; i++)
                Sql("INSERT INTO [ElrerioUser].[Logueo] (id_tipo_log, fecha, mensaje) VALUES (@p0, @p1, @p2)", (int)LogEnum.Warn, DateTime.Now, message + " " + i);
            try
            {
                Assert.Contains(((List<CatalogItem>)new Home().GetLogTypes().Data), t => t.Id == (int)LogEnum.Warn);

                // Eleven rows at ten per page give 2 pages, and page 2 holds one row. Sorted by
                // Id, newest first, that row is the oldest, message " 0".
                var logs = (PagedResultModel<LogItem>)new Home("_search=false&rows=10&page=2&sidx=Id&sord=desc").GetLog((int)LogEnum.All, message).Data;

                Assert.Equal(new[] { 2, 2, 11 }, new[] { logs.page, logs.total, logs.records });
                Assert.Equal(message + " 0", Assert.Single(logs.rows).Message);
            }
            finally { Sql("DELETE FROM [ElrerioUser].[Logueo] WHERE mensaje LIKE @p0", message + "%"); }
        }
    }
}
