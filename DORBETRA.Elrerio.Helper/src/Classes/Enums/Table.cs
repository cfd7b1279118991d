/*
 * Numbers two tables from 1, so default(Table), 0, names neither.
 */
namespace DORBETRA.Elrerio.Helper.Classes.Enums
{
    public enum Table
    {
        Perfil = 1,
        Puesto = 2
    }
}
