namespace DORBETRA.Elrerio.Helper.Models
{
    public class LineFunction
    {
        /// <summary>
        /// PointD fields are assigned member-wise in the float constructor, which works only if
        /// PointD is a struct.
        /// </summary>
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
        /// Builds the line without computing slope and intercept, so m and b stay 0 until
        /// CalculateMB is called.
        /// </summary>
        public LineFunction(float x1, float y1, float x2, float y2)
        {
            _point1.X = x1;
            _point1.Y = y1;
            _point2.X = x2;
            _point2.Y = y2;
        }

        /// <summary>
        /// This methos will check the points already setter to get
        /// the line coordenates.
        /// y = mx + b.
        /// </summary>
        public void CalculateMB()
        {
            // A segment whose X does not increase keeps m = 0 and b = 0. GetY and GetX then return
            // 0 for it.
            if ((_point2.X - _point1.X) > 0)
            {
                _m = (_point2.Y - _point1.Y) / (_point2.X - _point1.X);
                _b = _point1.Y - (_m * _point1.X);
            }
        }
        
        /// <summary>
        /// This method will return the Y value in the
        /// line equation.
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public double GetY(double x)
        {
            if (_m != 0)
                return (_m * x) + _b;

            return _b;
        }

        /// <summary>
        /// This method will return the X value in the
        /// line equation.
        /// </summary>
        /// <param name="y"></param>
        /// <returns></returns>
        public double GetX(double y)
        {
            // Only rising lines are inverted; a flat or falling segment yields 0. Example: for m =
            // 2 and b = 10, y = 30 gives x = 10.
            if (_m > 0)
                return (y - _b) / _m;

            return 0;
        }
    }
}
