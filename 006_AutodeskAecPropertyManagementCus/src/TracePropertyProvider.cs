/*
 * Exposes Trace entities through TraceObjectProperties. The provider is labelled with the same
 * AutoCAD resource string as the property set, because it reuses TraceObjectProperties.Constants
 * instead of its own id.
 */
using System.Windows;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class TracePropertyProvider
        : _GSimplePropertyProvider<TraceObjectProperties, Trace>
    {
        /// <summary>
        /// Only forwards the objects and the parent provider to the base. The parameterless
        /// constructor below sets nothing.
        /// </summary>
        public TracePropertyProvider(
            object obj1,
            object obj2,
            IPropertyProvider parentProvider)
            : base(obj1, obj2, parentProvider)
        { }

        public TracePropertyProvider()
        { }

        protected override string getLocalString()
        {
            LocalizableString ls = new LocalizableString(
                LocalizableString.CommonResourceDll.AutoCAD, (uint)
            TraceObjectProperties.Constants.IDS_OPM_TRACE_NAME
            );
            return ls.LocalText;
        }
    }
}
