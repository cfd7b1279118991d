/*
 * Started and Closed alias ABT and CER (1 and 2); ProcessStatusCode repeats both codes.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Classes.Enums
{
    public enum ProcessStatusEnum
    {
        ABT = 1,
        CER = 2,
        Started = ABT,
        Closed = CER,
    }

    public enum ProcessStatusCode
    {
        ABT = 1,
        CER = 2,
    }
}
