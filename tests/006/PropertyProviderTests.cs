/*
 * Tests for the custom property providers in the assembly that holds AecCustomPropertyProvider.
 * Each test resets the host, opens a drawing given as text, loads that assembly, and then either
 * runs the PROPERTIES command on object handles and searches its output for exact lines, or asks
 * the provider manager directly. Open follows that same order of steps, and tests that need
 * another drawing repeat the steps by hand. Output lines have the form "Name = value", and
 * property set values are prefixed with the set's name.
 */
using System;
using System.Linq;
using Autodesk.Aec.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;
using Xunit;

namespace Tests.P006
{
    using Host = global::CadHost.Host;

    public class PropertyProviderTests
    {
        /// <summary>
        /// One object per line: its handle, its type, then Key=Value pairs. Owner,
        /// BlockTableRecord, TargetId and PropertySetDefinition name other handles, and the handles
        /// are hexadecimal, so Handle(0x33) below is the table on line "33". The block record 20 is
        /// in millimetres, which the scale tests depend on.
        /// </summary>
        private const string Drawing =
            "20 BlockTableRecord Name=Door Units=Millimeters\n" +
            "21 Line Owner=20 StartPoint=0,0,0 EndPoint=1,0,0\n" +
            "30 DBText TextString=\"Living room\" Position=2,2,0 Height=0.25 Rotation=0.5\n" +
            "31 BlockReference BlockTableRecord=20 Position=5,0,0 ScaleFactors=0.001,0.002,0.001 Rotation=1.5 BoundSpaces=Yes\n" +
            "32 Wall Description=\"Outer wall\" DontCleanup=true\n" +
            "33 Table BlockTableRecord=20 Position=9,9,0\n" +
            "34 Table BlockTableRecord=20 Direction=0,-1,0\n" +
            "35 DBText TextString=A Height=0.5 Annotative=False\n" +
            "36 DBText TextString=B Height=0.5 Annotative=True\n" +
            "37 BlockReference BlockTableRecord=20 ScaleFactors=0.001,0.002,0.001 Annotative=False\n" +
            "38 BlockReference BlockTableRecord=20 Annotative=True\n" +
            "40 PolyFaceMesh\n" +
            "41 PolyFaceMeshVertex Owner=40 Position=1,2,0\n" +
            "42 PolyFaceMeshVertex Owner=40 Position=3,4,0\n";

        /// <summary>
        /// Returns the manager singleton so tests can inspect its registered factory types after
        /// the assembly is loaded.
        /// </summary>
        private static PropertyProviderManager Open()
        {
            Host.Reset();
            Host.OpenDrawingText(Drawing);
            Host.Load(typeof(AecCustomPropertyProvider).Assembly);
            return PropertyProviderManager.getInstance();
        }

        /// <summary>
        /// Only factory types from the tested assembly are kept, so factories from any other loaded
        /// assembly do not count towards the expected 75.
        /// </summary>
        private static Type[] PartFactories(PropertyProviderManager mgr) =>
            mgr.RegisteredFactoryTypes.Where(t => t.Assembly == typeof(AecCustomPropertyProvider).Assembly).ToArray();

        [Fact]
        public void InitializeRegistersTheFactoriesThatTerminateUnregisters()
        {
            // Loading the assembly must register 75 factory types. All are distinct, and all
            // implement IPropertyProviderFactory.
            var mgr = Open();
            var registered = PartFactories(mgr);
            Assert.Equal(75, registered.Length);
            Assert.Equal(75, registered.Distinct().Count());
            Assert.All(registered, t => Assert.True(typeof(IPropertyProviderFactory).IsAssignableFrom(t)));

            var app = new AecCustomPropertyProvider();
            app.Initialize();                       // registering again is refused by the manager and skipped
            // Assert.Equal on the two arrays compares order as well as content, so re-registering
            // must leave the list in the same order.
            Assert.Equal(registered, PartFactories(mgr));
            app.Terminate();
            Assert.Empty(PartFactories(mgr));
            app.Terminate();                        // unregistering what is gone is skipped too
            app.Initialize();
            // After a full Terminate, Initialize has to bring back the same 75 types in the same
            // order.
            Assert.Equal(registered, PartFactories(mgr));
        }

