/*
 * Defines the property set for Spline entities. It takes its name from resource 312 in the
 * AecPropDataMgd library. It adds a "FitPoints" descriptor, which reads points through Spline
 * methods named by strings, then the control-points descriptor, then a CurveLengthDescriptor.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class SplineProperties
        : _GSimpleObjectProperties<Spline>
    {
        /// <summary>
        /// SplinePropertyProvider reads the set-name constant. The fit-point label id is used only
        /// inside this class.
        /// </summary>
        internal enum Constants
        {
            // string resource for property set name
            IDS_OPM_SPLINE_NAME = 312,
            /// <summary>
            /// Resource id for the fit points descriptor's display name, read from the same
            /// resource library.
            /// </summary>
            IDS_OPM_FITPOINTS = 101
        }

        public SplineProperties()
            : base()
        {
        }

        public SplineProperties(object obj)
            : base(obj)
        {
        }

        public SplineProperties(object obj, Autodesk.Aec.PropertyManagement.IObjectProperties parent)
            : base(obj, parent)
        {
        }

        protected override string getLocalString()
        {
            LocalizableString ls = new LocalizableString(LocalizableString.CommonResourceDll.AecPropDataMgd, (UInt32)Constants.IDS_OPM_SPLINE_NAME);
            return ls.LocalText;
        }


        protected override void addPropertyDescriptors()
        {
            // Add the fit point descriptor
            _GGetVerticesPropertyDescriptorInt<Spline> fitPointDescriptor
                = new _GGetVerticesPropertyDescriptorInt<Spline>("FitPoints", new LocalizableString(LocalizableString.CommonResourceDll.AecPropDataMgd, (UInt32)Constants.IDS_OPM_FITPOINTS));
            // The count method and the get method are given by name, so both strings must match
            // methods on Spline. The Int variant of the generic descriptor is used here.
            fitPointDescriptor.MethodNum = "NumFitPoints";
            fitPointDescriptor.MethodGet = "GetFitPointAt";
            m_properties.Add(fitPointDescriptor);
            // Control points use the dedicated descriptor, which also gives each point's weight.
            m_properties.Add(new SplineControlPointsDescriptor());
            m_properties.Add(new CurveLengthDescriptor());
        }
    }
}
