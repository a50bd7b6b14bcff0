/*
 * Converts a lightweight Polyline into a list of read-only PolylineVertex records for its
 * "Vertices" property. getPropertyValue checks the type and reads NumberOfVertices. For each index
 * from 0 to that count minus 1, it copies the 2D point, the start and end widths and the segment
 * type into a PolylineVertexCollection. A wrong type, or a polyline with no vertices, gives null.
 */
using System;
using System.Collections.Generic;
using Autodesk.Aec.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.Internal;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// An immutable snapshot of one polyline vertex. It only exposes getters, so edits to the
    /// record never reach the entity.
    /// </summary>
    public class PolylineVertex
    {
        protected Autodesk.AutoCAD.Geometry.Point2d m_vertex;
        protected double m_startWidth;
        protected double m_endWidth;
        /// <summary>
        /// A record made with the default constructor reports SegmentType.Empty, and zero for its
        /// coordinates and widths.
        /// </summary>
        protected SegmentType m_segmentType = SegmentType.Empty;

        public PolylineVertex()
        {
        }

        public PolylineVertex(Autodesk.AutoCAD.Geometry.Point2d vertex, double startWidth, double endWidth, SegmentType type)
        {
            m_vertex = vertex;
            m_startWidth = startWidth;
            m_endWidth = endWidth;
            m_segmentType = type;
        }

        public double X
        {
            get
            {
                return m_vertex.X;
            }
        }

        public double Y
        {
            get
            {
                return m_vertex.Y;
            }
        }

        public double StartWidth
        {
            get
            {
                return m_startWidth;
            }
        }

        public double EndWidth
        {
            get
            {
                return m_endWidth;
            }
        }

        public SegmentType SegmentType
        {
            get
            {
                return m_segmentType;
            }
        }
    }

    /// <summary>
    /// A concrete named list type for the property value, rather than a bare generic list.
    /// </summary>
    public class PolylineVertexCollection : List<PolylineVertex>
    {
        public PolylineVertexCollection() { }
    }

    public class PolylineVerticesDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        public PolylineVerticesDescriptor()
            : base()
        {
            Name = "Vertices";
            DisplayName = StringResourceManager.Vertices;
            ValueProvider = this;
        }

        public virtual object getPropertyValue(object obj)
        {
            // The type check runs before the cast, so the 'as' below gets a Polyline or a derived
            // type.
            if (false == ClassValidator.isDerivedFrom(obj, this.supportedClassType()))
                return null;

            Polyline polyline = obj as Polyline;
            int numOfVertices = polyline.NumberOfVertices;
            // A count of zero gives null rather than an empty collection, which matches how the
            // enumerating descriptor handles empty input.
            if (numOfVertices <= 0)
            {
                return null;
            }


            PolylineVertexCollection vertexList = new PolylineVertexCollection();
            // Example: with 3 vertices, indices 0, 1 and 2 are read, and the record at each index
            // takes its point, widths and segment type from that same index.
            for (int n = 0; n < numOfVertices; ++n)
            {
                vertexList.Add(new PolylineVertex(polyline.GetPoint2dAt(n),
                    polyline.GetStartWidthAt(n),
                    polyline.GetEndWidthAt(n),
                    polyline.GetSegmentType(n)));
            }
            return vertexList;
        }
        public System.Type supportedClassType()
        {
            return typeof(Polyline);
        }

    }
}
