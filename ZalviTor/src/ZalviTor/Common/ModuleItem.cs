/*
 * Simple id and name pair with settable properties and an optional two-value constructor.
 */
namespace ZalviTor.Common
{
    public class ModuleItem
    {
        public string id { get; set; }
        public string nombre { get; set; }


        public ModuleItem() { }
        public ModuleItem(string pId, string pNombre) 
        {
            id = pId;
            nombre = pNombre;
        }
    }
}
