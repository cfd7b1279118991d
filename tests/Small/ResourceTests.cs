/*
 * Checks that the resource classes return non-empty text and keep format placeholders, that
 * MultiLangUtils reads its text and language through the current HTTP session, and that
 * DisplayLanguageAttribute gives a fixed label for an unknown key.
 */
using System.IO;
using System.Web;
using System.Web.SessionState;
using DORBETRA.Elrerio.Language;
using MultiLanguage.Utils;
using Xunit;

namespace Tests.Small
{
    public class ResourceTests
    {
        [Fact]
        public void Resource_class_reads_its_text_and_keeps_the_format_placeholder()
        {
            Assert.False(string.IsNullOrEmpty(LngPyxoomInt.PadLockKeyNotFound));
            Assert.Contains("P4", string.Format(LngElrerioInt.Test, "P4"));
            Assert.False(string.IsNullOrEmpty(Platform.Required));
        }

        [Fact]
        public void MultiLangUtils_reads_the_text_of_the_session_language()
        {
            // Builds a bare request with an empty in-process session, so the asserted es-MX is
            // what comes back when no language was stored.
            var context = new HttpContext(new HttpRequest("", "http://127.0.0.1/", ""), new HttpResponse(TextWriter.Null));
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = context;
            try
            {
                Assert.Contains("{0}", MultiLangUtils.GetString("Label.SectionTimeSec"));
                Assert.Equal("es-MX", MultiLangUtils.GetCurrentLanguage());
            }
            finally
            {
                // Cleared in finally, so a failed assert leaves no context for later tests on this
                // thread.
                HttpContext.Current = null;
            }
        }

        [Theory]
        [InlineData("PersonFullName", false)]
        [InlineData("NoSuchKey", true)]
        public void DisplayLanguage_shows_the_text_or_the_fixed_label(string key, bool missing)
        {
            var name = new DisplayLanguageAttribute(key, typeof(LngPyxoomHelper)).DisplayName;
            // Only the unknown key may yield the fixed label.
            Assert.Equal(missing, name == "Recurso no encontrado");
        }
    }
}
