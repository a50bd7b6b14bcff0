/*
 * The planar counterpart of DocumentUnitsVector, wrapping an Inventor Vector2d whose X and Y stay
 * in the document's length units. Conversion to database units happens only through
 * InDatabaseUnits, and every two-operand method passes both UnitsType values to CheckUnitsEquality
 * before handing the raw components to Inventor. Operators, Copy and AsUnitVector return new
 * wrappers, while AddVector, SubtractVector, Normalize, ScaleBy and TransformBy modify InvVector
 * in place.
 */
using System;
using Inventor;

namespace Autodesk.iLogic.Types
{
    public class DocumentUnitsVector2d : DocumentUnitsGeometry
    {
        public DocumentUnitsVector2d(InventorServerObject inventorServer, UnitsOfMeasure unitsOfMeasure, double x, double y) :
            base(inventorServer, unitsOfMeasure) => InvVector = InventorServer.TransientGeometry.CreateVector2d(x, y);

        internal DocumentUnitsVector2d(InventorServerObject inventorServer, UnitsOfMeasure unitsOfMeasure, Vector2d vector) : base(inventorServer, unitsOfMeasure) => InvVector = vector;

        /// <summary>
        /// Holds components in UnitsType; X, Y and Length read and write it with no conversion.
        /// </summary>
        internal Vector2d InvVector { get; private set; }

        public Vector2d InDatabaseUnits
        {
            get
            {
                // Returns a newly created Vector2d with each component converted, e.g. 50 mm as 5
                // centimetres; with database units it returns a copy, never the stored vector.
                if (UnitsType != UnitsTypeEnum.kDatabaseLengthUnits)
                {
                    double x = 0, y = 0;

                    x = UnitsOfMeasure.ConvertUnits(InvVector.X, UnitsType, UnitsTypeEnum.kDatabaseLengthUnits);
                    y = UnitsOfMeasure.ConvertUnits(InvVector.Y, UnitsType, UnitsTypeEnum.kDatabaseLengthUnits);

                    return InventorServer.TransientGeometry.CreateVector2d(x, y);
                }
                else
                {
                    return InvVector.Copy();
                }
            }
            set
            {
                // Converts into the existing InvVector when units differ; stores a copy of value
                // when they match, so the caller keeps its own object.
                if (UnitsType != UnitsTypeEnum.kDatabaseLengthUnits)
                {
                    InvVector.X = UnitsOfMeasure.ConvertUnits(value.X, UnitsTypeEnum.kDatabaseLengthUnits, UnitsType);
                    InvVector.Y = UnitsOfMeasure.ConvertUnits(value.Y, UnitsTypeEnum.kDatabaseLengthUnits, UnitsType);
                }
                else
                {
                    InvVector = value.Copy();
                }
            }
        }

        public double X
        {
            get
            {
                return InvVector.X;
            }
            set
            {
                InvVector.X = value;
            }
        }

        public double Y
        {
            get
            {
                return InvVector.Y;
            }
            set
            {
                InvVector.Y = value;
            }
        }

        public double Length
        {
            get
            {
                return InvVector.Length;
            }
        }

        /// <summary>
        /// Adds component-wise on a copy of vector1, e.g. (1,2) plus (3,-1) gives (4,1); both
        /// operands stay unchanged.
        /// </summary>
        public static DocumentUnitsVector2d operator +(DocumentUnitsVector2d vector1, DocumentUnitsVector2d vector2)
        {
            CheckUnitsEquality("Operator +:",vector1.UnitsType, vector2.UnitsType);
            var result = vector1.Copy();
            result.X = result.X + vector2.X;
            result.Y = result.Y + vector2.Y;

            return result;
        }

        /// <summary>
        /// Subtracts on a copy of vector1, e.g. (4,1) minus (3,-1) gives (1,2).
        /// </summary>
        public static DocumentUnitsVector2d operator -(DocumentUnitsVector2d vector1, DocumentUnitsVector2d vector2)
        {
            CheckUnitsEquality("Operator -:",vector1.UnitsType, vector2.UnitsType);
            var result = vector1.Copy();
            result.X = result.X - vector2.X;
            result.Y = result.Y - vector2.Y;

            return result;
        }

        public void AddVector(DocumentUnitsVector2d vector)
        {
            CheckUnitsEquality("DocumentUnitsVector2d.AddVector:", UnitsType, vector.UnitsType);
            InvVector.AddVector(vector.InvVector);
        }

