// Stand-in for the host CAD program's Viewport (a layout viewport entity): not the real host.
// Number 1 is the paper space viewport of a layout; floating viewports have 2 and up. A model point p is
// shown on paper at CenterPoint + (p - ViewCenter) * CustomScale.
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Viewport : Entity
    {
        private int number = 2;
        private Point3d centerPoint;
        private double width = 10, height = 10;
        private Point2d viewCenter;
        private double customScale = 1;
        private List<ObjectId> frozenLayers = new List<ObjectId>();

        public int Number { get => number; set { AssertWriteEnabled(); number = value; } }
        public Point3d CenterPoint { get => centerPoint; set { AssertWriteEnabled(); centerPoint = value; } }
        public double Width { get => width; set { AssertWriteEnabled(); width = value; } }
        public double Height { get => height; set { AssertWriteEnabled(); height = value; } }
        public Point2d ViewCenter { get => viewCenter; set { AssertWriteEnabled(); viewCenter = value; } }
        public double CustomScale { get => customScale; set { AssertWriteEnabled(); customScale = value; } }
        public override Point3d PickPoint => centerPoint;

        public void FreezeLayersInViewport(IEnumerator layerIds)
        {
            AssertWriteEnabled();
            while (layerIds.MoveNext())
                if (layerIds.Current is ObjectId id && !frozenLayers.Contains(id)) frozenLayers.Add(id);
        }

        public void ThawLayersInViewport(IEnumerator layerIds)
        {
            AssertWriteEnabled();
            while (layerIds.MoveNext())
                if (layerIds.Current is ObjectId id) frozenLayers.Remove(id);
        }

        public bool IsLayerFrozenInViewport(ObjectId layerId) => frozenLayers.Contains(layerId);
        public ObjectIdCollection GetFrozenLayers() => new ObjectIdCollection(frozenLayers.ToArray());

        public override void TransformBy(Matrix3d transform)
        {
            AssertWriteEnabled();
            centerPoint = centerPoint.TransformBy(transform);
        }
    
        private bool nonRectClipOn;
        public bool NonRectClipOn { get => nonRectClipOn; set { AssertWriteEnabled(); nonRectClipOn = value; } }
    }
}
