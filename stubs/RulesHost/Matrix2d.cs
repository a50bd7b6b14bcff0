// Stand-in for the second CAD host's Matrix2d: not the real host.
using System;

namespace Inventor
{
    /// <summary>
    /// A 3x3 transform of the plane, rows by columns, acting on column vectors: the last column holds the
    /// translation.
    /// </summary>
    public class Matrix2d
    {
        private double[] m = new double[9];

        public Matrix2d() { SetToIdentity(); }

        public void SetToIdentity()
        {
            m = new double[9];
            m[0] = m[4] = m[8] = 1.0;
        }

        internal double[] Apply(double x, double y, double w)
        {
            var r = new double[3];
            for (int i = 0; i < 3; i++)
                r[i] = m[i * 3] * x + m[i * 3 + 1] * y + m[i * 3 + 2] * w;
            return r;
        }
    }
}
