/*
 * Declares two parameterless callbacks that request business structures and companies by structure
 * level.
 */
namespace DORBETRA.Olympus.Views.CustomControls.Delegates
{
    public delegate void GetEstructuraNegociosHandler();

    public delegate void GetCompaniesByStructureLevelHandler();
}
