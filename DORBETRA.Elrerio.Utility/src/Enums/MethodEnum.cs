/*
 * Static strings for the HTTP method names POST and GET.
 */
namespace DORBETRA.Elrerio.Utility.Enums
{
    public class MethodEnum
    {
        public MethodEnum() { }
        public static string POST = "POST";
        public static string GET = "GET";
    }
}
