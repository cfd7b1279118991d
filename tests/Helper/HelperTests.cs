using System;
using System.IO;
using System.Linq;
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
    }
}
