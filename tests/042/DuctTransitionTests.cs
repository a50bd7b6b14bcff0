/*
 * Drives the DuctTransitionUtility command and the AecbTransitionProperties class against a text
 * drawing of facing ducts. The tests check the single fitting placed in model space, with its
 * endpoints, part size name and system, and the messages printed when a pick or the preferences
 * allow no transition. Each test resets the host and reopens the drawing, sometimes with extra
 * objects appended, before it loads the command assembly, so no drawing carries over from one test
 * to the next. Fittings are found by walking model space and keeping only DuctFitting objects.
 */
using System.IO;
using System.Linq;
using Autodesk.Aec.Building.Hvac.DatabaseServices;
using Autodesk.Aec.Building.SubscriptionUtilities.AecbDuctTransitionUtility;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using CadHost;
using Xunit;

namespace Tests.P042
{
    /// <summary>The DuctTransitionUtility command on the example drawing: round ducts 50 (D12) and 51 (D8) facing
    /// each other 20 apart, duct 52 with both ends joined, oval duct 53 facing duct 50's start.</summary>
    public class DuctTransitionTests
    {
        /// <summary>
        /// The drawing text is read once, from an examples folder that sits beside the directory
        /// holding the test assembly.
        /// </summary>
        private static readonly string Drawing = File.ReadAllText(Path.Combine(
            Path.GetDirectoryName(new System.Uri(typeof(DuctTransitionTests).Assembly.CodeBase).LocalPath), "..", "042_AutodeskAecBuildingSubscriptionU", "examples", "ducts.txt"));

        /// <summary>
        /// Order matters: the reset clears the previous drawing, the text with any extra lines
        /// appended is opened, and only then is the command assembly loaded into that session.
        /// </summary>
        private static void Open(string extra = "")
        {
            Host.Reset();
            Host.OpenDrawingText(Drawing + extra);
            Host.Load(typeof(AecbDuctTransitionUtilityException).Assembly);
        }

        /// <summary>
        /// Maps a handle written in the drawing text, such as 50 read as hex 0x50, to its object id
        /// in the open database.
        /// </summary>
        private static ObjectId Id(long handle) => Host.Database.GetObjectId(false, new Handle(handle), 0);

        /// <summary>
        /// Opens model space for read and keeps only the duct fittings, so the ducts themselves are
        /// not counted.
        /// </summary>
        private static DuctFitting[] Fittings() =>
            ((BlockTableRecord)SymbolUtilityModelSpace().GetObject(OpenMode.ForRead)).Cast<ObjectId>()
                .Select(id => id.GetObject(OpenMode.ForRead)).OfType<DuctFitting>().ToArray();

        /// <summary>
        /// Looks up the model space record id through the database's block table.
        /// </summary>
        private static ObjectId SymbolUtilityModelSpace() =>
            ((BlockTable)Host.Database.BlockTableId.GetObject(OpenMode.ForRead))[BlockTableRecord.ModelSpace];

        [Fact]
        public void InsertsOneTransitionBetweenTheFacingEndsSizedToBoth()
        {
            Open();
            // Picks are given as handle strings, duct 50 and then duct 51, and the fitting is
            // expected to span the 20-unit gap from 100 to 120.
            Host.Run("DuctTransitionUtility", "50", "51");
            var fitting = Assert.Single(Fittings());
            Assert.Equal(new Point3d(100, 0, 0), fitting.StartPoint);
            Assert.Equal(new Point3d(120, 0, 0), fitting.EndPoint);
            Assert.Equal("Round Transition D12 - D8", fitting.PartSizeName);
            Assert.Equal(Id(0x21), fitting.SystemId);
        }

        [Fact]
        public void ARoundToRectangularTransitionIsInsertedInEitherPickOrder()
        {
            // Both pick orders must yield a rectangular-to-round part, so the shape pairing does
            // not depend on which duct is picked first.
            foreach (var picks in new[] { "50\n60", "60\n50" })
            {
                Host.Reset();
                // Puts a rectangular/round entry at the front of the preferences and appends a
                // 10x6 rectangular profile 43 and duct 60 from -120 to -70, whose end at -70 faces
                // duct 50.
                Host.OpenDrawingText(Drawing.Replace("Preferences=\"", "Preferences=\"kRectangular,kRound,{6C1A0E52-3B7D-4C55-9E0B-5A1D2C3B4A03};")
                    + "43 ProfileDefinition ProfileShape=kRectangular NominalWidth=10 NominalHeight=6\n60 Duct StartPoint=-120,0,0 EndPoint=-70,0,0 ProfileId=43\n");
                Host.Load(typeof(AecbDuctTransitionUtilityException).Assembly);
                Host.Run("DuctTransitionUtility", picks);
                Assert.StartsWith("Rectangular to Round Transition", Assert.Single(Fittings()).PartSizeName);
            }
        }

