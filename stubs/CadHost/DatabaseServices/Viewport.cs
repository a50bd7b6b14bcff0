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

        /// <summary>
        /// Settable in this stub; in the host the viewport number is read-only and is given by the
        /// host.
        /// </summary>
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

        /// <summary>
        /// Only the centre point moves in this stub, while width, height and the shown view stay as
        /// they are; the host's viewport also changes its size under a scaling transform.
        /// </summary>
        public override void TransformBy(Matrix3d transform)
        {
            AssertWriteEnabled();
            centerPoint = centerPoint.TransformBy(transform);
        }
    
        private bool nonRectClipOn;
        public bool NonRectClipOn { get => nonRectClipOn; set { AssertWriteEnabled(); nonRectClipOn = value; } }

        private ObjectId nonRectClipEntityId;
        private AnnotationScale annotationScale = new AnnotationScale { Name = "1:1" };
        private Vector3d viewDirection = Vector3d.ZAxis;
        private Point3d viewTarget;
        private double twistAngle;
        private bool on = true;

        public ObjectId NonRectClipEntityId { get => nonRectClipEntityId; set { AssertWriteEnabled(); nonRectClipEntityId = value; } }
        public Vector3d ViewDirection { get => viewDirection; set { AssertWriteEnabled(); viewDirection = value; } }
        public Point3d ViewTarget { get => viewTarget; set { AssertWriteEnabled(); viewTarget = value; } }
        public double TwistAngle { get => twistAngle; set { AssertWriteEnabled(); twistAngle = value; } }
        public bool On { get => on; set { AssertWriteEnabled(); on = value; } }

        /// <summary>The viewport's annotation scale: the drawing's scale of that name when its scale list has one,
        /// else the viewport's own (reading adds nothing to the drawing).</summary>
        public AnnotationScale AnnotationScale
        {
            get
            {
                if (database?.Lookup(database.NamedObjectsDictionaryId.Handle.Value) is DBDictionary nod && nod.Contains(ObjectContextManager.ScaleListDictionary)
                    && database.ObjectContextManager.GetContextCollection(ObjectContextManager.AnnotationScales).GetContext(annotationScale.Name) is AnnotationScale scale)
                    return scale;
                return annotationScale;
            }
            set { AssertWriteEnabled(); annotationScale = value; }
        }
    }
}
