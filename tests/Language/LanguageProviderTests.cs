/*
 * Checks LanguageProvider's culture mapping: null and "es" become es-MX, "en-GB" becomes en-US,
 * and "fr-FR" passes through unchanged. It also checks that GetCultureInfo falls back to the
 * thread's UI culture when the language has no culture set.
 */
using System.Globalization;
using System.Threading;
using DORBETRA.Elrerio.Language;
using Xunit;

namespace Tests.Language
{
    public class LanguageProviderTests
    {
        [Theory]
        [InlineData(null, "es-MX")]
        [InlineData("es", "es-MX")]
        [InlineData("en-GB", "en-US")]
        [InlineData("fr-FR", "fr-FR")]
        public void SetCultureInfo_maps_the_language_to_the_culture_the_program_supports(string lang, string expected)
        {
            // The UI culture is saved and restored in finally, so a failing assertion cannot leave
            // another culture on the test thread.
            var before = Thread.CurrentThread.CurrentUICulture;
            try
            {
                LanguageProvider.SetCultureInfo(lang);
                Assert.Equal(expected, Thread.CurrentThread.CurrentUICulture.Name);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = before;
            }
        }

        /// <summary>
        /// A stub whose ICulture stays null and whose resource manager is null, which drives
        /// GetCultureInfo into its fallback.
        /// </summary>
        class Language : ILanguage
        {
            public System.Resources.ResourceManager IResourceManager => null;
            public CultureInfo ICulture { get; set; }
        }

        [Fact]
        public void GetCultureInfo_without_a_culture_gives_the_thread_UI_culture()
        {
            Assert.Equal(Thread.CurrentThread.CurrentUICulture.Name, LanguageProvider.GetCultureInfo(new Language()));
        }
    }
}
