/*
 * Log levels numbered 0 to 5, from All up to Fatal.
 */
namespace DORBETRA.Elrerio.Utility.Enums
{
    public enum LogEnum
    {
        All = 0,
        Info = 1,
        Warn = 2,
        Debug = 3,
        Error = 4,
        Fatal = 5,

    }
}
