/*
 * Pairs two integer identifiers, exposed as public fields rather than properties.
 */
namespace DORBETRA.Elrerio.Helper.Classes.Entitys
{
    public class IdId
    {
        public int Id;
        public int Id2;
    }
}
