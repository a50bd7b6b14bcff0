/*
 * Wraps an Inventor Vector whose components are held in the document's length units, offering
 * conversion to database units plus the usual vector algebra. Binary operations first pass both
 * operands' UnitsType to CheckUnitsEquality with a label naming the call, then delegate to the
 * Inventor vector. Operators, Copy, AsUnitVector and CrossProduct return new objects; AddVector,
 * SubtractVector, Normalize, ScaleBy and TransformBy change InvVector in place. AngleTo is the
 * only member that looks at angle units, converting its result from radians.
 */
using System;
using Inventor;

namespace Autodesk.iLogic.Types
{
    public class DocumentUnitsVector : DocumentUnitsGeometry
    {
        public DocumentUnitsVector(InventorServerObject inventorServer, UnitsOfMeasure unitsOfMeasure, double x, double y, double z) :
            base(inventorServer, unitsOfMeasure) => InvVector = InventorServer.TransientGeometry.CreateVector(x, y, z);

        internal DocumentUnitsVector(InventorServerObject inventorServer, UnitsOfMeasure unitsOfMeasure, Vector vector) : base(inventorServer, unitsOfMeasure) => InvVector = vector;

        /// <summary>
        /// Its components are in UnitsType; X, Y, Z and Length read it without conversion, so
        /// Length is in document units too.
        /// </summary>
        internal Vector InvVector { get; private set; }

