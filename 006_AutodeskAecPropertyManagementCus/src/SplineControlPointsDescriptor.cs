/*
 * Converts a Spline's control points into a list of read-only SplineControlPoint records for the
 * "Control points" property. getPropertyValue checks the type and reads NumControlPoints. For each
 * index it copies the 3D control point and its weight from WeightAt. A wrong type, or a spline
 * with no control points, gives null.
 */
using System;
using System.Collections.Generic;
using Autodesk.Aec.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.Internal;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// An immutable snapshot of one control point and its weight. It only has getters, so edits
    /// never reach the spline.
    /// </summary>
    public class SplineControlPoint
    {
        protected Autodesk.AutoCAD.Geometry.Point3d m_vertex;
        /// <summary>
        /// The weight is read from WeightAt at the same index as the point.
        /// </summary>
        protected double m_weight;

        public SplineControlPoint()
        {
        }

        public SplineControlPoint(Autodesk.AutoCAD.Geometry.Point3d vertex, double weight)
        {
            m_vertex = vertex;
            m_weight = weight;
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

        public double Z
        {
            get
            {
                return m_vertex.Z;
            }
        }

        public double Weight
        {
            get
            {
                return m_weight;
            }
        }
    }

    public class SplineControlPointCollection : List<SplineControlPoint>
    {
        public SplineControlPointCollection() { }
    }

    public class SplineControlPointsDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        /// <summary>
        /// Private, because only this descriptor uses the display-name resource.
        /// </summary>
        private enum Constants
        {
            IDS_OPM_CONTROLPOINTS = 73,
        }

        public SplineControlPointsDescriptor()
            : base()
        {
            
            // The internal name contains a space. Any code that looks the property up by name must
            // match it exactly.
            Name = "Control points";
            LocalizableString ls = new LocalizableString(LocalizableString.CommonResourceDll.AecPropDataMgd, (UInt32)Constants.IDS_OPM_CONTROLPOINTS);
            DisplayName = ls.LocalText;
            ValueProvider = this;
        }

        public virtual object getPropertyValue(object obj)
        {
            if (false == ClassValidator.isDerivedFrom(obj, this.supportedClassType()))
                return null;

            Spline spline = obj as Spline;
            int numOfControlPoints = spline.NumControlPoints;
            // A count of zero gives null rather than an empty collection.
            if (numOfControlPoints <= 0)
            {
                return null;
            }

            SplineControlPointCollection controlPointList = new SplineControlPointCollection();
            // Example: 4 control points give indices 0 to 3. The record at each index pairs that
            // index's point with that index's weight.
            for (int n = 0; n < numOfControlPoints; ++n)
            {
                controlPointList.Add(new SplineControlPoint(spline.GetControlPointAt(n),
                    spline.WeightAt(n)));
            }
            return controlPointList;
        }
        public System.Type supportedClassType()
        {
            return typeof(Spline);
        }
    }
}
