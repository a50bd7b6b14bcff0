/*
 * Adds an Anchor group to the properties of AEC grid-assembly anchors, showing three boolean flip
 * flags. Each concrete descriptor fixes one axis and reads its flag from the anchor's
 * GetOrientation. The object properties class adds the three descriptors, and the provider and
 * factory tie that class to the anchor type, with the factory limited to a single object type per
 * selection.
 */
using System;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.PropertyManagement.UI;
using R = Autodesk.Aec.PropertyManagement;
using RDb = Autodesk.Aec.DatabaseServices;
using RArc = Autodesk.Aec.Architectural.DatabaseServices;
using Autodesk.Aec.ROI.PropertyManagement.UI;
using Autodesk.Aec.PropertyManagement.Descriptors;


namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.GridAssemblyAnchor
{
    /// <summary>
    /// Abstract boolean descriptor that supplies its own value for one flip axis; each subclass
    /// passes a fixed name, a localized display name and the axis.
    /// </summary>
    public abstract class FlipDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        public enum FlipAxis
        {
	        X,
	        Y,
	        Z
        };
        
        /// <summary>
        /// No comparison is made across objects and no units apply; the value is edited with a
        /// boolean editor.
        /// </summary>
        public FlipDescriptor(string name, string displayName, FlipAxis axis)
        {
            Name = name;
            DisplayName = displayName;
            Description = DisplayName;
            CompareType = CompareType.None;
            UnitType = BuiltinType.none;
            EditorType = Enum.GetName(typeof(UserInterfaceEditorType), UserInterfaceEditorType.Boolean );
            m_axis = axis;
            ValueProvider = this;
        }

        /// <summary>
        /// Reads all three flags and returns the one selected by m_axis, boxed as a bool; any other
        /// object type gives null.
        /// </summary>
        public virtual object getPropertyValue(object obj)
        {
            if( obj is RDb.AnchorEntityToGridAssembly )
            {
                RDb.AnchorEntityToGridAssembly anchor = obj as RDb.AnchorEntityToGridAssembly;
                bool flipX, flipY, flipZ;
                anchor.GetOrientation( out flipX, out flipY, out flipZ );

                switch( m_axis )
                {
                    case FlipAxis.X: return flipX;
                    case FlipAxis.Y: return flipY;
                }

                // Z falls through the switch, so any axis value other than X or Y also yields
                // flipZ.
                return flipZ;
            }

            return null;
        }

        private FlipAxis m_axis;
    }

    public class FlipXDescriptor : FlipDescriptor
    {
        public FlipXDescriptor()
            : base("FlipX", StringResourceManager.GetString("Anchor.FlipX"), FlipAxis.X)
        {
        }
    }

    public class FlipYDescriptor : FlipDescriptor
    {
        public FlipYDescriptor()
            : base("FlipY", StringResourceManager.GetString("Anchor.FlipY"), FlipAxis.Y)
        {
        }
    }

    public class FlipZDescriptor : FlipDescriptor
    {
        public FlipZDescriptor()
            : base("FlipZ", StringResourceManager.GetString("Anchor.FlipZ"), FlipAxis.Z)
        {
        }
    }

    public class AnchorEntityToGridAssemblyObjectProperties : _GSimpleObjectProperties<RDb.AnchorEntityToGridAssembly>
    {
        public AnchorEntityToGridAssemblyObjectProperties()
            : base()
        {
        }

        public AnchorEntityToGridAssemblyObjectProperties(object obj)
            : base(obj)
        {
        }

        public AnchorEntityToGridAssemblyObjectProperties(object obj, IObjectProperties parent)
            : base(obj, parent)
        {
        }

        internal enum Constants
        {
            IDS_AECXBASE_OPM_ANCHOR = 21467 // Anchor
        };

        protected override string getLocalString()
        {
            // Loads the Anchor label from the common resource library by its numeric id; the
            // provider reads its label from the same id.
            LocalizableString str = new LocalizableString(LocalizableString.CommonResourceDll.AECOMMON, (uint)Constants.IDS_AECXBASE_OPM_ANCHOR);
            return str.LocalText;
        }

        protected override bool useParentName()
        {
            return true;
        }

        /// <summary>
        /// Descriptors are added in X, Y, Z order.
        /// </summary>
        protected override void addPropertyDescriptors()
        {
            m_properties.Add(new FlipXDescriptor());
            m_properties.Add(new FlipYDescriptor());
            m_properties.Add(new FlipZDescriptor());
        }
    }

    public class AnchorEntityToGridAssemblyPropertyProvider : _GSimplePropertyProvider<AnchorEntityToGridAssemblyObjectProperties, RDb.AnchorEntityToGridAssembly>
    {
        public AnchorEntityToGridAssemblyPropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
            : base(obj1, obj2, parentProvider, true, true)
        {
        }

        public AnchorEntityToGridAssemblyPropertyProvider()
            : base(true)
        {
        }

        protected override string getLocalString()
        {
            LocalizableString str = new LocalizableString(LocalizableString.CommonResourceDll.AECOMMON, (uint)AnchorEntityToGridAssemblyObjectProperties.Constants.IDS_AECXBASE_OPM_ANCHOR );
            return str.LocalText;
        }
    }

    public class AnchorEntityToGridAssemblyProviderFactory : _GPropertyProviderFactory<AnchorEntityToGridAssemblyPropertyProvider, RDb.AnchorEntityToGridAssembly>
    {
        /// <summary>
        /// Providers from this factory handle one object type per selection, and validation is
        /// delegated to the base class with a true flag.
        /// </summary>
        public AnchorEntityToGridAssemblyProviderFactory()
            : base(PropertyCollectionBehaviorType.SingleObjectType)
        {
        }

        protected override bool isValid(object obj)
        {
            return base.isValid(obj, true);
        }
    }
}
