/*
 * Enumeration with two members, ANA1 and ANA2, numbered from 1 rather than 0.
 */
namespace DORBETRA.Elrerio.Utility.Enums
{
    public enum AnalytixParamEnum
    {
        ANA1 = 1,
        ANA2 = 2
    }
}
