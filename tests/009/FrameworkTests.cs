/*
 * Unit tests for the IFC framework types, all built directly without a host: unit conversion,
 * typed property values, shared singleton controllers, the categorizer's type order, cached
 * special attributes, outlines of parameterized profiles, cloning of geometry and data objects,
 * and point de-duplication. Profile tests render a profile's point list as a string and compare it
 * with exact coordinates. Singletons such as FwPointController keep their state between tests, so
 * the point test clears its list before querying.
 */
using System;
using Autodesk.Aec.Ifc.FrameWork;
using Xunit;

namespace Tests.P009
{
    public class FrameworkTests
    {
        /// <summary>
        /// Area and volume units are built from the same length unit as the length measure, so area
        /// conversion scales by the square of the length factor.
        /// </summary>
        private static FwUnitMeasurements Units(FwUnit.enumDrawingUnits length, FwUnit.enumAngleMeasure angle)
        {
            return new FwUnitMeasurements
            {
                LengthUnit = new FwLengthMeasure(length),
                AngleUnit = new FwAngleMeasure(angle),
                AreaUnit = new FwAreaMeasure(length),
                VolumeUnit = new FwVolumeMeasure(length),
            };
        }

        [Fact]
        public void ConverterTurnsMillimetresIntoMetresAndDegreesIntoRadians()
        {
            var source = Units(FwUnit.enumDrawingUnits.kMilliMeters, FwUnit.enumAngleMeasure.kDegree);
            var target = Units(FwUnit.enumDrawingUnits.kMeters, FwUnit.enumAngleMeasure.kRadian);
            using (var converter = new FwUnitConverter(source, target))
            {
                // From millimetres to metres: 1500 × 0.001 = 1.5. From inches: 10 × 0.0254 =
                // 0.254. A value already in metres passes through unchanged.
                Assert.Equal(1.5, converter.Convert(FwUnit.enumDrawingUnits.kMilliMeters, 1500), 9);
                Assert.Equal(0.254, converter.Convert(FwUnit.enumDrawingUnits.kInch, 10), 9);
                Assert.Equal(7.0, converter.Convert(FwUnit.enumDrawingUnits.kMeters, 7), 9);
                Assert.Equal(Math.PI, converter.ConvertAngleValue(FwUnit.enumAngleMeasure.kDegree, 180), 9);
                // With no unit given, the angle is taken as the source set's degrees, so 90°
                // becomes π/2.
                Assert.Equal(Math.PI / 2, converter.ConvertAngleValue(90), 9);
                // 2e6 mm² × 0.001² = 2 m².
                Assert.Equal(2.0, converter.ConvertAreaValue(FwUnit.enumDrawingUnits.kMilliMeters, 2e6), 9);
            }
        }

        [Fact]
        public void PropertyValuesKeepTheirKindAndRejectUnknownOnes()
        {
            string name = "Reference", text = "DS-1";
            // The name and the text are passed by ref because these constructors take ref
            // parameters.
            var property = new FwPropertySingleValue(ref name) { Value = new FwValue(FwValue.enumSimpleValue.kIfcText, ref text) };
            string read = null;
            Assert.True(property.Value.GetValue(ref read));
            Assert.Equal("DS-1", read);
            Assert.Equal(FwValue.enumType.kString, property.Value.DataType);
            double d = 0;
            // A text value does not read into a double, so GetValue returns false.
            Assert.False(property.Value.GetValue(ref d));

            var flag = new FwValue(FwValue.enumSimpleValue.kIfcBoolean, true);
            bool b = false;
            Assert.True(flag.GetValue(ref b));
            Assert.True(b);

            var bad = new FwValue.SingleValue { m_objvaluetype = (enumValueType)200, m_objvalue = new object[] { 1.0 } };
            // Casting 200 gives a value kind outside the known ones, and the constructor must
            // throw FwException.
            Assert.Throws<FwException>(() => new FwValue(bad));
        }

        [Fact]
        public void CleanupControllerRunsTheRegisteredControllers()
        {
            var helper = FwElementHandleHelper.GetInstance();
            helper.RegisterMe();
            // Registering the helper twice must not throw.
            helper.RegisterMe();
            helper[7UL] = "element";
            FwCleanupController.GetInstance().CleanupOverall();
            // Both CleanupOverall and InitializeAll must empty the helper's handle map.
            Assert.Empty(helper);
            helper[8UL] = "element";
            FwCleanupController.GetInstance().InitializeAll();
            Assert.Empty(helper);
        }

