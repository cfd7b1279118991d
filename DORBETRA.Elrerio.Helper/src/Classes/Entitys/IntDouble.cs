/*
 * Pairs an integer with a double, exposed as two public fields.
 */
namespace DORBETRA.Elrerio.Helper.Classes.Entitys
{
    public class IntDouble
    {
        public int ValueInt;
        public double ValueDouble;
    }
}