        [Fact]
        public void ARoundToRectangularTransitionStartsAtTheRectangularDuctAsItsPartDoes()
        {
            Host.Reset();
            Host.OpenDrawingText(Drawing.Replace("Preferences=\"", "Preferences=\"kRectangular,kRound,{6C1A0E52-3B7D-4C55-9E0B-5A1D2C3B4A03};")
                + "43 ProfileDefinition ProfileShape=kRectangular NominalWidth=10 NominalHeight=6\n60 Duct StartPoint=-120,0,0 EndPoint=-70,0,0 ProfileId=43\n");
            Host.Load(typeof(AecbDuctTransitionUtilityException).Assembly);
            Host.Run("DuctTransitionUtility", "50", "60");
            var fitting = Assert.Single(Fittings());
            // Duct 50 was picked first, yet the fitting starts at duct 60's end at -70, and the
            // size name gives the rectangular size first.
            Assert.Equal(new Point3d(-70, 0, 0), fitting.StartPoint);
            Assert.Equal("Rectangular to Round Transition 10x6 - D12", fitting.PartSizeName);
        }

        [Fact]
        public void ADuctWithNoOpenConnectorIsAskedAgain()
        {
            Open();
            // The empty second input ends the repeated prompt after the rejection message.
            var output = Host.Run("DuctTransitionUtility", "52", "");
            Assert.Contains("The selected object has no open duct connector.", output);
            Assert.Empty(Fittings());
        }

        [Fact]
        public void EndsWithNoTransitionPartInThePreferencesEndWithTheCodesMessage()
        {
            Open();
            // Oval duct 53 and round duct 50 have no transition part in the preferences, so the
            // error text and the start shape are printed and nothing is inserted.
            var output = Host.Run("DuctTransitionUtility", "53", "50");
            Assert.Contains("[Error inserting transition] No valid transition part is set", output);
            Assert.Contains("Start shape: Oval", output);
            Assert.Empty(Fittings());
        }

        [Fact]
        public void PropertiesTakeTheFacingEndsInTheOrderPicked()
        {
            Open();
            // Built directly in the pick order 51 and then 50, so the start values come from duct
            // 51: its end at 120, diameter 8, pointing along -X toward 100.
            var p = new AecbTransitionProperties(Id(0x51), Id(0x50));
            Assert.Equal(new Point3d(120, 0, 0), p.StartPoint);
            Assert.Equal(new Point3d(100, 0, 0), p.EndPoint);
            Assert.Equal(8, p.StartWidthOrDia);
            Assert.Equal(12, p.EndWidthOrDia);
            Assert.Equal(new Vector3d(-1, 0, 0), p.StartVector);
            // OffsetLength is the gap between the facing ends, 120 - 100 = 20, compared to nine
            // decimal places.
            Assert.Equal(20, p.OffsetLength, 9);
            Assert.Equal("{6C1A0E52-3B7D-4C55-9E0B-5A1D2C3B4A01}", p.DefaultFittingGUID);
            Assert.True(p.DIN);
        }

        [Fact]
        public void EndsThatDoNotFaceEachOtherOrAreTooCloseAreRefused()
        {
            // The appended duct 60 starts at 101, one unit past duct 50's open end at 100.
            Open("60 Duct StartPoint=101,0,0 EndPoint=150,0,0 ProfileId=41\n");
            // Direct construction with duct 54 throws a not-aligned message, while the command
            // with ducts 50 and 60 reports that they are too close and inserts nothing.
            var e = Assert.Throws<AecbDuctTransitionUtilityException>(() => new AecbTransitionProperties(Id(0x50), Id(0x54)));
            Assert.Contains("not aligned", e.Message);
            Assert.Contains("[Error inserting transition] The ducts are too close", Host.Run("DuctTransitionUtility", "50", "60"));
            Assert.Empty(Fittings());
        }
    }
}