        public Vector InDatabaseUnits
        {
            get
            {
                // Builds a new Vector from converted components, e.g. 100 mm becoming 10 in
                // database centimetres; otherwise returns a copy, so the stored vector is never
                // handed out.
                if (UnitsType != UnitsTypeEnum.kDatabaseLengthUnits)
                {
                    double x = 0, y = 0, z = 0;

                    x = UnitsOfMeasure.ConvertUnits(InvVector.X, UnitsType, UnitsTypeEnum.kDatabaseLengthUnits);
                    y = UnitsOfMeasure.ConvertUnits(InvVector.Y, UnitsType, UnitsTypeEnum.kDatabaseLengthUnits);
                    z = UnitsOfMeasure.ConvertUnits(InvVector.Z, UnitsType, UnitsTypeEnum.kDatabaseLengthUnits);

                    return InventorServer.TransientGeometry.CreateVector(x, y, z);
                }
                else
                {
                    return InvVector.Copy();
                }
            }
            set
            {
                // When units differ, writes converted components into the existing InvVector; when
                // they match, stores a copy of value so the caller's Vector stays separate.
                if (UnitsType != UnitsTypeEnum.kDatabaseLengthUnits)
                {
                    InvVector.X = UnitsOfMeasure.ConvertUnits(value.X, UnitsTypeEnum.kDatabaseLengthUnits, UnitsType);
                    InvVector.Y = UnitsOfMeasure.ConvertUnits(value.Y, UnitsTypeEnum.kDatabaseLengthUnits, UnitsType);
                    InvVector.Z = UnitsOfMeasure.ConvertUnits(value.Z, UnitsTypeEnum.kDatabaseLengthUnits, UnitsType);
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

        public double Z
        {
            get
            {
                return InvVector.Z;
            }
            set
            {
                InvVector.Z = value;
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
        /// Works on a copy of vector1, so neither operand changes; the result keeps vector1's
        /// server and units.
        /// </summary>
        public static DocumentUnitsVector operator +(DocumentUnitsVector vector1, DocumentUnitsVector vector2)
        {
            CheckUnitsEquality("Operator +:", vector1.UnitsType, vector2.UnitsType);
            var result = vector1.Copy();
            result.X = result.X + vector2.X;
            result.Y = result.Y + vector2.Y;
            result.Z = result.Z + vector2.Z;

            return result;
        }

        public static DocumentUnitsVector operator -(DocumentUnitsVector vector1, DocumentUnitsVector vector2)
        {
            CheckUnitsEquality("Operator -:", vector1.UnitsType, vector2.UnitsType);
            var result = vector1.Copy();
            result.X = result.X - vector2.X;
            result.Y = result.Y - vector2.Y;
            result.Z = result.Z - vector2.Z;

            return result;
        }

        public void AddVector(DocumentUnitsVector vector)
        {
            CheckUnitsEquality("DocumentUnitsVector.AddVector:", UnitsType, vector.UnitsType);
            InvVector.AddVector(vector.InvVector);
        }

        /// <summary>
        /// Inventor yields radians; the value is converted only when the document's angle units
        /// differ, e.g. perpendicular vectors give about 1.5708, which becomes 90 in degrees.
        /// </summary>
        public double AngleTo(DocumentUnitsVector vector)
        {
            CheckUnitsEquality("DocumentUnitsVector.AngleTo:", UnitsType, vector.UnitsType);
            double result = InvVector.AngleTo(vector.InvVector);

            if (UnitsOfMeasure.AngleUnits != UnitsTypeEnum.kRadianAngleUnits)
            {
                result = UnitsOfMeasure.ConvertUnits(result, UnitsTypeEnum.kRadianAngleUnits, UnitsOfMeasure.AngleUnits);
            }

            return result;
        }

        /// <summary>
        /// Builds a new vector from the unit vector's components, so the result has length 1 in
        /// document units and this vector is unchanged, unlike Normalize.
        /// </summary>
        public DocumentUnitsVector AsUnitVector()
        {
            UnitVector vec = InvVector.AsUnitVector();
            return new DocumentUnitsVector(InventorServer, UnitsOfMeasure, vec.X, vec.Y, vec.Z);
        }

        /// <summary>
        /// Creates a new Inventor vector from the current components, so the copy shares no
        /// InvVector with this one.
        /// </summary>
        public DocumentUnitsVector Copy()
        {
            return new DocumentUnitsVector(InventorServer, UnitsOfMeasure, X, Y, Z);
        }

        /// <summary>
        /// Returns a new wrapper around Inventor's cross product, in this vector's units.
        /// </summary>
        public DocumentUnitsVector CrossProduct(DocumentUnitsVector vector)
        {
            CheckUnitsEquality("DocumentUnitsVector.CrossProduct:", UnitsType, vector.UnitsType);
            return new DocumentUnitsVector(InventorServer, UnitsOfMeasure, InvVector.CrossProduct(vector.InvVector));
        }

        /// <summary>
        /// Multiplies raw document-unit components, so the result is in squared document units.
        /// </summary>
        public double DotProduct(DocumentUnitsVector vector)
        {
            CheckUnitsEquality("DocumentUnitsVector.DotProduct:", UnitsType, vector.UnitsType);
            return InvVector.DotProduct(vector.InvVector);
        }

        public void GetVectorData(ref double[] coords)
        {
            InvVector.GetVectorData(ref coords);
        }

        /// <summary>
        /// IsEqualTo, IsParallelTo and IsPerpendicularTo pass the tolerance, 0 by default, straight
        /// to Inventor after the units check.
        /// </summary>
        public bool IsEqualTo(DocumentUnitsVector vector, double tolerance = 0)
        {
            CheckUnitsEquality("DocumentUnitsVector.IsEqualTo:", UnitsType, vector.UnitsType);
            return InvVector.IsEqualTo(vector.InvVector, tolerance);
        }

        public bool IsParallelTo(DocumentUnitsVector vector, double tolerance = 0)
        {
            CheckUnitsEquality("DocumentUnitsVector.IsParallelTo:", UnitsType, vector.UnitsType);
            return InvVector.IsParallelTo(vector.InvVector, tolerance);
        }

        public bool IsPerpendicularTo(DocumentUnitsVector vector, double tolerance = 0)
        {
            CheckUnitsEquality("DocumentUnitsVector.IsPerpendicularTo:", UnitsType, vector.UnitsType);
            return InvVector.IsPerpendicularTo(vector.InvVector, tolerance);
        }
        
        /// <summary>
        /// Normalize and ScaleBy change this vector in place and need no units check since they
        /// take no second operand.
        /// </summary>
        public void Normalize()
        {
            InvVector.Normalize();
        }

        public void PutVectorData(ref double[] coords)
        {
            InvVector.PutVectorData(ref coords);
        }

        public void ScaleBy(double scale)
        {
            InvVector.ScaleBy(scale);
        }

        public void SubtractVector(DocumentUnitsVector vector)
        {
            CheckUnitsEquality("DocumentUnitsVector.SubtractVector:", UnitsType, vector.UnitsType);
            InvVector.SubtractVector(vector.InvVector);
        }

        /// <summary>
        /// Transforms in place; the matrix is checked for the same UnitsType as this vector.
        /// </summary>
        public void TransformBy(DocumentUnitsMatrix matrix)
        {
            CheckUnitsEquality("DocumentUnitsVector.TransformBy:", UnitsType, matrix.UnitsType);
            InvVector.TransformBy(matrix.InvMatrix);
        }

        /// <summary>
        /// Formats as "X, Y, Z" in document units with no suffix.
        /// </summary>
        public override string ToString()
        {
            return $"{X}, {Y}, {Z}";
        }
    }
}
