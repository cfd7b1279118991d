/*
 * Holds a parameter id with its description and its value, both stored as text.
 */
namespace DORBETRA.Elrerio.Helper.Classes.Entitys
{
    public class Parameter
    {
        public int idParam { get; set; }
        public string description { get; set; }
        public string valor { get; set; }
    }
}
