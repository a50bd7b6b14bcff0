/*
 * Checks the rule API's balloon reattachment on a drawing built in memory. The drawing has one
 * sheet and a view of an assembly with two components, and each curve's model geometry names its
 * component. Each balloon has a two-node leader whose leaf lies near a curve. Reattach attaches a
 * balloon to the nearest curve of an allowed component and puts attached balloons on their visible
 * layer. Balloons left unattached go to a hidden layer named with the "X iLogicHidden " prefix,
 * which is created when it doesn't exist yet.
 */
using Autodesk.iLogic.Interfaces;
using Autodesk.iLogic.Runtime;
using Inventor;
using Xunit;

namespace Tests.P012
{
    public class BalloonTests
    {
        // What a drawing curve shows of the model: the edge of a component.
        private class Edge
        {
            /// <summary>
            /// The component that Reattach associates with a curve showing this edge.
            /// </summary>
            public ComponentOccurrence ContainingOccurrence { get; set; }
        }

        /// <summary>
        /// Builds a balloon at (bx, by) with a two-node leader: the first node on the balloon and
        /// the leaf at (lx, ly), whose distance to the curves decides the attachment.
        /// </summary>
        private static Balloon NewBalloon(DrawingView view, Layer layer, double bx, double by, double lx, double ly)
        {
            var balloon = new Balloon { ParentView = view, Layer = layer, Position = new Point2d(bx, by) };
            balloon.Leader.AllNodes.Add(new LeaderNode { Position = new Point2d(bx, by) });
            balloon.Leader.AllNodes.Add(new LeaderNode { Position = new Point2d(lx, ly), IsLeaf = true });
            return balloon;
        }

        [Fact]
        public void ReattachPutsEachBalloonOnItsNearestComponentAndFixesLayers()
        {
            var server = new InventorServerObject();
            var asm = new AssemblyDocument();
            var bolt = new ComponentOccurrence { Name = "Bolt:1", Definition = new PartComponentDefinition(null) };
            var nut = new ComponentOccurrence { Name = "Nut:1", Definition = new PartComponentDefinition(null) };
            asm.ComponentDefinition.Occurrences.Add(bolt);
            asm.ComponentDefinition.Occurrences.Add(nut);
            var drawing = new DrawingDocument();
            Sheet sheet = drawing.Sheets.Add("1", 42, 29.7);
            var view = new DrawingView { Name = "V", ViewType = (DrawingViewTypeEnum)10501, ReferencedDocumentDescriptor = new DocumentDescriptor { ReferencedDocument = asm } };
            sheet.DrawingViews.Add(view);
            // A straight curve for the bolt from (0,0) to (10,0), and for the nut the upper half
            // circle of radius 5 around (20,20), from angle 0 to pi.
            view.Curves.Add(new DrawingCurve { StartPoint = new Point2d(0, 0), EndPoint = new Point2d(10, 0), ModelGeometry = new Edge { ContainingOccurrence = bolt } });
            view.Curves.Add(new DrawingCurve { CurveType = CurveTypeEnum.kCircularArcCurve, Center = new Point2d(20, 20), Radius = 5, StartAngle = 0, EndAngle = System.Math.PI, ModelGeometry = new Edge { ContainingOccurrence = nut } });
            LayersEnumerator layers = drawing.StylesManager.Layers;
            Layer layer1 = layers.Add("Layer 1", "1:Layer 1\n");
            // Hidden partner of Layer 1, named with the prefix; no partner is made for Layer 2.
            Layer hidden1 = layers.Add("X iLogicHidden Layer 1");
            Layer layer2 = layers.Add("Layer 2", "1:Layer 2\n");

            // The leaf at (5, 0.01) is 0.01 from the bolt's line, while the nearest arc point, its
            // end at (15,20), is about 22.4 away, so the bolt wins. The balloon starts on the
            // hidden layer.
            Balloon nearBolt = NewBalloon(view, hidden1, 5, 5, 5, 0.01);
            // The leaf at (21,27) lies about 7.07 from the arc's centre, so about 2.07 from the
            // arc, and 27 from the line, so the nut wins.
            Balloon nearNut = NewBalloon(view, layer1, 20, 28, 21, 27);
            // This balloon belongs to another view, so no curve here matches it and it stays
            // unattached.
            Balloon other = NewBalloon(new DrawingView(), layer2, 0, 0, 1, 1);
            sheet.Balloons.Add(nearBolt);
            sheet.Balloons.Add(nearNut);
            sheet.Balloons.Add(other);

            ICadViewBalloons balloons = new CadDrawing(drawing, server).get_Sheet("1").get_View("V").Balloons;
            Assert.True(drawing.DrawingSettings.PreserveOrphanedAnnotations);
            balloons.Reattach();

            Assert.True(nearBolt.Attached);
            // The leaf is moved onto the line: its y of 0.01 becomes 0 to six digits.
            Assert.Equal(0.0, nearBolt.Leader.AllLeafNodes[0].Position.Y, 6);
            Assert.Same(layer1, nearBolt.Layer);                       // attached: back on its visible layer
            Assert.True(nearNut.Attached);
            GeometryIntent intent = (GeometryIntent)nearNut.Leader.AllLeafNodes[0].AttachedEntity;
            // The attachment is a geometry intent on the view's own arc curve.
            Assert.Same(view.Curves[1], intent.Geometry);
            Assert.False(other.Attached);
            // Layer 2 had no hidden partner, so one is created with the prefix and made invisible.
            Assert.Equal("X iLogicHidden Layer 2", other.Layer.Name);  // not attached: on a new hidden layer
            Assert.False(other.Layer.Visible);
        }

        [Fact]
        public void ComponentsToLeaveOutGetNoBalloon()
        {
            var server = new InventorServerObject();
            var asm = new AssemblyDocument();
            var bolt = new ComponentOccurrence { Name = "Bolt:1", Definition = new PartComponentDefinition(null) };
            asm.ComponentDefinition.Occurrences.Add(bolt);
            var drawing = new DrawingDocument();
            Sheet sheet = drawing.Sheets.Add("1", 42, 29.7);
            var view = new DrawingView { Name = "V", ViewType = (DrawingViewTypeEnum)10499, ReferencedDocumentDescriptor = new DocumentDescriptor { ReferencedDocument = asm } };
            sheet.DrawingViews.Add(view);
            view.Curves.Add(new DrawingCurve { StartPoint = new Point2d(0, 0), EndPoint = new Point2d(10, 0), ModelGeometry = new Edge { ContainingOccurrence = bolt } });
            Layer layer = drawing.StylesManager.Layers.Add("Layer 1", "1:Layer 1\n");
            Balloon balloon = NewBalloon(view, layer, 5, 5, 5, 1);
            sheet.Balloons.Add(balloon);

            ICadViewBalloons balloons = new CadDrawing(drawing, server).get_Sheet("1").get_View("V").Balloons;
            // The excluded name is given in lower case, while the occurrence is named "Bolt:1".
            balloons.DoNotAttachToComponent("bolt:1");
            balloons.Reattach();
            Assert.False(balloon.Attached);
            // With its only candidate excluded, the balloon stays unattached and moves to Layer
            // 1's hidden partner.
            Assert.Equal("X iLogicHidden Layer 1", balloon.Layer.Name);
        }
    }
}
