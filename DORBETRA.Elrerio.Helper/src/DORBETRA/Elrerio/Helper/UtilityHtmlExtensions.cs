using System.Web.Mvc;

namespace DORBETRA.Elrerio.Helper
{
    /// <summary>
    /// Small HTML pieces shared by the test helpers.
    /// </summary>
    internal static class UtilityHtmlExtensions
    {
        /// <summary>
        /// A label with the given text and, when given, css class.
        /// </summary>
        internal static string CreateLabel(string content, string className)
        {
            TagBuilder tag = new TagBuilder("label");
            if (className != null)
                tag.AddCssClass(className);
            if (content != null)
                tag.SetInnerText(content);
            return tag.ToString(TagRenderMode.Normal);
        }
    }
}
