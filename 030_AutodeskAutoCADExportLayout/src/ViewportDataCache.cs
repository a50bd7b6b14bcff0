using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.ExportLayout
{
    /// <summary>
    /// A snapshot of one viewport (or viewport table record) taken before entities are moved: its
    /// view direction, twist, scale and centre, for drawing and trimming. A null or unknown id gives
    /// the plan view at scale 1.
    /// </summary>
    internal sealed class ViewportDataCache
    {
        internal ViewportDataCache(ObjectId viewportId)
        {
            ViewportId = viewportId;
            ViewDirection = Vector3d.ZAxis;
            CustomScale = 1.0;
            if (viewportId.IsNull || !viewportId.IsValid)
            {
                return;
            }
            using (Transaction trans = viewportId.Database.TransactionManager.StartTransaction())
            {
                Viewport vp = trans.GetObject(viewportId, OpenMode.ForRead, false, true) as Viewport;
                if (vp != null)
                {
                    IsValid = true;
                    ViewDirection = vp.ViewDirection;
                    TwistAngle = vp.TwistAngle;
                    CustomScale = vp.CustomScale;
                    ViewCenter = vp.ViewCenter;
                    CenterPoint = vp.CenterPoint;
                }
                trans.Commit();
            }
        }

        internal ObjectId ViewportId { get; private set; }
        internal bool IsValid { get; private set; }
        internal Vector3d ViewDirection { get; private set; }
        internal double TwistAngle { get; private set; }
        internal double CustomScale { get; private set; }
        internal Point2d ViewCenter { get; private set; }
        internal Point3d CenterPoint { get; private set; }
    }
}
