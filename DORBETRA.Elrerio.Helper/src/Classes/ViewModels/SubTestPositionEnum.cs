namespace DORBETRA.Elrerio.Helper.Classes.ViewModels
{
    /// <summary>
    /// Positions (Seccion_Cuestionario.posicionamiento) of the intelligence test's sub-tests: the
    /// series run from 11 to 20.
    /// </summary>
    public enum SubTestPositionEnum
    {
        IA_Quantitative_First = 11,
        IA_Verbal_Second = 20
    }
}
