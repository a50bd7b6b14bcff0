/*
 * Runs the layer tools commands through the Host's prompt and checks the layer flags, object
 * layers and messages they leave. Open resets the Host, opens the drawing with any extra lines and
 * loads the command assembly. Each answer given to Host.Run goes to the next prompt, and an empty
 * answer ends a selection or takes a default.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.LayerTools;
using CadHost;
using Xunit;

namespace Tests.P047
{
    /// <summary>The layer tools commands typed at the host stand-in's prompt, on layers 0, Walls and Doors
    /// with one line on each (handles 10, 11, 12).</summary>
    public class LayerToolsTests
    {
        private const string Drawing =
            "1 LayerTableRecord Name=0\n" +
            "2 LayerTableRecord Name=Walls Color=1\n" +
            "3 LayerTableRecord Name=Doors Color=3\n" +
            "10 Line Layer=0 StartPoint=0,0,0 EndPoint=10,0,0\n" +
            "11 Line Layer=Walls StartPoint=0,5,0 EndPoint=10,5,0\n" +
            "12 Line Layer=Doors StartPoint=0,10,0 EndPoint=10,10,0\n";

        private static void Open(string extra = "")
        {
            Host.Reset();
            Host.OpenDrawingText(Drawing + extra);
            Host.Load(typeof(CoreCommands).Assembly);
        }

        /// <summary>
        /// The true argument also opens erased objects, which the IsErased checks on deleted layers
        /// and lines need.
        /// </summary>
        private static DBObject Get(long handle) =>
            Host.Database.GetObjectId(false, new Handle(handle), 0).GetObject(OpenMode.ForRead, true);

        private static LayerTableRecord Layer(long handle) => (LayerTableRecord)Get(handle);

        [Fact]
        public void LayoffTurnsOffThePickedLayerAndLayonTurnsItOnAgain()
        {
            Open();
            var output = Host.Run("LAYOFF", "11", "");
            Assert.True(Layer(2).IsOff);
            Assert.False(Layer(3).IsOff);
            Assert.Contains("Layer \"Walls\" has been turned off.", output);
            // Calls the LISP wrapper of LAYON, which turns Walls back on.
            Host.Run("(C:LAYON)");
            Assert.False(Layer(2).IsOff);
        }

        [Fact]
        public void LayoffOnTheCurrentLayerAsksAndLayfrzRefusesIt()
        {
            Open();
            Host.Run("LAYOFF", "10", "No", "");
            Assert.False(Layer(1).IsOff);
            Host.Run("LAYOFF", "10", "Yes", "");
            Assert.True(Layer(1).IsOff);
            var output = Host.Run("LAYFRZ", "10", "");
            Assert.False(Layer(1).IsFrozen);
            Assert.Contains("cannot be frozen", output);
        }

        [Fact]
        public void LayisoTurnsTheOtherLayersOffAndLayunisoGivesEveryLayerItsFlagsBack()
        {
            Open();
            // Walls is locked before isolating, so the test can see that the restore keeps that
            // flag.
            Host.Run("LAYLCK", "11");
            // Settings switches the isolation mode to Off. The empty answer leaves the settings,
            // and then the Doors line is picked.
            Host.Run("LAYISO", "Settings", "Off", "", "12");
            Assert.True(Layer(1).IsOff);
            Assert.True(Layer(2).IsOff);
            Assert.False(Layer(3).IsOff);
            var output = Host.Run("LAYUNISO");
            Assert.Contains("have been restored", output);
            Assert.False(Layer(1).IsOff);
            Assert.False(Layer(2).IsOff);
            Assert.True(Layer(2).IsLocked);
            // the saved state was used up
            Assert.Contains("No layers isolated", Host.Run("LAYUNISO"));
        }

        [Fact]
        public void LayisoWithLockLocksTheOtherLayersAndACancelledPickChangesNothing()
        {
            Open();
            Host.Run("LAYISO", "Settings", "Lock", "", "12");
            Assert.True(Layer(2).IsLocked);
            Assert.False(Layer(3).IsLocked);
            Host.Run("LAYUNISO");
            Assert.False(Layer(2).IsLocked);
            // With no answers the pick is cancelled, nothing changes and no state is saved for
            // LAYUNISO.
            Host.Run("LAYISO");
            Assert.False(Layer(2).IsLocked);
            Assert.Contains("No layers isolated", Host.Run("LAYUNISO"));
        }

        [Fact]
        public void LaymrgMovesTheObjectsOfDoorsOntoWallsAndRemovesDoors()
        {
            Open();
            // Picks the Doors line as the source, ends the picking, picks the Walls line as the
            // target and confirms.
            var output = Host.Run("-LAYMRG", "12", "", "11", "Yes");
            Assert.Contains("1 layer deleted.", output);
            Assert.Equal("Walls", ((Line)Get(0x12)).Layer);
            Assert.True(Layer(3).IsErased);
            Assert.False(((LayerTable)Host.Database.LayerTableId.GetObject(OpenMode.ForRead)).Has("Doors"));
        }

        [Fact]
        public void LaymrgRefusesTheLayerItselfAndNoLeavesTheDrawingAsItWas()
        {
            Open();
            // The second 12 names Doors as its own target and is refused. 11 is then taken, and No
            // cancels the merge.
            var output = Host.Run("-LAYMRG", "12", "", "12", "11", "No");
            Assert.Contains("Cannot merge layer \"Doors\" into itself.", output);
            Assert.Contains("Operation cancelled.", output);
            Assert.Equal("Doors", ((Line)Get(0x12)).Layer);
            Assert.False(Layer(3).IsErased);
        }

        [Fact]
        public void LaymrgLeavesTheObjectsOfAnUndoneLayerWhereTheyAre()
        {
            Open("4 LayerTableRecord Name=Glass\n13 Line Layer=Glass StartPoint=0,15,0 EndPoint=10,15,0\n");
            Host.Run("-LAYMRG", "12", "Undo", "13", "", "11", "Yes");
            Assert.Equal("Doors", ((Line)Get(0x12)).Layer);
            Assert.Equal("Walls", ((Line)Get(0x13)).Layer);
            Assert.True(Layer(4).IsErased);
        }

        [Fact]
        public void LaydelRefusesUnknownCurrentAndZeroLayersAndDeletesALayerWithItsObjects()
        {
            Open();
            // NoSuch is unknown and 0 is the current layer, so both are refused. Then Walls is
            // named, the list is ended and the deletion is confirmed.
            var output = Host.Run("-LAYDEL", "Name", "NoSuch", "0", "Name", "Walls", "", "Yes");
            Assert.Contains("No layer of that name.", output);
            Assert.Contains("Cannot delete the current layer.", output);
            Assert.True(Layer(2).IsErased);
            // Deleting a layer also erases the objects on it, so the Walls line goes while the
            // Doors line stays.
            Assert.True(Get(0x11).IsErased);
            Assert.False(Get(0x12).IsErased);
        }

        [Fact]
        public void LaydelUndoAfterARefusedNameDropsTheLastPick()
        {
            Open();
            // The refused name adds nothing, so Undo removes the earlier pick of the Walls line
            // and nothing is left to delete.
            Host.Run("-LAYDEL", "11", "Name", "0", "Undo", "", "Yes");
            Assert.False(Layer(2).IsErased);
            Assert.False(Get(0x11).IsErased);
        }

        [Fact]
        public void ASettingAnotherCommandDidNotSaveKeepsItsDefault()
        {
            Open();
            // LAYOFF runs in between, yet LAYISO must still use this lock mode. Doors therefore
            // ends up locked and on after Walls is isolated.
            LayerToolsUtils.m_nISOVpState = 2;   // Lock, the field's initializer
            Host.Run("LAYOFF", "");
            Host.Run("LAYISO", "11", "");
            Assert.True(Layer(3).IsLocked);
            Assert.False(Layer(3).IsOff);
        }

        [Fact]
        public void LaymchMovesTheSelectionOntoThePickedObjectsLayer()
        {
            Open();
            Host.Run("-LAYMCH", "11", "12");
            Assert.Equal("Doors", ((Line)Get(0x11)).Layer);
        }

        [Fact]
        public void CopytolayerCopiesOntoTheLayerAtTheTypedDisplacement()
        {
            Open();
            var output = Host.Run("-COPYTOLAYER", "11", "Doors", "Displacement", "5,5,0");
            Assert.Contains("1 object(s) copied and placed on layer \"Doors\".", output);
            Line copy = null;
            // New objects have handles above 0x12, and the last new line found in the current
            // space is taken as the copy.
            foreach (ObjectId id in (BlockTableRecord)Host.Database.CurrentSpaceId.GetObject(OpenMode.ForRead))
                if (id.Handle.Value > 0x12 && id.GetObject(OpenMode.ForRead) is Line l) copy = l;
            Assert.NotNull(copy);
            Assert.Equal("Doors", copy.Layer);
            Assert.Equal(new Autodesk.AutoCAD.Geometry.Point3d(5, 10, 0), copy.StartPoint);
            Assert.Equal("Walls", ((Line)Get(0x11)).Layer);
        }

        [Fact]
        public void ChspaceMovesModelObjectsOntoTheSheetThroughTheViewportButNotThoseOnLockedLayers()
        {
            // Viewport 2 shows model point 5,5 at sheet point 100,100 at half scale.
            Open("20 BlockTableRecord Name=*Paper_Space\n" +
                 "21 Viewport Owner=20 Number=1 CenterPoint=150,100,0\n" +
                 "22 Viewport Owner=20 Number=2 CenterPoint=100,100,0 ViewCenter=5,5 CustomScale=0.5\n");
            Assert.Contains("not allowed in Model Tab", Host.Run("CHSPACE"));
            // One run locks Doors, switches to the layout, makes viewport 2 current and moves both
            // lines. Only the Walls line can leave model space.
            Host.Run("LAYLCK", "12", "TILEMODE", "0", "CVPORT", "2", "CHSPACE", "11 12", "");
            Assert.True(Get(0x11).IsErased);
            Assert.False(Get(0x12).IsErased);
            Line moved = null;
            foreach (ObjectId id in (BlockTableRecord)Get(0x20))
                if (id.GetObject(OpenMode.ForRead) is Line l) moved = l;
            // Model point 0,5 maps to 100 + (0 - 5) * 0.5 = 97.5 and 100 + (5 - 5) * 0.5 = 100.
            Assert.Equal(new Autodesk.AutoCAD.Geometry.Point3d(97.5, 100, 0), moved.StartPoint);
        }

        [Fact]
        public void SetbylayerSetsColorAndLinetypeToByLayer()
        {
            Open("13 Line Layer=Walls Color=5 Linetype=Dashed StartPoint=0,0,0 EndPoint=1,1,0\n");
            Host.Run("-SETBYLAYER", "13", "", "");
            var line = (Line)Get(0x13);
            Assert.True(line.Color.IsByLayer);
            Assert.Equal("ByLayer", line.Linetype);
        }

        [Fact]
        public void EveryCommandAndLispWrapperIsRegistered()
        {
            Open();
            foreach (var name in new[] { "LAYISO", "LAYUNISO", "LAYOFF", "LAYFRZ", "LAYON", "LAYTHW", "LAYCUR", "LAYLCK", "LAYULK",
                                         "-LAYMCH", "-LAYDEL", "-LAYMRG", "-COPYTOLAYER", "CHSPACE", "-SETBYLAYER" })
                Assert.True(Host.Commands.ContainsKey(name), name);
            // Counts the LISP functions whose handler is declared on CoreLispCommands.
            Assert.Equal(14, System.Linq.Enumerable.Count(Host.LispFunctions.Keys, k => typeof(CoreLispCommands) == Host.LispFunctions[k].DeclaringType));
        }
    }
}
