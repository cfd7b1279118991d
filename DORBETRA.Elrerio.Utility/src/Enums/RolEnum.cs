/*
 * Role codes numbered 0 to 13; casting an int outside that range gives an unnamed value.
 */
namespace DORBETRA.Elrerio.Utility.Enums
{
    public enum RolEnum
    {
        PA = 0,
        FA = 1,
        SP = 2,
        CN = 3,
        CA = 4,
        SA = 5,
        ADM = 6,
        LIM = 7,
        FAD = 8,
        FLI = 9,
        FIN = 10,
        TecTestADM = 11,
        TecTestEVA = 12,
        TecTestINT = 13
    }
}
