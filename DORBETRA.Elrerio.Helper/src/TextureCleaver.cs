/*
 * Defines a double-precision point and a range pairing two points.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    internal struct CleaverValueRange
    {
        /// <summary>
        /// Unassigned endpoints default to a point at zero, zero.
        /// </summary>
        internal PointD from1, to2;
    }

    public struct PointD
    {
        public double X;
        public double Y;
    }
}
