/*
 * Scales an AutoCAD 3D vector to unit length by dividing each component by the vector's Euclidean
 * length.
 */
using System;

using Autodesk.AutoCAD.Geometry;

using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc
{
    public class AcadUtils
    {

        public AcadUtils()
        {
        }

        // ============================================================================
        /// <summary>
        /// Normalize input 3d vector
        /// </summary>
        /// <param name="v3d"></param>
        /// <returns></returns>
        /// ============================================================================
        public Vector3d NormalizeVector3D(Vector3d v3d)
        {
            double x = v3d.X;
            double y = v3d.Y;
            double z = v3d.Z;

            // d is the vector's length: for (3, 0, 4), d = 5 and the result is (0.6, 0, 0.8); a
            // zero vector gives d = 0 and NaN components.
            double d = Math.Sqrt(Math.Pow(x, 2) + Math.Pow(y, 2) + Math.Pow(z, 2));
            x /= d;
            y /= d;
            z /= d;

            Vector3d retVec = new Vector3d(x, y, z);

            return retVec;
        }
    }
}
