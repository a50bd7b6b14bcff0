/*
 * Defines the property set for AutoCAD Trace entities. The set is named by AutoCAD resource string
 * 315 and holds a single Vertices descriptor.
 */
using Autodesk.Aec.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;


namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class TraceObjectProperties : _GSimpleObjectProperties<Trace>
    {
        /// <summary>
        /// The enum is internal so that TracePropertyProvider can reuse the same name id, which
        /// keeps the provider label and the property set label identical.
        /// </summary>
        internal enum Constants
        {
            IDS_OPM_TRACE_NAME = 315
        };

        public TraceObjectProperties() { }
        public TraceObjectProperties(object obj) : base(obj) { }
        public TraceObjectProperties(object obj, IObjectProperties parent) : base(obj, parent) { }

        protected override string getLocalString()
        {
            LocalizableString ls = new LocalizableString(
                LocalizableString.CommonResourceDll.AutoCAD, (uint)Constants.IDS_OPM_TRACE_NAME // 315
            );
            return ls.LocalText;
        }

        protected override void addPropertyDescriptors()
        {
            _GGetVerticesPropertyDescriptorShort<Trace> verticesDescriptor =
                new _GGetVerticesPropertyDescriptorShort<Trace>(
                    "Vertices", new LocalizableString(StringResourceManager.Vertices));
            // MethodGet names the Trace method that the descriptor calls to read each vertex.
            verticesDescriptor.MethodGet = "GetPointAt";
            m_properties.Add(verticesDescriptor);
        }
    }
}