        [Fact]
        public void TextBlockReferenceAndWallShowTheirValuesFromTheDrawing()
        {
            Open();
            // The drawing is in metres and block 20 is in millimetres, so the stored scale
            // 0.001,0.002,0.001 is reported as 1,2,1 (each value times 1000).
            Host.Database.Insunits = UnitsValue.Meters;
            string output = Host.Run("PROPERTIES 30 31 32");
            Assert.Contains("Height = 0.25", output);
            Assert.Contains("Rotation = 0.5", output);
            Assert.Contains("Position = {X=2, Y=2, Z=0}", output);
            // The block is drawn in millimetres in a drawing in metres: the scale is given in block units.
            Assert.Contains("Scale = {X=1, Y=2, Z=1}", output);
            Assert.Contains("Rotation = 1.5", output);
            Assert.Contains("CleanupAutomatically = False", output);
            // Bound spaces are a setting of plain drawing entities (through their ids), not of walls.
            Assert.Contains("BoundSpaces = No", output);
            Assert.Contains("BoundSpaces = Yes", output);
            // Searching only the part of the output from "32 Wall" onwards shows that the wall's
            // BoundSpaces value is empty. The No and Yes values above come from earlier objects.
            Assert.Contains("BoundSpaces = \n", output.Substring(output.IndexOf("32 Wall", StringComparison.Ordinal)));
            // With an empty second argument, PROPERTYPROVIDERS reports the number of registered
            // factories. With a type name, it lists the factories for that type.
            Assert.Contains("75 provider factories registered", Host.Run("PROPERTYPROVIDERS", ""));
            Assert.Contains("DBTextPropertyProviderFactory", Host.Run("PROPERTYPROVIDERS DBText"));
        }

        [Fact]
        public void PolylinePrintsEveryPropertyAndItsPropertySetWithNotes()
        {
            // The named-object dictionary (5) holds the property set definitions dictionary (8).
            // The polyline (40) owns a dictionary (42) that holds its text note.
            Host.Reset();
            Host.OpenDrawingText(
                "5 DBDictionary Key=*NOD\n" +
                "8 DBDictionary Owner=5 Key=AEC_PROPERTY_SET_DEFS\n" +
                "9 PropertySetDefinition Owner=8 Key=DoorData FireRating=EI30 Width=900\n" +
                "40 Polyline Vertices=\"0,0;4,0;4,3\" Closed=true\n" +
                "41 PropertySet PropertySetDefinition=9 TargetId=40 Width=1000\n" +
                "42 DBDictionary Owner=40\n" +
                "43 TextNote Owner=42 Key=AEC_TEXT_NOTE Note=\"Check on site\"\n");
            Host.Load(typeof(AecCustomPropertyProvider).Assembly);
            string output = Host.Run("PROPERTIES 40");
            // The closed triangle (0,0), (4,0), (4,3) has area 4 × 3 / 2 = 6.
            Assert.Contains("Area = 6\n", output);
            Assert.Contains("Database = Autodesk.AutoCAD.DatabaseServices.Database\n", output);
            // FireRating is set only on definition 9, so it comes from there. The set's own Width
            // of 1000 replaces the definition's 900.
            Assert.Contains("DoorData: FireRating = EI30\n", output);
            Assert.Contains("DoorData: Width = 1000\n", output);
            Assert.Contains("Notes = Check on site\n", output);
        }

        [Fact]
        public void PropertySetWhoseDefinitionIsHiddenIsLeftOut()
        {
            // Definition 10 has IsVisible=false, so neither its name nor its set 42 may appear in
            // the output.
            Host.Reset();
            Host.OpenDrawingText(
                "5 DBDictionary Key=*NOD\n" +
                "8 DBDictionary Owner=5 Key=AEC_PROPERTY_SET_DEFS\n" +
                "9 PropertySetDefinition Owner=8 Key=DoorData Width=900\n" +
                "10 PropertySetDefinition Owner=8 Key=Internal IsVisible=false Code=X\n" +
                "40 Polyline Vertices=\"0,0;4,0\"\n" +
                "41 PropertySet PropertySetDefinition=9 TargetId=40\n" +
                "42 PropertySet PropertySetDefinition=10 TargetId=40 Code=Y\n");
            Host.Load(typeof(AecCustomPropertyProvider).Assembly);
            string output = Host.Run("PROPERTIES 40");
            // Set 41 gives no Width of its own, so the definition's value of 900 is shown.
            Assert.Contains("DoorData: Width = 900\n", output);
            Assert.DoesNotContain("Internal", output);
        }

