/*
 * Enumerates fields by name; its only member, nombre, is 1.
 */
namespace DORBETRA.Elrerio.Helper.Classes.Enums
{
    public enum Field
    {
        nombre = 1
    }
}
