/*
 * The two-dimensional counterpart of DocumentUnitsPoint: wraps an Inventor Point2d whose
 * coordinates stay in the document's length units, converting to database units only through
 * InDatabaseUnits. Operators and geometric methods pass both operands' UnitsType to
 * CheckUnitsEquality before combining raw coordinates; operators return new points, while
 * TranslateBy and TransformBy alter InvPoint in place.
 */
using Inventor;

namespace Autodesk.iLogic.Types
{
    public class DocumentUnitsPoint2d : DocumentUnitsGeometry
    {
        public DocumentUnitsPoint2d(InventorServerObject inventorServer, UnitsOfMeasure unitsOfMeasure, double x, double y) :
            base(inventorServer, unitsOfMeasure) => InvPoint = inventorServer.TransientGeometry.CreatePoint2d(x, y);

        internal DocumentUnitsPoint2d(InventorServerObject inventorServer, UnitsOfMeasure unitsOfMeasure, Point2d point2d) : base(inventorServer, unitsOfMeasure) => InvPoint = point2d;

        internal Point2d InvPoint { get; private set; }

        public Point2d InDatabaseUnits
        {
            get
            {
                // Converts X and Y one by one into a newly created Point2d; in database units it
                // still returns a copy, so the caller never gets the stored InvPoint.
                if (UnitsType != UnitsTypeEnum.kDatabaseLengthUnits)
                {
                    double x = 0, y = 0;

                    x = UnitsOfMeasure.ConvertUnits(InvPoint.X, UnitsType, UnitsTypeEnum.kDatabaseLengthUnits);
                    y = UnitsOfMeasure.ConvertUnits(InvPoint.Y, UnitsType, UnitsTypeEnum.kDatabaseLengthUnits);

                    return InventorServer.TransientGeometry.CreatePoint2d(x, y);
                }
                else
                {
                    return InvPoint.Copy();
                }
            }
            set
            {
                // Writes converted values into the existing InvPoint when units differ, but stores
                // a copy of value when they match, so the caller's Point2d stays separate either
                // way.
                if (UnitsType != UnitsTypeEnum.kDatabaseLengthUnits)
                {
                    InvPoint.X = UnitsOfMeasure.ConvertUnits(value.X, UnitsTypeEnum.kDatabaseLengthUnits, UnitsType);
                    InvPoint.Y = UnitsOfMeasure.ConvertUnits(value.Y, UnitsTypeEnum.kDatabaseLengthUnits, UnitsType);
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

        /// <summary>
        /// Returns a shifted copy; e.g. (1,2) plus (3,4) gives (4,6), and the original point is
        /// untouched.
        /// </summary>
        public static DocumentUnitsPoint2d operator+(DocumentUnitsPoint2d point, DocumentUnitsVector2d vector)
        {
            CheckUnitsEquality("DocumentUnitsPoint2d Operator +:", point.UnitsType, vector.UnitsType);
            var result = point.Copy();
            result.X = result.X + vector.X;
            result.Y = result.Y + vector.Y;

            return result;
        }

        /// <summary>
        /// Subtracts only the X and Y of the three-component vector, so its Z component has no
        /// effect on the result.
        /// </summary>
        public static DocumentUnitsPoint2d operator -(DocumentUnitsPoint2d point, DocumentUnitsVector vector)
        {
            CheckUnitsEquality("DocumentUnitsPoint2d Operator -:", point.UnitsType, vector.UnitsType);
            var result = point.Copy();
            result.X = result.X - vector.X;
            result.Y = result.Y - vector.Y;

            return result;
        }

        public static DocumentUnitsVector operator -(DocumentUnitsPoint2d point1, DocumentUnitsPoint2d point2)
        {
            CheckUnitsEquality("DocumentUnitsPoint2d Operator -:", point1.UnitsType, point2.UnitsType);
            // The result is a three-component DocumentUnitsVector with Z left at 0, built in the
            // first point's units; e.g. (5,3) minus (2,1) gives (3,2,0).
            return new DocumentUnitsVector(point1.InventorServer, point1.UnitsOfMeasure, 0, 0, 0) { X = point1.X - point2.X, Y = point1.Y - point2.Y };
        }

        /// <summary>
        /// Builds a new Point2d from the current X and Y, so the copy and this point change
        /// independently.
        /// </summary>
        public DocumentUnitsPoint2d Copy()
        {
            return new DocumentUnitsPoint2d(InventorServer, UnitsOfMeasure, X, Y);
        }

        public double DistanceTo(DocumentUnitsPoint2d point)
        {
            CheckUnitsEquality("DocumentUnitsPoint2d.DistanceTo:", UnitsType, point.UnitsType);
            return InvPoint.DistanceTo(point.InvPoint);
        }

        public void GetPointData(ref double[] coords)
        {
            InvPoint.GetPointData(ref coords);
        }

        public bool IsEqualTo(DocumentUnitsPoint2d point, double tolerance = 0)
        {
            CheckUnitsEquality("DocumentUnitsPoint2d.IsEqualTo:", UnitsType, point.UnitsType);
            return InvPoint.IsEqualTo(point.InvPoint, tolerance);
        }

        public void PutPointData(ref double[] coords)
        {
            InvPoint.PutPointData(ref coords);   
        }

        /// <summary>
        /// Changes this point in place; the matrix must report the same UnitsType.
        /// </summary>
        public void TransformBy(DocumentUnitsMatrix2d matrix)
        {
            CheckUnitsEquality("DocumentUnitsPoint2d.TransformBy:", UnitsType, matrix.UnitsType);
            InvPoint.TransformBy(matrix.InvMatrix);
        }

        public void TranslateBy(DocumentUnitsVector2d vector)
        {
            CheckUnitsEquality("DocumentUnitsPoint2d.TranslateBy:", UnitsType, vector.UnitsType);
            InvPoint.TranslateBy(vector.InvVector);
        }

        /// <summary>
        /// The returned vector wraps the Point2d.VectorTo result directly and keeps this point's
        /// units.
        /// </summary>
        public DocumentUnitsVector2d VectorTo(DocumentUnitsPoint2d point)
        {
            CheckUnitsEquality("DocumentUnitsPoint2d.VectorTo:", UnitsType, point.UnitsType);
            return new DocumentUnitsVector2d(InventorServer, UnitsOfMeasure, InvPoint.VectorTo(point.InvPoint));
        }

        /// <summary>
        /// Formats as "X, Y" in document units with no unit suffix.
        /// </summary>
        public override string ToString()
        {
            return $"{X}, {Y}";
        }
    }
}
