/*
 * Numbers two schemas from 1, so default(Schema), 0, names neither.
 */
namespace DORBETRA.Elrerio.Helper.Classes.Enums
{
    public enum Schema
    {
        Pyxoom = 1,
        PyxoomUser = 2
    }       
}
