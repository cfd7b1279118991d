using DORBETRA.Elrerio.Language;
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

        [Theory]
        [InlineData("PersonFullName", false)]
        [InlineData("NoSuchKey", true)]
        public void DisplayLanguage_shows_the_text_or_the_fixed_label(string key, bool missing)
        {
            var name = new DisplayLanguageAttribute(key, typeof(LngPyxoomHelper)).DisplayName;
            Assert.Equal(missing, name == "Recurso no encontrado");
        }
    }
}
