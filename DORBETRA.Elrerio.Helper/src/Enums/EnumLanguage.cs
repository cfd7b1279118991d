/*
 * Numbers two languages, Spanish as 1 and English as 2.
 */
namespace DORBETRA.Elrerio.Helper.Enums
{
    public enum EnumLanguage
    {
        SPANISH = 1,
        ENGLISH = 2
    }
}
