/*
 * Module codes with gaps in their values: NONE is 0, the others 3, 6, 10 and 11.
 */
namespace DORBETRA.Elrerio.Utility.Enums
{
     public enum ModuleEnum
    {
        NONE  = 0,
        ENT = 3 ,
        PSI = 6 ,
        COMP = 10 ,
        REQ = 11 ,
    }
}
