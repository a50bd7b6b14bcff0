using System;
using System.Collections.Generic;
using System.Linq;
using Inventor;
using Autodesk.iLogic.Interfaces;
using Autodesk.iLogic.Types;
using Autodesk.iLogic.Runtime;
using Autodesk.iLogic.Runtime.Resources;
using Autodesk.iLogic.Runtime.InventorEntities;
using InvCAD = global::iLogic.CadObjectUtil;
using System.Globalization;

namespace Autodesk.iLogic.Runtime
{
    /// <summary>
    /// Factory for points, vectors and matrices bound to the document's units of measure, so
    /// coordinates passed in are read as document units.
    /// </summary>
    public class Geometry : IGeometry
    {
        private Document m_doc;
        private InventorServerObject m_app;

        public Geometry(Document doc, InventorServerObject app)
        {
            m_doc = doc;
            m_app = app;
        }

        public DocumentUnitsPoint Point(double x, double y, double z)
        {
            return new DocumentUnitsPoint(m_app, m_doc.UnitsOfMeasure, x, y, z);
        }

        public DocumentUnitsPoint Point(string entityName)
        {
            // A null component means the entity is looked up in this document itself.
            return Point(null, entityName);
        }

        public DocumentUnitsPoint Point(ComponentArgument component, string entityName)
        {
            Point coordPoint = null;
            var entity = AssemblyUtil.FindEntity.Invoke(
                m_doc, component, entityName,
                "Geometry.Point");
            // Only work points, vertices and their proxies carry a point. Any other entity type is
            // reported as not found, naming the document or component.
            var objType = InvCAD.GetObjectType(entity);
            if (objType == ObjectTypeEnum.kWorkPointObject)
                coordPoint = ((WorkPoint)entity).Point;
            else if (objType == ObjectTypeEnum.kWorkPointProxyObject)
                coordPoint = ((WorkPointProxy)entity).Point;
            else if (objType == ObjectTypeEnum.kVertexObject)
                coordPoint = ((Vertex)entity).Point;
            else if (objType == ObjectTypeEnum.kVertexProxyObject)
                coordPoint = ((VertexProxy)entity).Point;
            else
            {
                var displayName = component == null
                    ? m_doc.DisplayName
                    : ComponentArgument.GetDisplayName(component);
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                    ExceptionMsgs.WorkPointOrNamedEntityNotFound,
                    "Geometry.Point", entityName, displayName));
            }
            // The entity's point is assigned through InDatabaseUnits instead of being passed to
            // the constructor, which takes document units.
            var result = new DocumentUnitsPoint(m_app, m_doc.UnitsOfMeasure, 0, 0, 0);
            result.InDatabaseUnits = coordPoint;
            return result;
        }

        public DocumentUnitsVector Vector(double x, double y, double z)
        {
            return new DocumentUnitsVector(m_app, m_doc.UnitsOfMeasure, x, y, z);
        }

        public DocumentUnitsMatrix Matrix()
        {
            return new DocumentUnitsMatrix(m_app, m_doc.UnitsOfMeasure);
        }

        public DocumentUnitsMatrix Matrix(params double[] cells)
        {
            return new DocumentUnitsMatrix(m_app, m_doc.UnitsOfMeasure, cells);
        }

        public DocumentUnitsMatrix Matrix(string ucsName)
        {
            return Matrix(null, ucsName);
        }

        public DocumentUnitsMatrix Matrix(ComponentArgument component, string ucsName)
        {
            var ucsInComponent = UcsFinder.GetUcs(
                m_doc, component, ucsName, "Geometry.Matrix");
            return Matrix(ucsInComponent);
        }

        public DocumentUnitsMatrix Matrix(DocumentUnitsPoint originPt,
            DocumentUnitsVector xDirection, DocumentUnitsVector yDirection)
        {
            // To ensure perpendicular directions, we take cross products of the two given directions.

            var directionX = xDirection.Copy();
            var directionY = yDirection.Copy();
            directionX.Normalize();
            // Z = X × Y and then Y = Z × X make the axes mutually perpendicular even when
            // yDirection is not. yDirection only picks the plane. Example: X (1,0,0) and
            // yDirection (1,1,0) give Z (0,0,1) and Y (0,1,0).
            var directionZ = directionX.CrossProduct(directionY);
            directionY = directionZ.CrossProduct(directionX);
            directionY.Normalize();
            directionZ.Normalize();

            var transformMatrix = new DocumentUnitsMatrix(m_app, m_doc.UnitsOfMeasure);
            transformMatrix.SetCoordinateSystem(originPt, directionX, directionY,
                directionZ);
            return transformMatrix;
        }

        public DocumentUnitsMatrix Matrix(DocumentUnitsPoint originPt,
            DocumentUnitsVector xDirection, DocumentUnitsVector zDirection,
            double rotationAngle)
        {
            // To ensure perpendicular directions, we take cross products of the two given directions.

            var directionX = xDirection.Copy();
            var directionZ = zDirection.Copy();
            directionX.Normalize();
            // Here zDirection fixes the plane and Y is derived as Z × X, then Z is recomputed as X
            // × Y. Example: X (1,0,0) and Z (0,0,1) give Y (0,1,0) and Z (0,0,1).
            var directionY = directionZ.CrossProduct(directionX);
            directionZ = directionX.CrossProduct(directionY);
            directionY.Normalize();
            directionZ.Normalize();

            // To apply rotations, we have to start with a coordinate system at the
            // origin; the translation is set after this.
            var originZero = new DocumentUnitsPoint(m_app, m_doc.UnitsOfMeasure, 0, 0, 0);
            DocumentUnitsMatrix matInDocUnits = new DocumentUnitsMatrix(m_app, m_doc.UnitsOfMeasure);
            matInDocUnits.SetCoordinateSystem(originZero, directionX, directionY, directionZ);

            // apply the requested rotations
            DocumentUnitsMatrix rotation = new DocumentUnitsMatrix(m_app, m_doc.UnitsOfMeasure);
            // The rotation axis is the zDirection argument as passed, not the recomputed
            // directionZ.
            rotation.SetToRotation(rotationAngle, zDirection, originZero);
            // The rotation is applied with both frames still at the origin. The translation is set
            // afterwards, so it is not rotated.
            matInDocUnits.PreMultiplyBy(rotation);

            // just in case doc and db units differ, translation is a vector:
            // move the ucs to the requested origin
            var translation = new DocumentUnitsVector(m_app, m_doc.UnitsOfMeasure,
                                    originPt.X, originPt.Y, originPt.Z);
            matInDocUnits.SetTranslation(translation, false);
            return matInDocUnits;
        }

        private DocumentUnitsMatrix Matrix(UcsInComponent ucsInComponent)
        {
            var dumMatrix = new DocumentUnitsMatrix(m_app, m_doc.UnitsOfMeasure);
            var transform = ucsInComponent.Transformation;
            // With no transformation, the newly constructed matrix is returned unchanged.
            if (transform != null)
                dumMatrix.InDatabaseUnits = transform;
            return dumMatrix;
        }

        /// <summary>
        /// Creates a new DocumentUnitsPoint2d.
        /// </summary>
        /// <param name="x">X component</param>
        /// <param name="y">Y component</param>
        /// <returns>A new DocumentUnitsPoint2d created from the specified X and Y
        /// values.</returns>
        public DocumentUnitsPoint2d Point2d(double x, double y)
        {
            return new DocumentUnitsPoint2d(m_app, m_doc.UnitsOfMeasure, x, y);
        }

        /// <summary>
        /// Converts a two-dimensional array of points to a generic List.
        /// </summary>
        /// <param name="points">A two-dimensional array of doubles containing pairs
        /// of points.</param>
        /// <returns>A generic List of points.</returns>
        public IList<DocumentUnitsPoint2d> Point2dList(double[,] points)
        {
            var pointList = new List<DocumentUnitsPoint2d>();
            // A null array yields an empty list rather than an exception. An array with zero rows
            // does too.
            if (points == null)
                return pointList;

            // check that the array has an intepretable column configuration
            const int minSize = 2;
            // Each row is one point, so the second dimension must be exactly 2. For example, {
            // {0,0}, {5,2} } gives two points.
            int largestSize = points.GetLength(1);    // inner is least significant index
            if (largestSize != minSize)
                throw new ArgumentException(ExceptionMsgs.LeastSignificantDimensionMustBeTwo);

            // create an array of DocumentUnitPoints
            double[] point1 = new double[2];
            // Bounds are taken from the array itself, so arrays with nonzero lower bounds are read
            // correctly.
            for (int i = points.GetLowerBound(0); i <= points.GetUpperBound(0); i++)
            {
                int ptIndex = 0;
                for (int j = points.GetLowerBound(1); j <= points.GetUpperBound(1); j++)
                    point1[ptIndex++] = points[i, j];

                // point1 is reused for every row. Its values are passed as doubles, so the list
                // entries never share it.
                pointList.Add(new DocumentUnitsPoint2d(m_app, m_doc.UnitsOfMeasure,
                    point1[0], point1[1]));
            }
            return pointList;
        }

        /// <summary>
        /// Creates a new DocumentUnitsVector2d.
        /// </summary>
        /// <param name="x">X component</param>
        /// <param name="y">Y component</param>
        /// <returns>A new DocumentUnitsVector2d created from the specified X and Y
        /// values.</returns>
        public DocumentUnitsVector2d Vector2d(double x, double y)
        {
            return new DocumentUnitsVector2d(m_app, m_doc.UnitsOfMeasure, x, y);
        }
    }
}
