/*
 * Names of layout sections held as static strings, such as "scripts" and "styles".
 */
namespace DORBETRA.Elrerio.Utility.Enums
{
    public class LayoutSection
    {
        public LayoutSection() { }
        public static string content = "content";
        public static string scripts = "scripts";
        public static string styles = "styles";
    }
}
