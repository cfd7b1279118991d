/*
 * Holds a long and two ints as public fields, all zero by default.
 */
namespace DORBETRA.Elrerio.Helper.Classes.Capture
{
    public class TS
    {
        public long e;
        public int s;
        public int t;
        
    }
}
