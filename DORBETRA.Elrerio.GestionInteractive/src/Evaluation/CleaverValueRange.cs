/*
 * Holds two points, from1 and to2, each with double X and Y, as one value copied by value.
 */
using System.Data.Entity;
using System.Data.SqlClient;

namespace DORBETRA.Elrerio.GestionInteractive.Models.Evaluation
{
    struct CleaverValueRange
    {
        internal PointD from1;
        internal PointD to2;
    }

    public struct PointD
    {
        public double X;
        public double Y;
    }
}
