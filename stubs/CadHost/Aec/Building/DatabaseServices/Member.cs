// Stand-in for the building-systems layer's Member (a duct, fitting or other part): not the real host.
// A member runs from StartPoint (layout node 0) to EndPoint (node 1); each end is an open duct connector
// unless another member has a connector at the same point. The profile of each end is a ProfileDefinition
// in the drawing (ProfileId, EndProfileId; the end takes ProfileId when it has none of its own).
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Aec.Building.DatabaseServices
{
    public abstract class Member : Entity
    {
        private Point3d startPoint, endPoint;
        private ObjectId profileId, endProfileId, systemId;
        private ConnectionType connectionType;
        private string partSizeName;

        public Point3d StartPoint { get => startPoint; set { AssertWriteEnabled(); startPoint = value; } }
        public Point3d EndPoint { get => endPoint; set { AssertWriteEnabled(); endPoint = value; } }
        public ObjectId ProfileId { get => profileId; set { AssertWriteEnabled(); profileId = value; } }
        public ObjectId EndProfileId { get => endProfileId; set { AssertWriteEnabled(); endProfileId = value; } }
        public ObjectId SystemId { get => systemId; set { AssertWriteEnabled(); systemId = value; } }
        public ConnectionType ConnectionType { get => connectionType; set { AssertWriteEnabled(); connectionType = value; } }
        /// <summary>The catalog part and size the member was made from (PartManager.CreatePartViaRecord).</summary>
        public string PartSizeName { get => partSizeName; set { AssertWriteEnabled(); partSizeName = value; } }

        private Point3d Node(int index) => index == 0 ? startPoint : endPoint;

        public ConnectionComponentMemberCollection ConnectionComponentMembers =>
            new ConnectionComponentMemberCollection(new List<ConnectionComponentMember>
            {
                new ConnectionComponentMember(Domain.kHvac, startPoint, false),
                new ConnectionComponentMember(Domain.kHvac, endPoint, false),
            });

        /// <summary>The other members of the drawing with a connector at the point.</summary>
        public ObjectIdCollection GetConnectedObjectsAtPoint(Point3d point)
        {
            var ids = new ObjectIdCollection();
            if (database == null) return ids;
            foreach (var o in database.AllObjects())
                if (o is Member m && m != this && !m.IsErased && (m.startPoint.DistanceTo(point) < 1e-6 || m.endPoint.DistanceTo(point) < 1e-6))
                    ids.Add(m.ObjectId);
            return ids;
        }

        public int GetClosestLayoutNode(Point3d point) => startPoint.DistanceTo(point) <= endPoint.DistanceTo(point) ? 0 : 1;

        public ObjectId GetLayoutNodeProfileDefinitionId(int node) => node == 1 && !endProfileId.IsNull ? endProfileId : profileId;

        public ConnectionType GetConnectionTypeAtLayoutNode(int node) => connectionType;

        /// <summary>The direction out of the member at the node nearest the point.</summary>
        public Vector3d GetLayoutNodeDirectionAtPoint(Point3d point) => Outward(GetClosestLayoutNode(point));

        private Vector3d Outward(int node) => (node == 0 ? startPoint - endPoint : endPoint - startPoint).GetNormal();

        /// <summary>At the node: X out of the member, Y across it (horizontal where it can be), Z = X x Y.</summary>
        public Matrix3d GetLayoutNodeCoordinateSystem(int node)
        {
            var x = Outward(node);
            var y = Vector3d.ZAxis.CrossProduct(x);
            if (y.IsZeroLength()) y = Vector3d.XAxis.CrossProduct(x);
            y = y.GetNormal();
            var z = x.CrossProduct(y);
            return Matrix3d.AlignCoordinateSystem(Point3d.Origin, Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis, Node(node), x, y, z);
        }

        public override void TransformBy(Matrix3d transform)
        {
            AssertWriteEnabled();
            startPoint = startPoint.TransformBy(transform);
            endPoint = endPoint.TransformBy(transform);
        }

        /// <summary>Takes the drawing's standard system when the member has none.</summary>
        public void SetToStandard(Database db)
        {
            AssertWriteEnabled();
            if (systemId.IsNull) systemId = Hvac.DatabaseServices.DictionaryDuctSystemDefinition.GetStandardDefinition(db);
        }

        /// <summary>Puts the member on the working drawing's current layer.</summary>
        public void SetDefaultLayer() => LayerId = HostApplicationServices.WorkingDatabase.Clayer;

        private Domain? domain;
        private ObjectId styleId;
        private double insulationThickness;

        /// <summary>The member's domain (duct, pipe, cable tray, ...): as set, else the kind's own (DefaultDomain).</summary>
        public Domain Domain { get => domain ?? DefaultDomain; set { AssertWriteEnabled(); domain = value; } }
        protected virtual Domain DefaultDomain => Domain.DomainHvac;
        public ObjectId StyleId { get => styleId; set { AssertWriteEnabled(); styleId = value; } }
        public double InsulationThickness { get => insulationThickness; set { AssertWriteEnabled(); insulationThickness = value; } }

        /// <summary>The member's own coordinate system: at StartPoint, X along the member, Z up where it can be.</summary>
        public Matrix3d GeoEcs
        {
            get
            {
                var x = endPoint - startPoint;
                if (x.IsZeroLength()) return Matrix3d.Displacement(startPoint - Point3d.Origin);
                x = x.GetNormal();
                var y = Vector3d.ZAxis.CrossProduct(x);
                if (y.IsZeroLength()) y = Vector3d.YAxis;
                y = y.GetNormal();
                return Matrix3d.AlignCoordinateSystem(Point3d.Origin, Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis, startPoint, x, y, x.CrossProduct(y));
            }
        }
        public Matrix3d Ecs => GeoEcs;

        /// <summary>The line the member runs along.</summary>
        public Curve BaseCurve => new Line(startPoint, endPoint);

        /// <summary>The members connected at the connector.</summary>
        public ObjectIdCollection GetObjectsAtConnectionComponent(ConnectionComponentMember connection) => GetConnectedObjectsAtPoint(connection.Point);

        /// <summary>The box of the member's run in its own coordinates (GeoEcs), grown by the insulation.</summary>
        public void GetLocalExtents(ref BoundBlock3d extents)
        {
            var inv = GeoEcs.Inverse();
            Point3d a = startPoint.TransformBy(inv), b = endPoint.TransformBy(inv);
            var t = new Vector3d(insulationThickness, insulationThickness, insulationThickness);
            extents.Set(new Point3d(System.Math.Min(a.X, b.X), System.Math.Min(a.Y, b.Y), System.Math.Min(a.Z, b.Z)) - t,
                new Point3d(System.Math.Max(a.X, b.X), System.Math.Max(a.Y, b.Y), System.Math.Max(a.Z, b.Z)) + t);
        }

        /// <summary>The member's solid (world coordinates): the box of its run, grown by grow.</summary>
        protected Autodesk.Aec.Modeler.Body RunBody(double grow)
        {
            var box = new BoundBlock3d();
            GetLocalExtents(ref box);
            var g = new Vector3d(grow - insulationThickness, grow - insulationThickness, grow - insulationThickness);
            var body = Autodesk.Aec.Modeler.Body.Box(box.GetMinimumPoint() - g, box.GetMaximumPoint() + g);
            body.Transform(GeoEcs);
            return body;
        }
    }
}
