using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests.Site
{
    // Uses the main site on 127.0.0.1:8081, starting it with `bash start.sh main` (database, licence service, fastcgi,
    // nginx) when it does not answer.
    public class MainSiteFixture
    {
        public const string LoginUrl = "http://127.0.0.1:8081/Common/Login.aspx";

        public MainSiteFixture()
        {
            try { Get(); return; }
            catch (WebException) { }
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "start.sh"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            var p = Process.Start(new ProcessStartInfo("bash", "start.sh main") { WorkingDirectory = root, UseShellExecute = false });
            p.WaitForExit();
            if (p.ExitCode != 0) throw new InvalidOperationException("start.sh main failed");
            for (int i = 0; ; i++)
            {
                try { Get(); return; }
                catch (WebException) when (i < 90) { System.Threading.Thread.Sleep(2000); }
            }
        }

        public static string Get()
        {
            using (var web = new WebClient { Encoding = Encoding.UTF8 })
                return web.DownloadString(LoginUrl);
        }

        // Posts the sign-in form of a fresh copy of the page with the given user name and password.
        public static string SignIn(string user, string password)
        {
            return Post((page, form) =>
            {
                var login = Regex.Match(page, "name=\"([^\"]*logStartSession\\$)UserName\"").Groups[1].Value;
                form[login + "UserName"] = user;
                form[login + "Password"] = password;
                form[login + "LoginButton"] = "Entrar";
            });
        }

        // Posts the password recovery form ("¿Olvidó su contraseña?") of a fresh copy of the page with the given e-mail.
        public static string Recover(string email)
        {
            return Post((page, form) =>
            {
                var box = Regex.Match(page, "name=\"([^\"]*)TxtUsr2\"").Groups[1].Value;
                form[box + "TxtUsr2"] = email;
                form[box + "BtnSend"] = "Enviar";
            });
        }

        static string Post(Action<string, NameValueCollection> fill)
        {
            var page = Get();
            var form = new NameValueCollection();
            foreach (Match m in Regex.Matches(page, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            fill(page, form);
            using (var web = new WebClient { Encoding = Encoding.UTF8 })
                return Encoding.UTF8.GetString(web.UploadValues(LoginUrl, form));
        }

        // The messages that the mail server (build/services.sh) kept in run/mail while the action ran, as their text with the
        // quoted-printable line breaks joined.
        public static string Mailed(Action send)
        {
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "start.sh"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            var box = Path.Combine(root, "run", "mail", "new");
            var before = Directory.Exists(box) ? Directory.GetFiles(box) : new string[0];
            send();
            return string.Join("\n", Directory.GetFiles(box).Except(before).Select(f => Regex.Replace(File.ReadAllText(f), "=\r?\n", "")));
        }
    }

    [CollectionDefinition("MainSite")]
    public class MainSiteCollection : ICollectionFixture<MainSiteFixture> { }

    [Collection("MainSite")]
    public class LoginPageTests
    {
        [Fact]
        public void SignInPageShowsItsLoginForm()
        {
            var page = MainSiteFixture.Get();
            Assert.Contains("logStartSession$UserName", page);
            Assert.Contains("logStartSession$Password", page);
            Assert.Contains("logStartSession$LoginButton", page);
        }

        // An empty user name is refused by the page's own validation before the licence check;
        // a filled-in one reaches the check, which finds no key.
        [Theory]
        [InlineData("", "Escriba su usuario.", "Llave no encontrada.")]
        [InlineData("admin", "Llave no encontrada.", "Escriba su usuario.")]
        public void SignInAnswers(string user, string shown, string notShown)
        {
            var page = MainSiteFixture.SignIn(user, "admin");
            Assert.Contains(shown, page);
            Assert.DoesNotContain(notShown, page);
        }

        // "¿Olvidó su contraseña?" with a seed user's address: the account gets a new password and its history row, and one
        // message with its login and that password arrives; an address nobody has gets the page's alert.
        [Fact]
        public void RecoveryMailsANewPassword()
        {
            using (Tests.SqlServer.SqlServerFixture.Keep("[ElrerioUser].[Usuario]", "id_usuario", 3, true))
            using (Tests.SqlServer.SqlServerFixture.Keep("[ElrerioUser].[Historia_Usuario]", "id_usuario", 3))
            {
                Func<string> stored = () => (string)Tests.SqlServer.SqlServerFixture.Sql("SELECT password FROM [ElrerioUser].[Usuario] WHERE id_usuario = 3").Rows[0][0];
                string old = stored(), page = null;
                string mail = MainSiteFixture.Mailed(() => page = MainSiteFixture.Recover("consulta@example.com"));
                string password = stored();
                Assert.Contains("Datos enviados con éxito.", page);
                Assert.NotEqual(old, password);
                Assert.Equal(1, Tests.SqlServer.SqlServerFixture.Sql("SELECT 1 FROM [ElrerioUser].[Historia_Usuario] WHERE id_usuario = 3 AND password = @p0", password).Rows.Count);
                Assert.Contains("To: consulta@example.com", mail);
                Assert.Contains("Su usuario es consulta y su nueva contrase=C3=B1a " + DORBETRA.Elrerio.Utility.Encryption.Decrypt(password) + ".", mail);
                Assert.Contains("alert('El correo electrónico que proporciono no se encuentra registrado para este sistema.');", MainSiteFixture.Recover("nadie@example.com"));
            }
        }

        // The Helper's hand-off posts a one-time token (GuidCA) of a user: the page uses it up and signs that user in.
        [Fact]
        public void HandOffTakesTheUserOfItsOneTimeToken()
        {
            string guid = Guid.NewGuid().ToString();
            Tests.SqlServer.SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Codigos_Guids] (codigo_guid, id_usuario, bit_activo, fecha_registro) VALUES (@p0, 1, @p1, @p2)", guid, true, DateTime.Now);
            string page;
            using (var web = new WebClient { Encoding = Encoding.UTF8 })
                page = Encoding.UTF8.GetString(web.UploadValues(MainSiteFixture.LoginUrl, new NameValueCollection { { "GuidCA", guid } }));
            Assert.Contains("value=\"admin\"", page);
            Assert.Empty(Tests.SqlServer.SqlServerFixture.Sql("SELECT 1 FROM [ElrerioUser].[Codigos_Guids] WHERE codigo_guid = @p0", guid).Rows);
        }
    }
}
