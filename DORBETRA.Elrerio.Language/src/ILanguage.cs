/*
 * Declares a contract that pairs a read-only resource manager with a settable culture.
 */
namespace DORBETRA.Elrerio.Language
{
    public interface ILanguage
    {
        System.Resources.ResourceManager IResourceManager { get; }
        System.Globalization.CultureInfo ICulture { get; set; }
    }
}
