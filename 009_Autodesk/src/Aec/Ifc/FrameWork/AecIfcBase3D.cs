/*
 * Stores a point's X, Y and Z as public, writable doubles; the parameterless constructor sets all
 * three to zero.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
    public abstract class AecIfcBase3D
    {
        public double X;
        public double Y;
        public double Z;

        public AecIfcBase3D(double x, double y, double z)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
        }

        public AecIfcBase3D()
        {
            this.X = 0;
            this.Y = 0;
            this.Z = 0;
        }
    }
}
