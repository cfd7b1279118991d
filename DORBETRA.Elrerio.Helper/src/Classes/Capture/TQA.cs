/*
 * Groups three integers, four nullable values, a string and one more integer as public fields.
 */
namespace DORBETRA.Elrerio.Helper.Classes.Capture
{
    public class TQA
    {
        public int e;
        public int q;
        public int a;       
        public int? M;
        public int? l;
        public decimal? n;
        public int? s;
        public string v;
        public int p;       
    }
    
}