        [Fact]
        public void CategorizerOrdersWallsFirstAndPlainObjectsLast()
        {
            using (var categorizer = new FwObjectCategorizer())
            {
                var order = categorizer.SequenceIndex;
                // The sequence holds 23 types, with FwWall first and the base type FwObjectBase
                // last as the catch-all.
                Assert.Equal(23, order.Count);
                Assert.Equal(typeof(FwWall), order[0]);
                Assert.Equal(typeof(FwObjectBase), order[22]);
                string id = "2x", name = "e";
                var elements = new FwObjectBase[]
                {
                    new FwFlowSegment(ref id, ref name), new FwTransportElement(ref id, ref name),
                    new FwWall(ref id, ref name), new FwBuildingElementProxy(ref id, ref name),
                };
                // An element's rank is the index of the first type in the sequence that it is an
                // instance of. An element matching several entries therefore gets the earliest,
                // and -1 means none matched.
                Func<FwObjectBase, int> rank = o => { for (int i = 0; i < order.Count; i++) if (order[i].IsInstanceOfType(o)) return i; return -1; };
                Assert.Equal(new[] { 18, 20, 0, 21 }, Array.ConvertAll(elements, o => rank(o)));
            }
        }

        [Fact]
        public void SpecialAttributeDataKeepsCollectionsAndTypedValues()
        {
            var data = new AecIfcSpecialAttrCustomData();
            Assert.Equal(CustomCacheNodeType.SpecialAttributeData, data.DataType);
            // Adding the same collection and attribute name a second time replaces 0.1 with 0.2.
            data.AddAttribute("Pset", "P1", "Pipe data", new AecIfcCacheProperty("Diameter", 0.1));
            data.AddAttribute("Pset", "P1", "Pipe data", new AecIfcCacheProperty("Diameter", 0.2));
            var collection = data.GetCollection("Pset", "P1");
            Assert.Equal("Pipe data", collection.CollectionName);
            Assert.Equal(0.2, collection.GetAttributeValueOrDefault("Diameter", 0.0));
            // Diameter holds a double, so asking with an int default returns that default, 5.
            Assert.Equal(5, collection.GetAttributeValueOrDefault("Diameter", 5));
            // A missing collection gives an empty result rather than null, while a missing
            // attribute gives null.
            Assert.Empty(data.GetCollection("Pset", "missing"));
            Assert.Null(data.GetAttribute("Pset", "Length"));
        }

        private static string Outline(FwParameterizedProfile profile)
        {
            return string.Join(" ", profile.GetPointRadius().m_PointList.ConvertAll(p => "(" + p.X + "," + p.Y + ")"));
        }

        [Fact]
        public void ZProfileFlangesRiseByTheFlangeThickness()
        {
            var profile = new FwZShapeProfile(enumProfileType.kArea, null, 100, 50, 10, 20, 0, 0);
            // The arguments are depth 100, flange width 50, web 10 and flange thickness 20. The
            // web sits at x = ±5 and y = ±50. The bottom flange runs from -5 to -5 + 50 = 45 and
            // rises 20 to y = -30. The top flange is the same shape turned half a turn.
            Assert.Equal("(-5,-50) (45,-50) (45,-30) (5,-30) (5,50) (-45,50) (-45,30) (-5,30)", Outline(profile));
        }

        [Fact]
        public void CraneRailAHeadSidesSitAtHalfTheHeadWidth()
        {
            var profile = new FwCraneRailAShapeProfile(enumProfileType.kArea, null, 100, 200, 80, 30, 10, 40, 120, 10, 30, 20);
            // Only the end of the point list is checked. It includes head corners at x = ±40 and y
            // = 40 to 50, and the mirrored lower points.
            Assert.EndsWith("(20,20) (40,40) (40,50) (-40,50) (-40,40) (-20,20) (-20,-20) (-60,-30) (-100,-40)", Outline(profile));
        }

