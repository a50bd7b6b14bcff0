/*
 * Wraps an Inventor Matrix whose translation column holds document length units, with the unit
 * type fixed at construction. InDatabaseUnits converts those translation cells into database units
 * on read and back again on write, copying the matrix both ways. The other operations first check
 * that their operand's length units match this matrix, then call the Inventor matrix directly with
 * no conversion. SetToRotation also converts the angle from the document's angle units into
 * radians. Through PointOrMatrix it presents itself as the matrix side.
 */
using Inventor;

namespace Autodesk.iLogic.Types
{
    /// <summary>
    /// A 3D transform whose translation is held in document length units; InDatabaseUnits converts it.
    /// Rotation angles are given in the document's angle units.
    /// </summary>
    public class DocumentUnitsMatrix : DocumentUnitsGeometry, PointOrMatrix
    {
        public DocumentUnitsMatrix(InventorServerObject inventorServer, UnitsOfMeasure unitsOfMeasure) :
            base(inventorServer, unitsOfMeasure) => InvMatrix = inventorServer.TransientGeometry.CreateMatrix();

        /// <summary>
        /// The 16 cells row by row, the translation in the last column.
        /// </summary>
        public DocumentUnitsMatrix(InventorServerObject inventorServer, UnitsOfMeasure unitsOfMeasure, params double[] cells) : this(inventorServer, unitsOfMeasure)
        {
            // PutMatrixData takes the array by ref, and the cells are stored as given, in document
            // units.
            InvMatrix.PutMatrixData(ref cells);
        }

        /// <summary>
        /// Only the InDatabaseUnits setter replaces this matrix; the other members change it in
        /// place.
        /// </summary>
        internal Matrix InvMatrix { get; private set; }

        /// <summary>
        /// Each read returns a new matrix with the translation in database units.
        /// </summary>
        public Matrix InDatabaseUnits
        {
            get
            {
                // A copy is returned, so changing the result never alters InvMatrix. Only rows 1
                // to 3 of column 4 are converted; with millimetre documents a translation of 25
                // becomes 2.5 database units.
                var result = InvMatrix.Copy();
                if (UnitsType != UnitsTypeEnum.kDatabaseLengthUnits)
                {
                    for (int row = 1; row <= 3; row++)
                        result.set_Cell(row, 4, UnitsOfMeasure.ConvertUnits(InvMatrix.get_Cell(row, 4), UnitsType, UnitsTypeEnum.kDatabaseLengthUnits));
                }
                return result;
            }
            set
            {
                // Storing a copy keeps later changes to the caller's matrix from reaching this
                // object.
                InvMatrix = value.Copy();
                if (UnitsType != UnitsTypeEnum.kDatabaseLengthUnits)
                {
                    // The reverse conversion turns database units back into document units, so a
                    // value of 2.5 becomes 25 in millimetres.
                    for (int row = 1; row <= 3; row++)
                        InvMatrix.set_Cell(row, 4, UnitsOfMeasure.ConvertUnits(value.get_Cell(row, 4), UnitsTypeEnum.kDatabaseLengthUnits, UnitsType));
                }
            }
        }

        /// <summary>
        /// A matrix has no point side, so callers telling the two cases apart get null here.
        /// </summary>
        DocumentUnitsPoint PointOrMatrix.Point => null;

        DocumentUnitsMatrix PointOrMatrix.Matrix => this;


        public void PreMultiplyBy(DocumentUnitsMatrix matrix)
        {
            // Only the length units are compared; the product is taken on the raw Inventor
            // matrices.
            CheckUnitsEquality("DocumentUnitsMatrix.PreMultiplyBy:", UnitsType, matrix.UnitsType);
            InvMatrix.PreMultiplyBy(matrix.InvMatrix);
        }

        public void SetCoordinateSystem(DocumentUnitsPoint origin, DocumentUnitsVector xAxis, DocumentUnitsVector yAxis, DocumentUnitsVector zAxis)
        {
            // Only the origin's units are compared, since the axis vectors are passed straight to
            // Inventor.
            CheckUnitsEquality("DocumentUnitsMatrix.SetCoordinateSystem:", UnitsType, origin.UnitsType);
            InvMatrix.SetCoordinateSystem(origin.InvPoint, xAxis.InvVector, yAxis.InvVector, zAxis.InvVector);
        }

        public void SetToRotation(double angle, DocumentUnitsVector axis, DocumentUnitsPoint center)
        {
            CheckUnitsEquality("DocumentUnitsMatrix.SetToRotation:", UnitsType, center.UnitsType);
            // For example, an angle of 90 in a degree document becomes about 1.5708 radians before
            // reaching Inventor.
            if (UnitsOfMeasure.AngleUnits != UnitsTypeEnum.kRadianAngleUnits)
                angle = UnitsOfMeasure.ConvertUnits(angle, UnitsOfMeasure.AngleUnits, UnitsTypeEnum.kRadianAngleUnits);
            InvMatrix.SetToRotation(angle, axis.InvVector, center.InvPoint);
        }

        public void SetTranslation(DocumentUnitsVector translation, bool resetRotation = false)
        {
            CheckUnitsEquality("DocumentUnitsMatrix.SetTranslation:", UnitsType, translation.UnitsType);
            // resetRotation is passed through unchanged, defaulting to keeping the current
            // rotation.
            InvMatrix.SetTranslation(translation.InvVector, resetRotation);
        }
    }
}
