/*
 * Wraps an Inventor Point whose coordinates are kept in the document's length units, converting to
 * database units only on demand through InDatabaseUnits. Arithmetic operators and methods first
 * pass both operands' UnitsType to CheckUnitsEquality with a label naming the operation, then act
 * on the raw coordinates, which are combined without conversion. Operators work on copies and
 * leave operands unchanged, whereas TranslateBy and TransformBy change this point's InvPoint in
 * place. Through PointOrMatrix the object presents itself as a point, with the matrix side null.
 */
using Inventor;

namespace Autodesk.iLogic.Types
{
    public class DocumentUnitsPoint : DocumentUnitsGeometry, PointOrMatrix
    {
        public DocumentUnitsPoint(InventorServerObject inventorServer, UnitsOfMeasure unitsOfMeasure, double x, double y, double z) :
            base(inventorServer, unitsOfMeasure) => InvPoint = inventorServer.TransientGeometry.CreatePoint(x, y, z);

        internal DocumentUnitsPoint(InventorServerObject inventorServer, UnitsOfMeasure unitsOfMeasure, Point point) : base(inventorServer, unitsOfMeasure) => InvPoint = point;

        /// <summary>
        /// The underlying Inventor point; its X, Y and Z are in UnitsType, not database units, and
        /// the X, Y and Z properties read and write it directly.
        /// </summary>
        internal Point InvPoint { get; private set; }

        public Point InDatabaseUnits
        {
            get
            {
                // Each coordinate is converted separately and a new Point is built, so editing the
                // returned object never changes this one; e.g. with millimetre units an X of 25
                // comes back as 2.5, since database lengths are centimetres.
                if (UnitsType != UnitsTypeEnum.kDatabaseLengthUnits)
                {
                    double x = 0, y = 0, z = 0;

                    x = UnitsOfMeasure.ConvertUnits(InvPoint.X, UnitsType, UnitsTypeEnum.kDatabaseLengthUnits);
                    y = UnitsOfMeasure.ConvertUnits(InvPoint.Y, UnitsType, UnitsTypeEnum.kDatabaseLengthUnits);
                    z = UnitsOfMeasure.ConvertUnits(InvPoint.Z, UnitsType, UnitsTypeEnum.kDatabaseLengthUnits);

                    return InventorServer.TransientGeometry.CreatePoint(x, y, z);
                }
                else
                {
                    return InvPoint.Copy();
                }
            }
            set
            {
                // The non-database branch converts each value back into UnitsType and writes into
                // the existing InvPoint; the other branch stores a copy, so later edits to the
                // passed Point do not reach this object.
                if (UnitsType != UnitsTypeEnum.kDatabaseLengthUnits)
                {
                    InvPoint.X = UnitsOfMeasure.ConvertUnits(value.X, UnitsTypeEnum.kDatabaseLengthUnits, UnitsType);
                    InvPoint.Y = UnitsOfMeasure.ConvertUnits(value.Y, UnitsTypeEnum.kDatabaseLengthUnits, UnitsType);
                    InvPoint.Z = UnitsOfMeasure.ConvertUnits(value.Z, UnitsTypeEnum.kDatabaseLengthUnits, UnitsType);
                }
                else
                {
                    InvPoint = value.Copy();
                }
            }
        }

        public double X
        {
            get
            {
                return InvPoint.X;
            }
            set
            {
                InvPoint.X = value;
            }
        }

        public double Y
        {
            get
            {
                return InvPoint.Y;
            }
            set
            {
                InvPoint.Y = value;
            }
        }

        public double Z
        {
            get
            {
                return InvPoint.Z;
            }
            set
            {
                InvPoint.Z = value;
            }
        }

        /// <summary>
        /// Lets APIs that take PointOrMatrix tell a point from a matrix by which member is
        /// non-null.
        /// </summary>
        DocumentUnitsPoint PointOrMatrix.Point => this;

        DocumentUnitsMatrix PointOrMatrix.Matrix => null;

        public static DocumentUnitsPoint operator +(DocumentUnitsPoint point, DocumentUnitsVector vector)
        {
            CheckUnitsEquality("DocumentUnitsPoint Operator +:", point.UnitsType, vector.UnitsType);
            var result = point.Copy();
            result.X = result.X + vector.X;
            result.Y = result.Y + vector.Y;
            result.Z = result.Z + vector.Z;

            return result;
        }

        public static DocumentUnitsPoint operator -(DocumentUnitsPoint point, DocumentUnitsVector vector)
        {
            CheckUnitsEquality("DocumentUnitsPoint Operator -:", point.UnitsType, vector.UnitsType);
            var result = point.Copy();
            result.X = result.X - vector.X;
            result.Y = result.Y - vector.Y;
            result.Z = result.Z - vector.Z;

            return result;
        }

        public static DocumentUnitsVector operator -(DocumentUnitsPoint point1, DocumentUnitsPoint point2)
        {
            CheckUnitsEquality("DocumentUnitsPoint Operator -:", point1.UnitsType, point2.UnitsType);
            // The vector takes the first point's server and units, and its components are point1
            // minus point2, e.g. (5,3,0) minus (2,1,0) gives (3,2,0).
            return new DocumentUnitsVector(point1.InventorServer, point1.UnitsOfMeasure, 0, 0, 0) { X = point1.X - point2.X, Y = point1.Y - point2.Y, Z = point1.Z - point2.Z };
        }

        /// <summary>
        /// Builds a fresh Inventor point from the current coordinates, so the copy shares no
        /// InvPoint with this one.
        /// </summary>
        public DocumentUnitsPoint Copy()
        {
            return new DocumentUnitsPoint(InventorServer, UnitsOfMeasure, X, Y, Z);
        }

        public double DistanceTo(DocumentUnitsPoint point)
        {
            CheckUnitsEquality("DocumentUnitsPoint.DistanceTo:", UnitsType, point.UnitsType);
            return InvPoint.DistanceTo(point.InvPoint);
        }

        /// <summary>
        /// GetPointData and PutPointData pass Inventor's array form of the coordinates through in
        /// document units, with no conversion.
        /// </summary>
        public void GetPointData(ref double[] coords)
        {
            InvPoint.GetPointData(ref coords);
        }

        public bool IsEqualTo(DocumentUnitsPoint point, double tolerance = 0)
        {
            CheckUnitsEquality("DocumentUnitsPoint.IsEqualTo:", UnitsType, point.UnitsType);
            return InvPoint.IsEqualTo(point.InvPoint, tolerance);
        }

        public void PutPointData(ref double[] coords)
        {
            InvPoint.PutPointData(ref coords);   
        }

        public void TransformBy(DocumentUnitsMatrix matrix)
        {
            CheckUnitsEquality("DocumentUnitsPoint.TransformBy:", UnitsType, matrix.UnitsType);
            InvPoint.TransformBy(matrix.InvMatrix);
        }

        public void TranslateBy(DocumentUnitsVector vector)
        {
            CheckUnitsEquality("DocumentUnitsPoint.TranslateBy:", UnitsType, vector.UnitsType);
            InvPoint.TranslateBy(vector.InvVector);
        }

        public DocumentUnitsVector VectorTo(DocumentUnitsPoint point)
        {
            CheckUnitsEquality("DocumentUnitsPoint.VectorTo:", UnitsType, point.UnitsType);
            return new DocumentUnitsVector(InventorServer, UnitsOfMeasure, InvPoint.VectorTo(point.InvPoint));
        }

        public override string ToString()
        {
            return $"{X}, {Y}, {Z}";
        }
    }
}
