/*
 * Runs each named people-page job of ProcessJobs in the Helper's own domain and compares its
 * one-line summary. Most jobs report the normal case first and then one rejected input, such as
 * process 999, joined with "; ". Before the run, the test records the highest process, exam and
 * person ids. It then wraps the job in Keep and KeepExam scopes that put the seed rows back. A
 * finally block deletes rows created past the recorded ids, plus process 1's interviews and the
 * 'liga' short URL, so nothing a job creates outlives it. ProcessJobs reuses HelperJobs.SignedIn
 * and adds a minimal fake request (uploads, session, server paths); OnSite, Sent and Hosted attach
 * it, capture mail, or stand up HttpContext.Current for the actions that need them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Classes.ViewModels;
using DORBETRA.Elrerio.Helper.Controllers;
using DORBETRA.Elrerio.Helper.Enums;
using DORBETRA.Elrerio.Helper.Models;
using DORBETRA.Elrerio.Helper.ViewModels;
using DORBETRA.Elrerio.Utility;
using Xunit;
using static Tests.SqlServer.SqlServerFixture;

namespace Tests.Helper
{
    // Jobs of the Helper's people pages for a signed-in administrator of company 1, on the seed's candidate (person 5, process 1
    // in vacancy 1): each with two items and once with a mistake the code checks for. The company's mail server is this machine's
    // (127.0.0.1:25, build/services.sh), which keeps each message in run/mail.
    [Collection("SqlServer")]
    public class ProcessJobTests
    {
        /// <summary>
        /// "password recovery" has no case of its own and runs the default branch of
        /// ProcessJobs.Run.
        /// </summary>
        [Theory]
        [InlineData("share", "INT,COMPI shared; Error not tests")]
        [InlineData("reminder", "Success save share, delivered; Success save share, delivered; Error send remember empty")]
        [InlineData("competences", "Success calculate partial, 2 results; Error calculate one")]
        [InlineData("new process", "Success new process: P1 retaken, process 1 closed; Success new process: P1 new; Error new process; Success new process: P2 new")]
        [InlineData("interviews", "Bruno Martínez Ruiz,Carla Hernández Soto; 2 assigned; 3 dropped; 0")]
        [InlineData("photo", "png stored; gif stored; pdf left; another company's png left")]
        [InlineData("folder permission", "private 1,7; private none")]
        [InlineData("password recovery", "Success save share, new password delivered; Error send remember empty")]
        [InlineData("favourite", "True,True,True,True; 7:1,7:2,8:1,8:2; False")]
        [InlineData("linked document", "3 bytes; no file, El documento ya no existe, 1,2,3 True")]
        [InlineData("registration link", "Success save share, True token; False no token")]
        [InlineData("registration without the key", "EntityCommandExecutionException, 0 kept")]
        public void Job_runs_with_its_items(string job, string shown)
        {
            // These maxima are taken before the job runs, so the finally block can delete exactly
            // the rows the job added. Convert.ToInt32 fails on the DBNull that MAX gives for an
            // empty table, so the seed tables must hold rows.
            int lastProcess = Convert.ToInt32(Sql("SELECT MAX(id_persona_proceso) FROM [ElrerioUser].[Persona_Proceso]").Rows[0][0]);
            int lastExam = Convert.ToInt32(Sql("SELECT MAX(id_examen_persona) FROM [ElrerioUser].[Examen_persona]").Rows[0][0]);
            int lastPerson = Convert.ToInt32(Sql("SELECT MAX(id_persona) FROM [ElrerioUser].[Persona]").Rows[0][0]);
            // The try/finally sits inside every scope, so its deletes run first and the kept rows
            // are restored afterwards, in reverse order of the usings.
            using (Keep("[ElrerioUser].[Resultado_Compartido_Persona]", "id_persona", 5))
            using (KeepExam())
            using (Keep("[ElrerioUser].[Persona_Proceso]", "id_persona_proceso", 1, true))
            using (Keep("[ElrerioUser].[Entrevistador]", "id_vacante", 1))
            using (Keep("[ElrerioUser].[Persona]", "id_persona", 5, true))
            using (Keep("[ElrerioUser].[Historia_Persona]", "id_persona", 5))
            using (Keep("[ElrerioUser].[Vacante]", "id_vacante", 1, true))
            using (Keep("[ElrerioUser].[Reclutador]", "id_vacante", 1))
            using (Keep("[ElrerioUser].[Usuario]", "id_usuario", 7, true))
            using (Keep("[ElrerioUser].[Historia_Usuario]", "id_usuario", 7))
            using (Keep("[ElrerioUser].[Notificacion_Documento]", "id_usuario", 7))
            using (Keep("[ElrerioUser].[Notificacion_Documento]", "id_usuario", 8))
            using (Keep("[ElrerioUser].[Persona_Usuario]", "id_persona_proceso", 1))
            using (Keep("[ElrerioUser].[Documento_Vinculado_Persona]", "id_persona", 5))
            using (Keep("[ElrerioUser].[Documento_Vinculado_Persona]", "id_persona", 7))
                try
                {
                    // The job's text is compared here, and the cleanup below runs whether or not
                    // the comparison fails.
                    Assert.Equal(shown, CaptureTests.InHelper<ProcessJobs, string>(j => j.Run(job)));
                }
                finally
                {
                    // The first two deletes reach their rows through Persona_Proceso_Entrevista,
                    // so that link table has to be emptied last or the subqueries would find
                    // nothing.
                    Sql("DELETE FROM [ElrerioUser].[Entrevista_VarCompetencias] WHERE id_entrevista IN (SELECT id_entrevista FROM [ElrerioUser].[Persona_Proceso_Entrevista] WHERE id_persona_proceso = 1)");
                    Sql("DELETE FROM [ElrerioUser].[Entrevista] WHERE id_entrevista IN (SELECT id_entrevista FROM [ElrerioUser].[Persona_Proceso_Entrevista] WHERE id_persona_proceso = 1)");
                    Sql("DELETE FROM [ElrerioUser].[Persona_Proceso_Entrevista] WHERE id_persona_proceso = 1");
                    // Rows added past lastProcess are removed from the tables keyed by process id,
                    // then the new exams, then the new process rows themselves.
                    foreach (var table in new[] { "[PyxoomUser].[Historia_Persona_Proceso]", "[ElrerioUser].[Persona_Proceso_Bilingue]", "[ElrerioUser].[Persona_Proceso_Examen]", "[ElrerioUser].[Persona_Usuario]" })
                        Sql("DELETE FROM " + table + " WHERE id_persona_proceso > @p0", lastProcess);
                    Sql("DELETE FROM [ElrerioUser].[Examen_persona] WHERE id_examen_persona > @p0", lastExam);
                    Sql("DELETE FROM [ElrerioUser].[Persona_Proceso] WHERE id_persona_proceso > @p0", lastProcess);
                    // This subquery picks out users belonging to persons the job created. Its
                    // tables therefore run before the Usuario rows are gone, and any entry without
                    // its own WHERE gets "WHERE id_persona > @p0". For example,
                    // "[ElrerioUser].[Usuario]" becomes "... WHERE id_persona > lastPerson".
                    const string users = "(SELECT id_usuario FROM [ElrerioUser].[Usuario] WHERE id_persona > @p0)";
                    foreach (var table in new[] { "[ElrerioUser].[Codigos_Guids] WHERE id_usuario IN " + users, "[ElrerioUser].[Usuario_Roles] WHERE id_usuario IN " + users,
                        "[ElrerioUser].[Historia_Usuario] WHERE id_usuario IN " + users, "[ElrerioUser].[Usuario]",
                        "[ElrerioUser].[Historia_Persona]", "[ElrerioUser].[PersonaEncriptada]", "[ElrerioUser].[Persona]" })
                        Sql("DELETE FROM " + table + (table.Contains(" WHERE ") ? "" : " WHERE id_persona > @p0"), lastPerson);
                    // The short URL is the one the registration-link job inserts.
                    Sql("DELETE FROM [ElrerioUser].[ShortURL] WHERE guid_url = 'liga'");
                }
        }
    }

    /// <summary>
    /// Run hides HelperJobs.Run with new. InHelper&lt;ProcessJobs, string&gt; calls it through the
    /// ProcessJobs type, so this version is the one that runs.
    /// </summary>
    public class ProcessJobs : HelperJobs
    {
        // The request as the site has it: the site's folder for its files, the uploaded files.
        class Files : HttpFileCollectionBase
        {
            readonly HttpPostedFileBase[] files;
            public Files(HttpPostedFileBase[] files) { this.files = files; }
            public override string[] AllKeys => files.Select((f, i) => "file" + i).ToArray();
            public override HttpPostedFileBase this[string name] => files[int.Parse(name.Substring(4))];
            public override System.Collections.IEnumerator GetEnumerator() => AllKeys.GetEnumerator();
        }
        /// <summary>
        /// Only FileName and InputStream are given. Each read of InputStream makes a new stream
        /// over the bytes, so every reader starts at position 0.
        /// </summary>
        class Upload : HttpPostedFileBase
        {
            readonly string name; readonly byte[] data;
            public Upload(string name, byte[] data) { this.name = name; this.data = data; }
            public override string FileName => name;
            public override Stream InputStream => new MemoryStream(data);
        }
        /// <summary>
        /// Files returns whatever OnSite placed in Posted.
        /// </summary>
        class Request : HttpRequestBase { public HttpFileCollectionBase Posted; public override HttpFileCollectionBase Files => Posted; }
        /// <summary>
        /// MapPath strips the leading "~" and "/" and joins the rest to the Helper's source folder.
        /// For example, "~/Content/x" maps to Root/Content/x.
        /// </summary>
        class Server : HttpServerUtilityBase { public override string MapPath(string path) => Path.Combine(Root, path.TrimStart('~', '/')); }
        /// <summary>
        /// A missing key reads as null, as a real session does; setting a key overwrites it.
        /// </summary>
        class State : HttpSessionStateBase
        {
            readonly Dictionary<string, object> items = new Dictionary<string, object>();
            public override object this[string name] { get => items.TryGetValue(name, out var item) ? item : null; set => items[name] = value; }
        }
        /// <summary>
        /// Each context keeps one request and one session for its whole life, so actions called on
        /// the same controller share session entries. A new context starts empty.
        /// </summary>
        class Web : HttpContextBase
        {
            public readonly Request Posted = new Request();
            readonly State state = new State();
            public override HttpRequestBase Request => Posted;
            public override HttpSessionStateBase Session => state;
            public override HttpServerUtilityBase Server => new Server();
        }

        /// <summary>
        /// Walks up from the domain's base folder until build/db.sh is found. If it is never found,
        /// GetDirectoryName eventually gives null and Path.Combine throws.
        /// </summary>
        static string Root
        {
            get
            {
                var root = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(root, "build", "db.sh"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
                return Path.Combine(root, "DORBETRA.Elrerio.Helper/src");
            }
        }

        /// <summary>
        /// The same context backs both ControllerContext and the UrlHelper, so actions that read
        /// uploads, use the session, map paths or build links all see one request.
        /// </summary>
        static T OnSite<T>(T controller, params HttpPostedFileBase[] files) where T : Controller
        {
            var web = new Web();
            web.Posted.Posted = new Files(files);
            controller.ControllerContext = new ControllerContext(web, new RouteData(), controller);
            controller.Url = new UrlHelper(new RequestContext(web, new RouteData()));
            return controller;
        }

        /// <summary>
        /// Actions answering with a ProcessResult are reduced to their message; any other Data type
        /// makes the cast throw.
        /// </summary>
        static string Msg(JsonResult result) { return ((ProcessResult)result.Data).Msg; }

        // What the action answered, and whether the messages it put in run/mail hold each text.
        static string Sent(Func<string> send, params string[] texts)
        {
            string answer = null;
            string mail = Site.MainSiteFixture.Mailed(() => answer = send());
            return answer + (texts.All(mail.Contains) ? ", delivered" : ", not delivered");
        }

        /// <summary>
        /// A 30 by 40 solid-colour picture encoded in the given format. The Graphics object is
        /// disposed before Save, so the drawing is finished when the bitmap is encoded.
        /// </summary>
        static byte[] Picture(ImageFormat format)
        {
            using (var bitmap = new Bitmap(30, 40))
            using (var stream = new MemoryStream())
            {
                using (var g = Graphics.FromImage(bitmap)) g.Clear(Color.SteelBlue);
                bitmap.Save(stream, format);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Each call opens a new context, so it reads the photo column as the database holds it now
        /// rather than an entity already loaded.
        /// </summary>
        static byte[] Photo() { using (var context = new Entities()) return context.Persona.Single(p => p.id_persona == 5).fotografia; }

        public new string Run(string job)
        {
            switch (job)
            {
                case "share":   // both reports shared with the candidate (and mailed to them); a process without tests
                    // "1|2|" is a pipe-terminated list of report ids for person 5 and process 1.
                    // OnSite is used because this call also mails the candidate. If the save
                    // fails, its message is returned alone, so the mismatch shows why.
                    string saved = Msg(OnSite(SignedIn<ProcessController>()).SaveShareResults("1|2|", 5, 1));
                    var shared = ((List<SharedResult>)SignedIn<ProcessController>().DocumentToShared(5).Data).Where(r => r.IsShared).Select(r => r.Code);
                    // The shared codes are listed only after a successful save. The second save,
                    // for process 999, gives the error that ends the row.
                    return saved == "Success save share" ? string.Join(",", shared) + " shared; " + Msg(SignedIn<ProcessController>().SaveShareResults("1|", 5, 999)) : saved;
                case "reminder":   // the pending test's reminder and its account mail (the company's welcome text), with the candidate's account; a process of nobody
                    // One controller sends both mails. The last call, for process 999, needs no
                    // context because it returns an error before mailing.
                    var process = OnSite(SignedIn<ProcessController>());
                    return Sent(() => Msg(process.SendMailRemember("1|")), "To: candidato@example.com", "usuario candidato", "Candidato2024!") + "; "
                        + Sent(() => Msg(process.SendMailInteractive("1|")), "To: candidato@example.com", "bienvenida a sus evaluaciones", "Su usuario es candidato", "Candidato2024!") + "; "
                        + Msg(SignedIn<ProcessController>().SendMailRemember("999|"));
                case "competences":   // the candidate's process and one that does not exist; the latter alone
                    // The process's competence results are cleared first, so the count reflects
                    // only this calculation. "1|999|" mixes a real process with a missing one and
                    // gets the partial answer.
                    SqlServer.SqlServerFixture.Sql("DELETE FROM [PyxoomUser].[Resultado_Competencia_Persona_Proceso] WHERE id_persona_proceso = 1");
                    string calculated = Msg(SignedIn<ProcessController>().CalculateCompetences("1|999|"));
                    int results;
                    using (var context = new Entities()) results = context.Resultado_Competencia_Persona_Proceso.Count(r => r.id_persona_proceso == 1);
                    return calculated + ", " + results + " results; " + Msg(SignedIn<ProcessController>().CalculateCompetences("999|"));
                case "new process":   // a new process retaking the open P1 exam, that process moved to the position again; a process that does not exist;
                                      // a new process with a test outside the position's profile (P2)
                    string created = Msg(SignedIn<ProcessController>().CreateNewProcess(1, 1, "1,1,1|", false));
                    int copy, moved;
                    using (var context = new Entities()) copy = context.Persona_Proceso.Max(p => p.id_persona_proceso);
                    var retaken = ProcessModel.GetTestsActual(copy).Single();
                    string closed;
                    using (var context = new Entities()) closed = context.Persona_Proceso.Single(p => p.id_persona_proceso == 1).id_estatus_proceso == 2 ? "process 1 closed" : "process 1 open";
                    // Moving the new process creates yet another one, again read as the highest
                    // id, whose test must come out new. The last create asks for test 2 outside
                    // the profile, and its process's single test is read back.
                    string move = Msg(SignedIn<ProcessController>().MovePeopleSave(copy + "|", 1, false));
                    using (var context = new Entities()) moved = context.Persona_Proceso.Max(p => p.id_persona_proceso);
                    var fresh = ProcessModel.GetTestsActual(moved).Single();
                    return created + ": " + retaken.abreviatura + (retaken.retaked && retaken.id_examen_persona == 1 ? " retaken, " : " new, ") + closed + "; "
                        + move + ": " + fresh.abreviatura + (fresh.retaked ? " retaken" : " new") + "; " + Msg(SignedIn<ProcessController>().CreateNewProcess(999, 1, "1,1,1|", false)) + "; "
                        + Msg(SignedIn<ProcessController>().CreateNewProcess(1, 1, "2,0,1|", false)) + ": " + ProcessModel.GetTestsActual(Convert.ToInt32(Sql("SELECT MAX(id_persona_proceso) FROM [ElrerioUser].[Persona_Proceso]").Rows[0][0])).Single().abreviatura + " new";
                case "interviews":   // two interviewers of the vacancy, with both competences and with one; the latter's competence dropped, then an unknown one
                    // People 2 and 3 become interviewers of vacancy 1. Person 2 gets competences 1
                    // and 2, and person 3 only competence 2, so the count of evaluated competences
                    // is 2.
                    SqlServer.SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Entrevistador] (id_persona, id_vacante) VALUES (2, 1), (3, 1)");
                    var interviewers = (List<InterviewerItem>)SignedIn<PersonController>().GetInterviewers(1).Data;
                    SignedIn<PersonController>().InterviewCompetenceIns(1, 2, new[] { 1, 2 });
                    SignedIn<PersonController>().InterviewCompetenceIns(1, 3, new[] { 2 });
                    var assigned = ((List<CompetenceItem>)SignedIn<PersonController>().GetCompetences(1).Data).Count(c => c.Evaluated);
                    int third;
                    // Single requires person 3's interview to hold exactly one competence row;
                    // that row's id is the one dropped next.
                    using (var context = new Entities())
                        third = (from e in context.Entrevista join c in context.Entrevista_VarCompetencias on e.id_entrevista equals c.id_entrevista
                                 where e.id_persona == 3 select c.id_entrevista_competencia).Single();
                    // Each drop answer is printed exactly as the action returns it: first the real
                    // row, then an id no row has.
                    return string.Join(",", interviewers.Select(i => i.FullName)) + "; " + assigned + " assigned; "
                        + SignedIn<PersonController>().PersonInterviewCompetenceDrop(third).Data + " dropped; " + SignedIn<PersonController>().PersonInterviewCompetenceDrop(999999).Data;
                case "photo":   // a PNG and a GIF portrait; a PDF, which the upload leaves out; a PNG once the candidate is another company's (2)
                    var shown = new List<string>();
                    // For each upload, the stored photo is compared before and after. The result
                    // is "stored" when the answer is a gif data URI of the new bytes and the bytes
                    // changed, and "left" when the answer is empty and the bytes are unchanged.
                    // Anything else prints the raw answer. A null photo counts as empty, and the
                    // extension is lower-cased, so "Retrato.PNG" reads "png".
                    foreach (var file in new[] { new Upload("Retrato.PNG", Picture(ImageFormat.Png)), new Upload("retrato.gif", Picture(ImageFormat.Gif)), new Upload("retrato.pdf", new byte[] { 37, 80, 68, 70 }) })
                    {
                        var before = Photo();
                        var src = (string)OnSite(SignedIn<PersonController>(), file).UpdateProfilePhoto(5).Data;
                        var after = Photo();
                        string ext = Path.GetExtension(file.FileName).TrimStart('.').ToLower();
                        shown.Add(src == "data:image/gif;base64," + Convert.ToBase64String(after ?? new byte[0]) && !(before ?? new byte[0]).SequenceEqual(after) ? ext + " stored"
                            : src == "" && (before ?? new byte[0]).SequenceEqual(after ?? new byte[0]) ? ext + " left" : ext + ": " + src);
                    }
                    // With the candidate moved to company 2, any InvalidOperationException from
                    // the upload is swallowed, and only the stored bytes decide the verdict.
                    Sql("UPDATE [ElrerioUser].[Persona] SET id_empresa = 2 WHERE id_persona = 5");
                    var theirs = Photo();
                    try { OnSite(SignedIn<PersonController>(), new Upload("retrato.png", Picture(ImageFormat.Png))).UpdateProfilePhoto(5); } catch (InvalidOperationException) { }
                    shown.Add(theirs.SequenceEqual(Photo()) ? "another company's png left" : "another company's png stored");
                    return string.Join("; ", shown);
                case "folder permission":   // the vacancy private to two recruiters; private with none chosen
                    var folder = SignedIn<FolderController>();
                    // RecruiterStr lists users 1 and 7. The permission lambda prints privacy, then
                    // the selected user values in sorted order, or "none" when no user is
                    // selected.
                    folder.FolderPermissionUpd(new VM_FolderPermission { FolderId = 1, FolderName = "Vacante de analista", IsPrivate = true, RecruiterStr = "1|7|" });
                    Func<string> permission = () => (((VM_FolderPermission)SignedIn<FolderController>().FolderPermission(1).Model).IsPrivate ? "private " : "public ")
                        + (string.Join(",", ((List<SelectListItem>)SignedIn<FolderController>().FolderPermissionUsers(1).Data).Where(u => u.Selected).Select(u => u.Value).OrderBy(v => v)) is string s && s != "" ? s : "none");
                    string first = permission();
                    // The second update leaves RecruiterStr out, so the folder stays private with
                    // no recruiter chosen.
                    folder.FolderPermissionUpd(new VM_FolderPermission { FolderId = 1, FolderName = "Vacante de analista", IsPrivate = true });
                    return first + "; " + permission();
                case "favourite":   // the profile card saved as favourite of the candidate's two processes by two users with no notice yet; a process of nobody
                    // Users 7 and 8 start with no notices. A second process for person 5 is added
                    // with the next id, and the cleanup later removes it because it lies past
                    // lastProcess.
                    SqlServer.SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Notificacion_Documento] WHERE id_usuario IN (7, 8)");
                    SqlServer.SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Persona_Proceso] (id_persona_proceso, id_persona, id_puesto, id_vacante, id_reclutador, id_estatus_persona, id_estatus_proceso, fecha_registro, envio_datos, bit_contado, bit_recordado) SELECT MAX(id_persona_proceso) + 1, 5, 1, 1, 1, 1, 1, '2024-01-02', 0, 0, 0 FROM [ElrerioUser].[Persona_Proceso]");
                    long second = Convert.ToInt64(SqlServer.SqlServerFixture.Sql("SELECT MAX(id_persona_proceso) FROM [ElrerioUser].[Persona_Proceso]").Rows[0][0]);
                    var card = PersonModel.PersonProcessInfoGet(1, 5, 1, 7, 1).Profile;
                    // Every save sends the profile card read from process 1 back unchanged with
                    // the favourite flag set, so only the favourite rows can differ.
                    Func<PersonController, long, bool> save = (person, pp) => (bool)person.UpdateProfile(pp, card.FirstName, card.MiddleName, card.LastName, card.LastNameSecond, card.Gender,
                        card.Email, card.JobPositionId, card.PersonStatusId, card.PersonProcessStatusId, card.BirthdayStr, true, card.Phone, card.Notes, card.KeyResource, card.PersonalId, null, null, null, null, null, null).Data;
                    // Users 7 and 8 each save both processes, giving four answers. The
                    // Persona_Usuario rows are printed as user:1 for process 1 and user:2 for the
                    // second one, sorted. Process 999 ends the row.
                    var saves = new[] { SignedIn<PersonController>(), SignedIn<PersonController>("colaborador", 8, "Colaborador") }.SelectMany(person => new[] { save(person, 1), save(person, second) }).ToList();
                    using (var context = new Entities())
                        return string.Join(",", saves) + "; " + string.Join(",", context.Persona_Usuario.Where(u => u.id_persona_proceso == 1 || u.id_persona_proceso == second).ToList()
                            .Select(u => u.id_usuario + ":" + (u.id_persona_proceso == 1 ? 1 : 2)).OrderBy(u => u)) + "; " + save(SignedIn<PersonController>(), 999);
                case "linked document":   // the candidate's file downloaded; once the candidate is another company's (2), its download, drop and an upload over it
                    // A three-byte document is linked to person 5, and its id is then found by
                    // file name. The download lambda reports an ArgumentNullException as "no
                    // file".
                    Sql("INSERT INTO [ElrerioUser].[Documento_Vinculado_Persona] (id_documento_vinculado, id_persona, fecha_registro, nombre_archivo, archivo_binario, bit_activo) VALUES (1, 5, @p0, 'a.pdf', @p1, @p2)",
                        DateTime.Today, new byte[] { 1, 2, 3 }, true);
                    int doc = Convert.ToInt32(Sql("SELECT id_documento FROM [ElrerioUser].[Documento_Vinculado_Persona] WHERE id_persona = 5 AND nombre_archivo = 'a.pdf'").Rows[0][0]);
                    Func<string> download = () => { try { return ((FileContentResult)SignedIn<PersonController>().downloadLinkedDocument(doc, "a.pdf")).FileContents.Length + " bytes"; } catch (ArgumentNullException) { return "no file"; } };
                    string own = download();
                    Sql("UPDATE [ElrerioUser].[Persona] SET id_empresa = 2 WHERE id_persona = 5");
                    // After the move to company 2, the download, the drop and the upload over the
                    // document are all attempted. Reading the row back shows whether its bytes and
                    // active flag were kept; "gone" means the row no longer exists.
                    string other = download() + ", " + Msg(SignedIn<PersonController>().PersonLinkedDocumentDrop(doc));
                    OnSite(SignedIn<PersonController>(), new Upload("b.pdf", new byte[] { 9 })).PersonLinkedDocumentIns(new PersonLinkedDocument { DocumentId = doc, PersonId = 7, LinkedDocumentId = 1 });
                    var kept = Sql("SELECT archivo_binario, bit_activo FROM [ElrerioUser].[Documento_Vinculado_Persona] WHERE id_documento = @p0", doc).Rows;
                    return own + "; " + other + ", " + (kept.Count == 1 ? string.Join(",", (byte[])kept[0][0]) + " " + kept[0][1] : "gone");
                case "registration link":   // a candidate registered through a vacancy's registration link goes on to the tests; another caller, for that candidate
                    // The short URL ties vacancy 1 of company 1 to user 7, and the cleanup deletes
                    // it by its guid.
                    Sql("INSERT INTO [ElrerioUser].[ShortURL] (nombre, guid_url, id_vacante, id_puesto, id_lenguaje, id_empresa, id_usuario) VALUES ('Liga', 'liga', 1, 1, 1, 1, 7)");
                    var link = OnSite(new HomeController());
                    var registered = (ShortUrlResult)link.SavePersonalInformation(new VM_CandidateShortUrl { Notas = "liga", CompanyId = 1, NameFirst = "Luis", LastNameFirst = "Liga",
                        Email = "luis@example.com", BirthdayStr = "15/03/1992", Gender = GenderEnum.Male, itisVacancy = true, VacancyId = "1", txtfolders = "1", JobPositionId = 1, SelectedTestsProgram = "1,false|" }).Data;
                    // A URL holding "?EsGuid=" counts as a token. The second call uses a fresh
                    // controller, and OnSite gives it its own empty session, so nothing the
                    // registration kept in the first session is available to it.
                    Func<HomeController, string> token = home => { var url = (ShortUrlResult)home.goCandidatetoInteractive(1, registered.Id, 1).Data; return url.IsSuccess + (url.Url.Contains("?EsGuid=") ? " token" : " no token"); };
                    return registered.Url + ", " + token(link) + "; " + token(OnSite(new HomeController()));
                case "registration without the key":   // a candidate saved while the people key setting (SQLKeyCode) is empty: the procedure's error, nothing kept
                    // The empty string is passed as the people key. Only the exception's type name
                    // is reported, followed by how many rows carry the address.
                    var unsaved = new VM_Candidate { NameFirst = "Mario", LastNameFirst = "Sinclave", Email = "mario@example.com", BirthdayStr = "15/03/1992", Gender = GenderEnum.Male, itisVacancy = true, VacancyId = "1", JobPositionId = 1 };
                    string error = "saved";
                    try { ProcessModel.RegisterOrUpdate(unsaved, 1, 7, ""); } catch (Exception e) { error = e.GetType().Name; }
                    return error + ", " + Sql("SELECT id_persona FROM [ElrerioUser].[Persona] WHERE correo_electronico = 'mario@example.com'").Rows.Count + " kept";
                default:   // the Helper administrator's address; an address nobody has
                    // A uniquely named temporary folder acts as the hosted site's root and is
                    // removed recursively in the finally block.
                    var site = Path.Combine(Path.GetTempPath(), "helper" + Guid.NewGuid().ToString("N"));
                    try
                    {
                        Func<string> stored = () => { using (var context = new Entities()) return context.Usuario.Single(u => u.id_usuario == 7).password; };
                        string old = stored();
                        var home = Hosted(site, new HomeController());
                        string answer = null;
                        // The password is compared before and after the request. When it changed,
                        // the mail must hold the decrypted new password, written as the message
                        // body is encoded in the stored mail.
                        string mail = Site.MainSiteFixture.Mailed(() => answer = ((ProcessResult)home.Remember("helperadmin@example.com").Data).Msg);
                        string now = stored();
                        answer += now == old ? ", same password" : mail.Contains("Su usuario es helperadmin y su nueva contrase=C3=B1a " + Encryption.Decrypt(now)) ? ", new password delivered" : ", new password not delivered";
                        // An address no user has gives only the action's message, and no password
                        // check is made.
                        return answer + "; " + ((ProcessResult)home.Remember("nadie@example.com").Data).Msg;
                    }
                    finally { Directory.Delete(site, true); }
            }
        }

        // A controller of a request the site serves (HttpContext.Current): the domain hosted with the site's settings as its Web.config
        // (the model's context, once used, keeps the connection it read before).
        static T Hosted<T>(string dir, T controller) where T : Controller
        {
            // The domain's own configuration file becomes the hosted site's Web.config. The
            // SetData keys make the domain look like a hosted application rooted at dir, and
            // HttpContext.Current serves the code that reads the current request. These settings
            // stay in the domain until InHelper unloads it.
            Directory.CreateDirectory(dir);
            File.Copy(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, Path.Combine(dir, "Web.config"));
            AppDomain.CurrentDomain.SetData(".appPath", dir + "/");
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".hostingVirtualPath", "/");
            AppDomain.CurrentDomain.SetData(".hostingInstallDir", "/");
            AppDomain.CurrentDomain.SetData(".appId", "helper");
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://127.0.0.1/Home/Remember", ""), new HttpResponse(new StringWriter()));
            return OnSite(controller);
        }
    }
}