        /// <summary>
        /// The radian result is converted only when angle units are not radians; e.g. opposite
        /// vectors give π, shown as 180 in degrees.
        /// </summary>
        public double AngleTo(DocumentUnitsVector2d vector)
        {
            CheckUnitsEquality("DocumentUnitsVector2d.AngleTo:", UnitsType, vector.UnitsType);
            double result = InvVector.AngleTo(vector.InvVector);

            if (UnitsOfMeasure.AngleUnits != UnitsTypeEnum.kRadianAngleUnits)
            {
                result = UnitsOfMeasure.ConvertUnits(result, UnitsTypeEnum.kRadianAngleUnits, UnitsOfMeasure.AngleUnits);
            }

            return result;
        }

        /// <summary>
        /// Creates a new length-1 vector from the unit vector's components, leaving this one
        /// untouched; Normalize changes this vector instead.
        /// </summary>
        public DocumentUnitsVector2d AsUnitVector()
        {
            UnitVector2d vec = InvVector.AsUnitVector();
            return new DocumentUnitsVector2d(InventorServer, UnitsOfMeasure, vec.X, vec.Y);
        }

        /// <summary>
        /// Builds a new Inventor vector from X and Y, so the copy and this vector change
        /// independently.
        /// </summary>
        public DocumentUnitsVector2d Copy()
        {
            return new DocumentUnitsVector2d(InventorServer, UnitsOfMeasure, X, Y);
        }

        /// <summary>
        /// Uses raw document-unit components, so the product is in squared document units, e.g.
        /// (2,0) dotted with (3,4) gives 6.
        /// </summary>
        public double DotProduct(DocumentUnitsVector2d vector)
        {
            CheckUnitsEquality("DocumentUnitsVector2d.DotProduct:", UnitsType, vector.UnitsType);
            return InvVector.DotProduct(vector.InvVector);
        }

        public void GetVectorData(ref double[] coords)
        {
            InvVector.GetVectorData(ref coords);
        }

        /// <summary>
        /// The tolerance, 0 unless given, goes unchanged to Inventor after the units check; the
        /// parallel and perpendicular tests follow the same pattern.
        /// </summary>
        public bool IsEqualTo(DocumentUnitsVector2d vector, double tolerance = 0)
        {
            CheckUnitsEquality("DocumentUnitsVector2d.IsEqualTo:", UnitsType, vector.UnitsType);
            return InvVector.IsEqualTo(vector.InvVector, tolerance);
        }

        public bool IsParallelTo(DocumentUnitsVector2d vector, double tolerance = 0)
        {
            CheckUnitsEquality("DocumentUnitsVector2d.IsParallelTo:", UnitsType, vector.UnitsType);
            return InvVector.IsParallelTo(vector.InvVector, tolerance);
        }

        public bool IsPerpendicularTo(DocumentUnitsVector2d vector, double tolerance = 0)
        {
            CheckUnitsEquality("DocumentUnitsVector2d.IsPerpendicularTo:", UnitsType, vector.UnitsType);
            return InvVector.IsPerpendicularTo(vector.InvVector, tolerance);
        }

        public void Normalize()
        {
            InvVector.Normalize();
        }

        public void PutVectorData(ref double[] coords)
        {
            InvVector.PutVectorData(ref coords);
        }

        /// <summary>
        /// Scales in place with no units check, since the factor is a plain number.
        /// </summary>
        public void ScaleBy(double scale)
        {
            InvVector.ScaleBy(scale);
        }

        public void SubtractVector(DocumentUnitsVector2d vector)
        {
            CheckUnitsEquality("DocumentUnitsVector2d.SubtractVector:", UnitsType, vector.UnitsType);
            InvVector.SubtractVector(vector.InvVector);
        }

        /// <summary>
        /// Applies the matrix to this vector in place once both report the same UnitsType.
        /// </summary>
        public void TransformBy(DocumentUnitsMatrix2d matrix)
        {
            CheckUnitsEquality("DocumentUnitsVector2d.TransformBy:", UnitsType, matrix.UnitsType);
            InvVector.TransformBy(matrix.InvMatrix);
        }

        /// <summary>
        /// Formats as "X, Y" in document units.
        /// </summary>
        public override string ToString()
        {
            return $"{X}, {Y}";
        }
    }
}
