/*
 * Holds a menu entry's title, description and target URL.
 */
namespace DORBETRA.Elrerio.Helper.Classes.Entitys
{
    public class UrlMenu
    {
        public string title { get; set; }
        public string description { get; set; }
        public string url { get; set; }
    }
}
