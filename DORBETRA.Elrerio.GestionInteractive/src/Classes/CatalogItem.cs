/*
 * Pairs an integer id with a name; serie and question view models reuse it for instructions, chars
 * and default answers.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Classes
{
    public class CatalogItem
    {
        public int Id;
        public string Name;
    }
}