        [Fact]
        public void RailingFixedPostsAtCornerFollowsItsFixedPostComponent()
        {
            Host.Reset();
            Host.OpenDrawingText(
                "50 RailingStyle PostDimensionsFixed=false\n" +
                "51 Railing StyleId=50 RailComponents=FixedPost\n" +
                "52 Railing StyleId=50 RailComponents=DoorPost\n");
            Host.Load(typeof(AecCustomPropertyProvider).Assembly);
            // The style says PostDimensionsFixed=false, yet railing 51 reports True. The value
            // follows the railing's own FixedPost component, not the style flag.
            Assert.Contains("FixedPostsAtCorner = True\n", Host.Run("PROPERTIES 51"));
            Assert.Contains("FixedPostsAtCorner = False\n", Host.Run("PROPERTIES 52"));
        }

        [Fact]
        public void TableRotationIsCounterClockwiseFromXUpToTwoPi()
        {
            Open();
            // Direction 0,-1,0 lies at -π/2 from +X. Brought into [0, 2π), that becomes 3π/2 =
            // 4.71238898038469.
            Assert.Contains("TableRotation = 4.71238898038469\n", Host.Run("PROPERTIES 34"));
        }

        [Fact]
        public void PlainTextShowsItsValuesAndAnnotativeTextWithoutTheScaleDoesNot()
        {
            Open();
            // The plain text shows its stored height. For the annotative text in this drawing, the
            // provider shows "Unsupported Scale Rep" in place of a number.
            Assert.Contains("Height = 0.5\n", Host.Run("PROPERTIES 35"));
            Assert.Contains("Height = Unsupported Scale Rep\n", Host.Run("PROPERTIES 36"));
        }

        [Fact]
        public void PlainBlockReferenceScaleIsInBlockUnitsAndAnnotativeOneNeedsTheScale()
        {
            Open();
            Host.Database.Insunits = UnitsValue.Meters;
            // Reference 37 has the same stored factors as 31 and gives the same 1,2,1. For the
            // annotative reference 38, even X reads "Unsupported Scale Rep".
            Assert.Contains("Scale = {X=1, Y=2, Z=1}\n", Host.Run("PROPERTIES 37"));
            Assert.Contains("Scale = {X=Unsupported Scale Rep,", Host.Run("PROPERTIES 38"));
        }

        [Fact]
        public void TablesGetNoRotationTextFactoryTakesNoAttributesAndMeshesListTheirVertices()
        {
            var mgr = Open();
            var table = Host.Database.GetObjectId(false, new Handle(0x33), 0).GetObject(OpenMode.ForRead);
            // The block reference factory takes block references only (not tables); its properties leave
            // out the rotation of a table.
            Assert.DoesNotContain(mgr.getProviders(table), p => p is Autodesk.Aec.PropertyManagement.CustomPropertyProviders.BlockReferencePropertyProvider);
            // BlockReferenceProperties is built on the table directly. Its descriptors must be
            // exactly Scale then Position, in that order, with no rotation.
            var props = new Autodesk.Aec.PropertyManagement.CustomPropertyProviders.BlockReferenceProperties(table);
            props.collectPropertyDescriptors();
            var names = props.PropertyDescriptors.Cast<IPropertyDescriptor>().Select(d => d.Name).ToList();
            Assert.Equal(new[] { "Scale", "Position" }, names);

            var attribute = new AttributeReference { TextString = "A", Height = 1 };
            // AttributeReference derives from DBText, yet it must not get the DBText provider. A
            // plain DBText must get it.
            Assert.DoesNotContain(mgr.getProviders(attribute), p => p is Autodesk.Aec.PropertyManagement.CustomPropertyProviders.DBTextPropertyProvider);
            Assert.Contains(mgr.getProviders(new DBText()), p => p is Autodesk.Aec.PropertyManagement.CustomPropertyProviders.DBTextPropertyProvider);

            // The mesh lists its vertex records 41 and 42 in drawing order.
            Assert.Contains("Vertices = [(1,2,0); (3,4,0)]", Host.Run("PROPERTIES 40"));
        }

        [Fact]
        public void BothGradientColoursOfAHatchTakeTheColourPicker()
        {
            Open();
            var props = new Autodesk.Aec.PropertyManagement.CustomPropertyProviders.HatchProperties(new Hatch());
            props.collectPropertyDescriptors();
            // Both gradient colour descriptors of a hatch must use the ColorPicker editor.
            var editors = props.PropertyDescriptors.Cast<PropertyDescriptor>()
                .Where(d => d.Name.StartsWith("GradientColor")).Select(d => d.EditorType);
            Assert.Equal(new[] { "ColorPicker", "ColorPicker" }, editors);
        }
    }
}