        [Fact]
        public void AsymmetricIWithUnsetTopWidthStepsDownAsItStepsUp()
        {
            var profile = new FwAsymmetricIShapeProfile(enumProfileType.kArea, null)
            { BottomFlangeWidth = 200, OverallDepth = 400, WebThickness = 10, BottomFlangeThickness = 20, TopFlangeThickness = 30 };
            // Only the end is checked. The web at x = -5 runs from y = 180 down to -180, which is
            // -400/2 + 20 of bottom flange thickness, and then out to the flange edge at -200/2 =
            // -100.
            Assert.EndsWith("(-5,180) (-5,-180) (-100,-180)", Outline(profile));
        }

        [Fact]
        public void ValueKindsAfterSoundPressureAreAccepted()
        {
            foreach (var kind in new[] { enumValueType.kIfcHeatingValueMeasure, enumValueType.kIfcPHMeasure, enumValueType.kIfcIonConcentrationMeasure })
            {
                // Each kind holds the double 7.0 and must read it back unchanged.
                var value = new FwValue(new FwValue.SingleValue { m_objvaluetype = kind, m_objvalue = new object[] { 7.0 } });
                double read = 0;
                Assert.True(value.GetValue(ref read));
                Assert.Equal(7.0, read);
            }
        }

        [Fact]
        public void YardUnitReadsBackAsYardAndConverts()
        {
            var yard = new FwUnit(FwUnit.enumDrawingUnits.kYard).GetDrawingUnitType();
            Assert.Equal(FwUnit.enumDrawingUnits.kYard, yard);
            var source = Units(FwUnit.enumDrawingUnits.kFoot, FwUnit.enumAngleMeasure.kDegree);
            var target = Units(FwUnit.enumDrawingUnits.kMeters, FwUnit.enumAngleMeasure.kRadian);
            using (var converter = new FwUnitConverter(source, target))
                Assert.Equal(1.8288, converter.Convert(yard, 2), 9);
        }

        [Fact]
        public void MinuteUnitIsSixtySeconds()
        {
            var minute = new FwUnit(FwUnit.enumTimeUnits.kMin).ConversionBasedUnit;
            double seconds = 0;
            Assert.True(minute.ConversionValue.GetValue(ref seconds));
            // A minute is a conversion-based unit whose conversion value reads as 60 seconds.
            Assert.Equal(60.0, seconds);
        }

        [Fact]
        public void MepTypeStylesKeepNameAndPredefinedType()
        {
            var style = new FwPipeFittingType("Elbow 90", FwIfcPipeFittingTypeEnumVal.kIfcPIPEFITTINGTYPEENUM_BEND);
            Assert.Equal("Elbow 90", style.Name);
            Assert.Equal(FwIfcPipeFittingTypeEnumVal.kIfcPIPEFITTINGTYPEENUM_BEND, style.PredefinedType);
            // A style built in memory has no handle in a host drawing.
            Assert.False(style.HasOdHandle());
        }

        [Fact]
        public void LShapeWithLegSlopeMeetsTheSlopedFacesInside()
        {
            // The arguments are depth 200, width 100, thickness 10 and a leg slope whose tangent
            // is 0.1.
            var profile = new FwLShapeProfile(enumProfileType.kArea, null, 200, 100, 10, 0, 0, Math.Atan(0.1));
            // Point 3 of the outline is the inside corner where the two sloped faces meet. It is
            // checked to three decimals.
            FwPoint inner = profile.GetPointRadius().m_PointList[3];
            Assert.Equal(-21.717, inner.X, 3);
            Assert.Equal(-82.828, inner.Y, 3);
        }

        [Fact]
        public void QuarterTurnAboutZTurnsXIntoY()
        {
            // A rotation of π/2 about +Z takes (1,0,0) to (0,1,0), checked to nine decimals.
            FwVector turned = FwMatrix.Transform(new FwVector(1, 0, 0), FwMatrix.Rotation(Math.PI / 2, new FwVector(0, 0, 1)));
            Assert.Equal(0.0, turned.X, 9);
            Assert.Equal(1.0, turned.Y, 9);
        }

