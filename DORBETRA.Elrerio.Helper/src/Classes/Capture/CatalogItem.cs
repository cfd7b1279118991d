/*
 * Pairs an integer Id with a Name, both as public fields.
 */
namespace DORBETRA.Elrerio.Helper.Classes.Capture
{
    public class CatalogItem
    {
        public int Id;
        public string Name;      
    }       
}
