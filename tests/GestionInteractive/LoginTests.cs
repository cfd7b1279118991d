/*
 * Starts the test database and registers the site's connection string once, before any
 * SqlServer-collection test runs. DatabaseFixture climbs from the test binaries' folder to the
 * folder holding build/db.sh and runs that script with bash. It then copies the one connection
 * string in the site's Web.config, swapping the port for TDSPORT. LoginTests opens the sign-in
 * page as an anonymous visitor and checks its language choices.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Xml.Linq;
using DORBETRA.Elrerio.GestionInteractive.Controllers;
using Xunit;

namespace Tests.GestionInteractive
{
    // Starts the database (build/db.sh: PostgreSQL with db/ and the SQL Server stand-in) and gives the test run the site's
    // own "Entities" connection string from its Web.config (the stand-in's port from TDSPORT, as db.sh takes it).
    public class DatabaseFixture
    {
        public DatabaseFixture()
        {
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "build", "db.sh"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            var p = Process.Start(new ProcessStartInfo("bash", "build/db.sh start") { WorkingDirectory = root, UseShellExecute = false });
            p.WaitForExit();
            // A failed start stops the fixture before any connection string is registered.
            if (p.ExitCode != 0) throw new InvalidOperationException("build/db.sh start failed");
            // Single() requires exactly one add element under connectionStrings.
            var add = XDocument.Load(Path.Combine(root, "DORBETRA.Elrerio.GestionInteractive/src/Web.config")).Descendants("connectionStrings").Elements("add").Single();
            // Only the ",1433;" form is replaced: with TDSPORT=14330, "Server=host,1433;..."
            // becomes "Server=host,14330;...", and with TDSPORT unset the string stays as it is.
            var cs = add.Attribute("connectionString").Value.Replace(",1433;", "," + (Environment.GetEnvironmentVariable("TDSPORT") ?? "1433") + ";");
            // Added only when absent, so building the fixture again adds no duplicate.
            if (ConfigurationManager.ConnectionStrings["Entities"] == null)
                ConfigurationManager.ConnectionStrings.Add(new ConnectionStringSettings("Entities", cs, add.Attribute("providerName").Value));
        }
    }

    [Collection("SqlServer")]
    public class LoginTests
    {
        [Fact]
        public void Login_page_shows_the_sign_in_view_with_the_languages()
        {
            var context = new HttpContext(new HttpRequest("", "http://127.0.0.1/Home/Login", ""), new HttpResponse(new StringWriter()));
            // A GenericIdentity with an empty name reports IsAuthenticated as false, so the page
            // sees no signed-in user.
            context.User = new GenericPrincipal(new GenericIdentity(""), new string[0]);
            var controller = new HomeController();
            controller.ControllerContext = new ControllerContext(new HttpContextWrapper(context), new RouteData(), controller);

            var result = Assert.IsType<ViewResult>(controller.Login(null));

            Assert.Equal("es-MX", result.ViewData["Language"]);
            Assert.Contains((IEnumerable<SelectListItem>)result.ViewData["Languages"], l => l.Value == "es-MX");
        }
    }
}