        [Fact]
        public void ClonesKeepTheirShapeData()
        {
            var a = new FwPoint(0, 0);
            // The last point is the same object as the first, so the clone must still count as
            // closed.
            var closed = (FwPolyline)new FwPolyline(new System.Collections.Generic.List<FwPoint> { a, new FwPoint(1, 0), new FwPoint(1, 1), a }).Clone();
            Assert.True(closed.IsClosed());
            var helix = (FwHelix)new FwHelix { Height = 3, Turns = 2, BaseRadius = 1, TopRadius = 1 }.Clone();
            // Each clone must keep every shape parameter it was given.
            Assert.Equal(new[] { 3.0, 2, 1, 1 }, new[] { helix.Height, helix.Turns, helix.BaseRadius, helix.TopRadius });
            var torus = (FwTorus)new FwTorus((FwCoordinate)null) { TorusRadius = 5, TubeRadius = 1 }.Clone();
            Assert.Equal(new[] { 5.0, 1 }, new[] { torus.TorusRadius, torus.TubeRadius });
            var pyramid = (FwPyramid)new FwPyramid((FwCoordinate)null) { BottomRadius = 2, Height = 4, SideNumber = 6 }.Clone();
            Assert.Equal(new[] { 2.0, 4, 6 }, new[] { pyramid.BottomRadius, pyramid.Height, pyramid.SideNumber });
            var shell = (FwBrepShell)new FwBrepShell { ShellType = enumBrepShellType.kFaceBased }.Clone();
            Assert.True(shell.IsIfcFaceBasedSurfaceModel());
            // A half-space solid created with a null base surface still clones, and its copy keeps
            // the null.
            Assert.Null(((FwHalfSpaceSolid)new FwHalfSpaceSolid((FwSurface)null, true).Clone()).BaseSurface);
        }

        [Fact]
        public void IntegerValueHeldAsLongReadsAsBoolAndInts()
        {
            // The integer is stored as a long (5L). It must still read as true because it is
            // non-zero, and as 5 through the integer-array read.
            var value = new FwValue(new FwValue.SingleValue { m_objvaluetype = enumValueType.kIfcInteger, m_objvalue = new object[] { 5L } });
            bool b = false;
            Assert.True(value.GetValue(ref b));
            Assert.True(b);
            var ints = new ValueType[1];
            Assert.True(value.GetIntegerValues(ref ints));
            Assert.Equal(5, ints[0]);
        }

        [Fact]
        public void CopiesKeepTheirOwnPositionAddressAndOffsets()
        {
            var torus = new FwTorus(new FwCoordinate(new FwPoint(1, 2, 3), new FwVector(1, 0, 0), new FwVector(0, 1, 0))) { TorusRadius = 5, TubeRadius = 1 };
            ((FwTorus)torus.Clone()).Position.Location = new FwPoint(9, 9, 9);
            // Moving the clone's location must leave the original at x = 1, so the position is
            // copied and not shared.
            Assert.Equal(1.0, torus.Position.Location.X);
            var organization = new FwOrganization("1", "Office", "") { Address = new FwPostalAddress { Town = "Bern" } };
            ((FwPostalAddress)new FwOrganization(organization).Address).Town = "Basel";
            // The organization copy constructor must give the copy its own address, so renaming
            // its town leaves "Bern" in the original.
            Assert.Equal("Bern", ((FwPostalAddress)organization.Address).Town);
            var curve = new FwOffsetCurveByDistances(new FwPolyline(new System.Collections.Generic.List<FwPoint> { new FwPoint(0, 0), new FwPoint(1, 0) }), null, "A");
            ((FwOffsetCurveByDistances)curve.Clone()).OffsetValues.Add(new FwDistanceExpression(1, 0, 0, 0, false));
            // Adding an offset to the clone must leave the original's offset list empty.
            Assert.Empty(curve.OffsetValues);
        }

        [Fact]
        public void PointControllerKeepsDifferentPointsApart()
        {
            var controller = FwPointController.GetInstance();
            // The controller is a singleton, so its list is cleared first to drop points left by
            // earlier use.
            controller.ClearPointInList();
            FwPoint a = new FwPoint(1, 2), b = new FwPoint(5, 7), a2 = new FwPoint(1, 2);
            Assert.Same(a, controller.QueryPointInList(ref a));
            Assert.Same(b, controller.QueryPointInList(ref b));
            // a2 has the same coordinates as a, so the query returns the stored a. b has other
            // coordinates and is kept as its own entry.
            Assert.Same(a, controller.QueryPointInList(ref a2));
        }
    }
}
