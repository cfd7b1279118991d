/*
 * Declares an enumeration with no named members in the utility enums namespace.
 */
namespace DORBETRA.Elrerio.Utility.Enums
{
    public enum SystemEnum
    {
    }
}
