using System;

using Autodesk.AutoCAD;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.AutoCAD.DatabaseServices;

using Autodesk.Aec.PropertyManagement;

using Autodesk.AutoCAD.Geometry;
namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// A custom descriptor base implementation for properties of a Mline object.
    /// </summary>
    public abstract class MlineDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        /// <summary>
        /// Encapsulated specific property value retrieval for Mline
        /// </summary>
        protected abstract Object getValue(Mline acadMline);
        /// <summary>
        /// Default constructor
        /// </summary>
        public MlineDescriptor()
        {
            ValueProvider = this;
        }
        /// <summary>
        /// Returns the value for the encapsulated property for the object.
        /// </summary>
        /// <param name="obj">A Mline object.</param>
        /// <returns>Returns the value for a given object.</returns>
        public virtual Object getPropertyValue(Object obj)
        {
            if (!ClassValidator.isDerivedFrom(obj, supportedClassType())) return null;
            Mline acadMline = obj as Mline;
            return getValue(acadMline);
        }
        /// <summary>
        /// Returns the supported type for the IPropertyValueProvider interface.
        /// </summary>
        /// <returns></returns>
        public Type supportedClassType()
        {
            return typeof(Mline);
        }
    }

    /// <summary>
    /// A descriptor implementation that defines the length property for a Mline object.
    /// </summary>
    public class MlineLengthDescriptor : MlineDescriptor
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public MlineLengthDescriptor()
        {
            Name = "Length";
            LocalizableString locString = new LocalizableString(LocalizableString.CommonResourceDll.STANDARDS, (int)Constants.IDS_OPM_LENGTH);
            DisplayName = locString.LocalText;
            Description = DisplayName;
            UnitType = BuiltinType.Length;
            EditorType = Enum.GetName(typeof(UserInterfaceEditorType), UserInterfaceEditorType.LengthE);
        }

        /// <summary>
        /// This method returns the total length of an Mline object.
        /// </summary>
        /// <param name="mline">An Mline object</param>
        /// <returns>Total length</returns>
        protected override Object getValue(Mline mline)
        {
            // mline is guaranteed not to be null
            if (mline == null) return null;

            // The length is the sum of the straight distances between consecutive vertices, for
            // example (0,0),(3,0),(3,4) gives 3 + 4 = 7.
            Point3d point;
            Point3d prevPoint = new Point3d();
            double totalLength = 0;
            bool prevPointSet = false;
            int nbrVertices = mline.NumberOfVertices;
            for (int i = 0; i < nbrVertices; i++)
            {
                point = mline.VertexAt(i);
                if (prevPointSet)
                {
                    totalLength += prevPoint.DistanceTo(point);
                }
                // The first vertex only seeds prevPoint, so 0 or 1 vertices give a length of 0.
                prevPointSet = true;
                prevPoint = point;
            }
            return totalLength;
        }
        private enum Constants : int
        {
            IDS_OPM_LENGTH = 265
        }
    }

    public class MlineProperties : _GSimpleObjectProperties<Mline>
    {
        public MlineProperties() { }
        public MlineProperties(Object obj) : base(obj) { }
        public MlineProperties(Object obj, IObjectProperties parent) : base(obj, parent) { }

        protected override string getLocalString()
        {
            LocalizableString locString = new LocalizableString(LocalizableString.CommonResourceDll.STANDARDS, (int)Constants.IDS_OPM_MLINE_NAME);
            return locString.LocalText;
        }

        protected override void addPropertyDescriptors()
        {
            m_properties.Add(new MlineLengthDescriptor());
            // Mline vertices are read by index through the generic integer-indexed vertices
            // descriptor.
            m_properties.Add(new _GGetVerticesPropertyDescriptorInt<Mline>("Vertices", new LocalizableString(StringResourceManager.Vertices)));
        }

        internal enum Constants : int
        {
            IDS_OPM_MLINE_NAME = 300,   // Mline
        }
    }

    public class MlinePropertyProvider : _GSimplePropertyProvider<MlineProperties, Mline>
    {
        public MlinePropertyProvider(Object obj1, Object obj2, IPropertyProvider parentProvider) : base(obj1, obj2, parentProvider) { }

        public MlinePropertyProvider() { }

        protected override string getLocalString()
        {
            LocalizableString locString = new LocalizableString(LocalizableString.CommonResourceDll.STANDARDS, (int)MlineProperties.Constants.IDS_OPM_MLINE_NAME);
            return locString.LocalText;
        }
    }

    public class MlinePropertyProviderFactory : _GPropertyProviderFactory<MlinePropertyProvider, Mline>
    {
        public MlinePropertyProviderFactory() : base(PropertyCollectionBehaviorType.PropertyProvider) { }
    }


}
