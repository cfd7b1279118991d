/*
 * Pairs a numeric id with its display text as one catalog entry.
 */
namespace DORBETRA.Elrerio.Helper.Classes.Entitys
{
    public class Catalog
    {
        public int Id { get; set; }
        public string Text { get; set; }

    }
}
