/*
 * Holds a line through two points and computes its slope once, in the constructor.
 */
namespace BradaVik
{
    public class StraightLineModel
    {
        private double _x1;
        private double _y1;
        private double _x2;
        private double _y2;
        private double _slope;

        public StraightLineModel(double x1, double y1, double x2, double y2)
        {
            _x1 = x1;
            _x2 = x2;
            _y1 = y1;
            _y2 = y2;
            // Rise over run, e.g. (1,2) to (3,6) gives 4/2 = 2; equal x values give infinity, or
            // NaN for identical points, because double division does not throw.
            _slope = (y2 - y1)/(x2 - x1);
        }

        public double X1
        {
            get { return _x1; }
        }

        public double Y1
        {
            get { return _y1; }
        }

        public double X2
        {
            get { return _x2; }
        }

        public double Y2
        {
            get { return _y2; }
        }

        public double Slope
        {
            get { return _slope; }
        }
    }
}
