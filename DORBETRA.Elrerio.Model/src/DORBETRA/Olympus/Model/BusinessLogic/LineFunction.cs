namespace DORBETRA.Olympus.Model.BusinessLogic
{
    /// <summary>
    /// A point of a normalisation table (scale value X, percentage Y).
    /// </summary>
    public struct PointD
    {
        public double X;
        public double Y;
    }

    /// <summary>
    /// The line y = mx + b through two points of a normalisation table.
    /// </summary>
    public class LineFunction
    {
        private PointD _point1;
        private PointD _point2;
        private double _m;
        private double _b;

        public LineFunction(PointD p1, PointD p2)
        {
            _point1 = p1;
            _point2 = p2;
        }

        /// <summary>
        /// m and b stay 0 until CalculateMB is called.
        /// </summary>
        public LineFunction(float x1, float y1, float x2, float y2)
        {
            _point1.X = x1;
            _point1.Y = y1;
            _point2.X = x2;
            _point2.Y = y2;
        }

        /// <summary>
        /// Slope and intercept of the segment; a segment whose X does not increase keeps 0 and 0.
        /// </summary>
        public void CalculateMB()
        {
            if ((_point2.X - _point1.X) > 0)
            {
                _m = (_point2.Y - _point1.Y) / (_point2.X - _point1.X);
                _b = _point1.Y - (_m * _point1.X);
            }
        }

        public double GetY(double x)
        {
            if (_m != 0)
                return (_m * x) + _b;
            return _b;
        }

        public double GetX(double y)
        {
            if (_m > 0)
                return (y - _b) / _m;
            return 0;
        }
    }
}
