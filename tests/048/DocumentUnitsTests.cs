/*
 * Tests the unit-aware geometry wrappers. Points, vectors and matrices keep their coordinates in
 * the document's length units and convert on InDatabaseUnits, where 10 mm reads as 1 and 2.54
 * reads as 25.4 mm. Arithmetic, distances and transforms need both operands in the same units and
 * throw ArgumentException otherwise, and angles come back in the document's angle units. Argument
 * wrappers take several kinds of value through implicit conversions and expose whichever one was
 * given.
 */
using System;
using Autodesk.iLogic.Types;
using Inventor;
using Xunit;

namespace Tests.P048
{
    public class DocumentUnitsTests
    {
        /// <summary>
        /// A single server object shared by all tests; its TransientGeometry creates the
        /// database-unit values.
        /// </summary>
        private static readonly InventorServerObject Server = new InventorServerObject();

        private static UnitsOfMeasure Units(UnitsTypeEnum length)
        {
            return new UnitsOfMeasure { LengthUnits = length };
        }

        [Fact]
        public void PointConvertsBetweenDocumentAndDatabaseUnits()
        {
            var mm = Units(UnitsTypeEnum.kMillimeterLengthUnits);
            var p = new DocumentUnitsPoint(Server, mm, 10, 20, 30);
            // 10, 20 and 30 mm read as 1, 2 and 3, and changing the returned point leaves p at 10.
            Point db = p.InDatabaseUnits;
            Assert.Equal(new[] { 1.0, 2.0, 3.0 }, new[] { db.X, db.Y, db.Z });
            db.X = 99;
            Assert.Equal(10, p.X);
            // Setting 2.54 in database units gives 25.4 mm; for inches, 5.08 gives 2.
            p.InDatabaseUnits = Server.TransientGeometry.CreatePoint(2.54, 0, 0);
            Assert.Equal(25.4, p.X, 10);

            var inch = Units(UnitsTypeEnum.kInchLengthUnits);
            var v2 = new DocumentUnitsVector2d(Server, inch, 1, 0) { InDatabaseUnits = Server.TransientGeometry.CreateVector2d(0, 5.08) };
            Assert.Equal(2.0, v2.Y, 10);
            // With database length units the values pass through unchanged.
            var dbUnits = new DocumentUnitsPoint2d(Server, Units(UnitsTypeEnum.kDatabaseLengthUnits), 4, 5);
            Assert.Equal(4, dbUnits.InDatabaseUnits.X);
        }

        [Fact]
        public void OperatorsKeepUnitsAndRefuseMixedOnes()
        {
            var mm = Units(UnitsTypeEnum.kMillimeterLengthUnits);
            var p1 = new DocumentUnitsPoint2d(Server, mm, 3, 4);
            var p2 = new DocumentUnitsPoint2d(Server, mm, 1, 1);
            // Two 2D points subtract to a 3D vector with z 0, while VectorTo stays 2D; adding a
            // vector returns a new point and leaves p2 at 1, 1.
            DocumentUnitsVector diff = p1 - p2;
            Assert.Equal("2, 3, 0", diff.ToString());
            Assert.Equal("2, 3", p2.VectorTo(p1).ToString());
            var moved = p2 + new DocumentUnitsVector2d(Server, mm, 1, 1);
            Assert.Equal("2, 2", moved.ToString());
            Assert.Equal("1, 1", p2.ToString());
            // A 3-4-5 triangle gives a distance of 5.
            Assert.Equal(5.0, new DocumentUnitsPoint(Server, mm, 0, 0, 0).DistanceTo(new DocumentUnitsPoint(Server, mm, 3, 4, 0)));

            var cm = new DocumentUnitsPoint2d(Server, Units(UnitsTypeEnum.kCentimeterLengthUnits), 1, 1);
            // Centimetre and millimetre operands are refused, not converted.
            Assert.Throws<ArgumentException>(() => p1 - cm);
            Assert.Throws<ArgumentException>(() => p1.DistanceTo(cm));
        }

