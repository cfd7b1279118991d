/*
 * Holds two string keys for company parameters as static fields of a sealed class.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Classes.Enums
{
    public sealed class ParamCompanyEnum
    {
        public static string ProcessCloseAuto = "bit_cierre_automatico";
        public static string TopCourses = "tope_cursos";
    }
}
