using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Principal;
using System.Web;
using System.Web.Mvc;
using System.Web.Optimization;
using System.Web.Routing;
using DORBETRA.Elrerio.Helper.Controllers;
using DORBETRA.Elrerio.Helper.Enums;
using DORBETRA.Elrerio.Helper.Models.Reports;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.Utility.Enums;
using Xunit;

namespace Tests.Helper
{
    public class HelperTests
    {
        // Sign-in to the Helper begins with the licence check: with no licence service to ask, the login page comes back
        // with the site's refusal and nobody is signed in.
        [Fact]
        public void Login_refuses_without_the_licence_service()
        {
            var context = new HttpContext(new HttpRequest("", "http://127.0.0.1/Home/Login", ""), new HttpResponse(new StringWriter()));
            context.User = new GenericPrincipal(new GenericIdentity(""), new string[0]);
            var controller = new HomeController();
            controller.ControllerContext = new ControllerContext(new HttpContextWrapper(context), new RouteData(), controller);

            Assert.IsType<ViewResult>(controller.Login(null));

            Assert.Contains(controller.ModelState[string.Empty].Errors, e => e.ErrorMessage == LngGeneral.PadLockServiceNotFound);
        }

        // The pace plugin's stylesheet and script are two bundles, each under its own name.
        [Fact]
        public void Pace_style_and_script_are_two_bundles()
        {
            var bundles = new BundleCollection();
            DORBETRA.Elrerio.Helper.BundleConfig.RegisterBundles(bundles);

            Assert.IsType<ScriptBundle>(bundles.GetBundleFor(BundleProps.pace));
            Assert.Equal("~/Content/Plugins/pace/pace-theme-corner-indicator.css", Assert.IsType<StyleBundle>(bundles.GetBundleFor(BundleProps.csspace)).Files.Single());
        }

        // Age in years for the reports: one less until this year's birthday has come.
        [Theory]
        [InlineData(30, 0, 30)]
        [InlineData(30, 1, 29)]
        [InlineData(30, -1, 30)]
        public void Age_counts_the_birthday(int years, int daysAhead, int age)
        {
            var birthday = DateTime.Today.AddYears(-years).AddDays(daysAhead);

            Assert.Equal(age, new ModelPsychometric().GetAge(birthday));
        }

        // The gender is stored as the letter the profile reads back ("M" is male, any other letter female).
        [Theory]
        [InlineData(GenderEnum.Female, "F")]
        [InlineData(GenderEnum.Male, "M")]
        public void Gender_is_stored_as_its_letter(GenderEnum gender, string letter)
        {
            Assert.Equal(letter, gender.ToLetter());
        }

        // A script's call whose action throws while custom errors are on gets the message with an error status, in the Helper
        // and in GestionInteractive.
        [Theory]
        [InlineData(typeof(BaseController))]
        [InlineData(typeof(DORBETRA.Elrerio.GestionInteractive.Controllers.BaseController))]
        public void Failed_script_call_answers_with_an_error_status(Type controller)
        {
            var site = new ScriptSite();
            var failure = new ExceptionContext { HttpContext = site, Exception = new InvalidOperationException("Sin datos") };
            controller.GetMethod("OnException", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Activator.CreateInstance(controller), new object[] { failure });

            Assert.Equal("Sin datos", ((JsonResult)failure.Result).Data);
            Assert.Equal(500, site.Response.StatusCode);
        }

        class ScriptSite : HttpContextBase
        {
            readonly HttpResponseBase response = new Answer();
            public override bool IsCustomErrorEnabled => true;
            public override HttpRequestBase Request => new Call();
            public override HttpResponseBase Response => response;
            class Call : HttpRequestBase { public override NameValueCollection Headers => new NameValueCollection { { "X-Requested-With", "XMLHttpRequest" } }; }
            class Answer : HttpResponseBase
            {
                public override int StatusCode { get; set; } = 200;
                public override bool TrySkipIisCustomErrors { get; set; }
                public override void Clear() { }
            }
        }
    }
}