        [Fact]
        public void VectorAnglesAreInDocumentAngleUnits()
        {
            var units = Units(UnitsTypeEnum.kMillimeterLengthUnits);
            units.AngleUnits = UnitsTypeEnum.kDegreeAngleUnits;
            var x = new DocumentUnitsVector(Server, units, 1, 0, 0);
            var y = new DocumentUnitsVector(Server, units, 0, 2, 0);
            // Angles come in degrees because AngleUnits is set; between (1,1) and (1,0) the 2D
            // angle is 45.
            Assert.Equal(90.0, x.AngleTo(y), 10);
            Assert.Equal("0, 0, 2", x.CrossProduct(y).ToString());
            // The unit vector has length 1, while y keeps its length of 2.
            Assert.Equal(1.0, y.AsUnitVector().Length, 10);
            Assert.Equal(2.0, y.Length);
            Assert.Equal(45.0, new DocumentUnitsVector2d(Server, units, 1, 1).AngleTo(new DocumentUnitsVector2d(Server, units, 1, 0)), 10);
        }

        [Fact]
        public void MatrixTranslationIsConvertedAndApplied()
        {
            var mm = Units(UnitsTypeEnum.kMillimeterLengthUnits);
            // Row-major 4x4 with translations of 10, 20 and 30 mm in the last column; cell (3,4)
            // holds the z translation, so 30 mm reads as 3.
            var m = new DocumentUnitsMatrix(Server, mm, 1, 0, 0, 10, 0, 1, 0, 20, 0, 0, 1, 30, 0, 0, 0, 1);
            Matrix db = m.InDatabaseUnits;
            Assert.Equal(3.0, db.get_Cell(3, 4), 10);
            var p = new DocumentUnitsPoint(Server, mm, 1, 1, 1);
            // Transforming (1,1,1) adds the translation in document units, giving 11, 21, 31.
            p.TransformBy(m);
            Assert.Equal("11, 21, 31", p.ToString());
            // A matrix converts implicitly to PointOrMatrix, which keeps the same instance and
            // leaves Point null.
            PointOrMatrix pm = m;
            Assert.Same(m, pm.Matrix);
            Assert.Null(pm.Point);
            // An inch matrix cannot transform a millimetre point.
            Assert.Throws<ArgumentException>(() => p.TransformBy(new DocumentUnitsMatrix(Server, Units(UnitsTypeEnum.kInchLengthUnits))));
        }

        [Fact]
        public void ArgumentWrappersConvertImplicitly()
        {
            // An int becomes a face index with no hole identifier, and an enum value is shown by
            // its name.
            FaceIndexArgument face = 3;
            Assert.Equal(3, face.Index);
            Assert.Null(face.HoleFaceIdentifier);
            FaceIndexArgument hole = HoleFaceIdentifierEnum.kHoleFace;
            Assert.Equal("kHoleFace", hole.ToString());
            // An int array is shown in braces, a single int plainly.
            PatternFeatureIndexArgument many = new[] { 1, 3 };
            Assert.Equal("{1, 3}", many.ToString());
            PatternFeatureIndexArgument one = 2;
            Assert.Equal("2", one.ToString());
            ComponentArgument byName = "Bolt:1";
            Assert.Equal("Bolt:1", ComponentArgument.GetDisplayName(byName));
            // A null component stands for the containing assembly, and a name or an occurrence is
            // shown by its name.
            Assert.True(ComponentArgument.IsContainingAssembly(null));
            Assert.False(ComponentArgument.IsContainingAssembly(byName));
            ComponentArgument byOcc = new ComponentOccurrence { Name = "Nut:2" };
            Assert.Equal("Nut:2", ComponentArgument.GetDisplayName(byOcc));

            var pt = new DocumentUnitsPoint2d(Server, Units(UnitsTypeEnum.kMillimeterLengthUnits), 1, 2);
            // A 2D point converts to curve and text-position specs that keep the same instance; an
            // offset spec keeps the offset and leaves Point null.
            CurveChoiceSpec curve = pt;
            Assert.Same(pt, curve.Point);
            LinearDimensionTextPositionSpec atPoint = pt;
            Assert.Same(pt, atPoint.Point);
            Assert.Null(atPoint.Offset);
            var offset = new LinearDimensionTextOffset(new LinearDimensionTextReference(pt.InDatabaseUnits, null), 2);
            LinearDimensionTextPositionSpec byOffset = offset;
            Assert.Null(byOffset.Point);
            Assert.Same(offset, byOffset.Offset);
            AngularDimensionTextPositionSpec angular = pt;
            Assert.Same(pt, angular.Point);
        }
    }
}
