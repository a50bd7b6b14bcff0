using System;
using System.Collections.Generic;
using System.Text;

using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.DatabaseServices;
using ObjectId = Autodesk.AutoCAD.DatabaseServices.ObjectId;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.PropertyManagement.CustomPropertyProviders;
using Autodesk.Aec.PropertyManagement.CustomPropertyProviders.AnnoPerScaleRep;


namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.MvBlockRef
{
#region MultiViewBlockReferenceProperties & MultiViewBlockReferenceProvider

    /// <summary>
    /// Custom Property Descriptor for the ViewBlockInstanceData property of the
    /// Autodesk.AEC.DatabaseServices.MultiViewBlockReference class.
    /// </summary>
    public class ViewInstancesDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        /// <summary>
        /// Contructor.
        /// </summary>
        public ViewInstancesDescriptor()
            : base()
        {
            // Name is the key the palette matches on; the label is a separate localised string.
            Name = "ViewBlockInstanceData";
            DisplayName = StringResourceManager.GetString("MvBlockRef.ViewBlockData");
            ValueProvider = this;

        } // .ctor

        /// <summary>
        /// Get the property value using a callback method.
        /// </summary>
        /// <param name="obj">The particular instance of the property.</param>
        /// <returns>Value for the current property as an object instance or null if not initialized.</returns>
        public virtual object getPropertyValue(object obj)
        {
            // Anything that is not a multi-view block reference, including null, gives null before
            // the cast below.
            if (!ClassValidator.isDerivedFrom(obj, supportedClassType()))
                return null;

            MultiViewBlockReference mvRef =
                obj as Autodesk.Aec.DatabaseServices.MultiViewBlockReference;
            
            // The collection is disposed at the end of this method, so the view instances are
            // copied into plain objects first.
            MultiViewBlockViewInstanceCollection instances = mvRef.ViewInstances;
            
            int count = instances.Count;
            // An empty collection gives null, so no empty list row is shown. The early return also
            // skips the disposal calls below.
            if (count <= 0)
                return null;

            // initialize collection
            ViewInstanceCollection viewInstances = new ViewInstanceCollection();

            System.Collections.IEnumerator enumIter = instances.GetEnumerator();
            while (enumIter.MoveNext())
            {
                // Each entry is copied into a ViewInstance so the palette keeps block name, offset
                // and attributes after the native collection is disposed.
                viewInstances.Add(new ViewInstance(enumIter.Current as MultiViewBlockViewInstance));
            }

            // The enumerator is disposed before the collection it walks.
            PropertyUtilities.disposeOfObject(enumIter);
            PropertyUtilities.disposeOfObject(instances);

            return viewInstances;

        } // getPropertyValue

        /// <summary>
        /// Get the type that is supported by this descriptor (MultiViewBlockReference).
        /// </summary>
        /// <returns>The class of the supported type.</returns>
        public Type supportedClassType()
        {
            return typeof(MultiViewBlockReference);
        } // supportedClassType
    } // ViewInstancesDescriptor

    /// <summary>
    /// Custom Property Descriptor for the Location property of the
    /// Autodesk.AEC.DatabaseServices.MultiViewBlockReference class.
    /// </summary>
    public class MultiViewBlockReferenceLocationDescriptor : AnnoPerScaleRepPoint3dDescriptor
    {
        /// <summary>
        /// Contructor.
        /// </summary>
        public MultiViewBlockReferenceLocationDescriptor()
            : base(typeof(Geo), "Location")
        {
        } // .ctor

        /// <summary>
        /// Get the property value using a callback method. This property will add
        /// the additional amount in the ScaleDependentOffset to the base Location
        /// property before returning the value.
        /// </summary>
        /// <param name="obj">The particular instance of the property.</param>
        /// <returns>Value for the current property as an object instance or null if the 
        /// object is not an Autodesk.Aec.DatabaseServices.MultiViewBlockReference.</returns>
        public override object getPropertyValue(object obj)
        {
            // The type check runs first, so the cast below can only be null if the object is null.
            if (!ClassValidator.isDerivedFrom(obj, supportedClassType()))
                return null;

            // The base descriptor returns the stored location, without the scale dependent offset.
            object prop = base.getPropertyValue(obj);

            AnnoPerScaleRep.Point3d pt =
                prop as AnnoPerScaleRep.Point3d;

            // Coordinates are added only when X holds a number; when it does not, the base value
            // is returned unchanged.
            if (pt.X is double)
            {
                MultiViewBlockReference mvb =
                    obj as MultiViewBlockReference;

                Autodesk.AutoCAD.Geometry.Point3d org =
                    new Autodesk.AutoCAD.Geometry.Point3d( (double)pt.X, (double)pt.Y, (double) pt.Z);
                // Shown location is insertion point plus offset. For example (10, 5, 0) with
                // offset (2, 0, 0) shows as (12, 5, 0).
                pt.RawValue = org.Add(mvb.ScaleDependentOffset);
            } // if

            return prop;
        } // getPropertyValue

        /// <summary>
        /// Get the type that is supported by this descriptor (MultiViewBlockReference).
        /// </summary>
        /// <returns>The class of the supported type.</returns>
        public Type supportedClassType()
        {
            return typeof(MultiViewBlockReference);
        } // supportedClassType
    } // MultiViewBlockReferenceLocation

    /// <summary>
    /// Custom Property Provider for the Autodesk.AEC.DatabaseServices.MultiViewBlockReference
    /// class.
    /// </summary>
    public class MultiViewBlockReferenceProperties : _GSimpleObjectProperties<MultiViewBlockReference>
    {
        internal enum Constants
        {
            /// <summary>
            /// Resource id for the multi-view block reference label, shared with the provider
            /// below.
            /// </summary>
            AECB_STR_DISPLAYNAME_AECDBMVBLOCKREF_MULTIVIEW_BLOCK_REFERENCE = 0x3586,
        }


        /// <summary>
        /// Default constructor.
        /// </summary>
        public MultiViewBlockReferenceProperties() : base() { } // .ctor

        /// <summary>
        /// Constructor with required arguments.
        /// </summary>
        /// <param name="obj">An instance of a multi-view block reference.</param>
        public MultiViewBlockReferenceProperties(object obj) : base (obj) { } // .ctor

        /// <summary>
        /// Constructor with required arguments.
        /// </summary>
        /// <param name="obj">An instance of a multi-view block reference.</param>
        /// <param name="parent">The parent of this property group.</param>
        public MultiViewBlockReferenceProperties(object obj, IObjectProperties parent) : base(obj, parent) { } // .ctor

        /// <summary>
        /// Return the local name to use as the tree node.
        /// </summary>
        protected override string getLocalString()
        {
            LocalizableString displayName =
               new LocalizableString(LocalizableString.CommonResourceDll.DefaultResourceModule,(uint)Constants.AECB_STR_DISPLAYNAME_AECDBMVBLOCKREF_MULTIVIEW_BLOCK_REFERENCE);
            return displayName.LocalText;
        } // getLocalString

        /// <summary>
        /// Add the supported Custom Property Descriptors for this class into the
        /// protected FieldInfoCollection found in the base class.
        /// </summary>
        protected override void addPropertyDescriptors()
        {
            // Rows are shown in the order they are added here.
            m_properties.Add(new ViewInstancesDescriptor());
            m_properties.Add(new MultiViewBlockReferenceLocationDescriptor());
            // Scale is read through the base BlockReference type.
            m_properties.Add(new AnnoPerScaleRepScale3dDescriptor(typeof(Autodesk.Aec.DatabaseServices.BlockReference),"Scale"));

        } // addPropertyDescriptorInfo

    } // MultiViewBlockReferenceProperties


    /// <summary>
    /// Implementation of the base class to derive a provider for the Autodesk.AEC.DatabaseServices.MultiViewBlockReference
    /// class.
    /// </summary>
    public class MultiViewBlockReferencePropertyProvider : _GSimplePropertyProvider<MultiViewBlockReferenceProperties,MultiViewBlockReference>
    {
        /// <summary>
        /// Constructor with required arguments.
        /// </summary>
        /// <param name="obj1">An object supplied by the first selection event.</param>
        /// <param name="obj2">An object supplied by the second selection event.</param>
        /// <param name="parentProvider">The parent Property Provider implementation responsible for
        /// deligating subsequent store, clear and value changed events.</param>
        public MultiViewBlockReferencePropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider) : base(obj1, obj2, parentProvider) { } // .ctor

        /// <summary>
        /// Constructor for derived providers.
        /// </summary>
        public MultiViewBlockReferencePropertyProvider() { } // .ctor

        /// <summary>
        /// Get the string string name for display.
        /// </summary>
        protected override string getLocalString()
        {
            LocalizableString displayName =
               new LocalizableString(LocalizableString.CommonResourceDll.DefaultResourceModule,(uint)MultiViewBlockReferenceProperties.Constants.AECB_STR_DISPLAYNAME_AECDBMVBLOCKREF_MULTIVIEW_BLOCK_REFERENCE);
            return displayName.LocalText;
        } // getLocalString
    } // MultiViewBlockReferencePropertyProvider

    /// <summary>
    /// Implementation of the base class for deriving an MultiViewBlockReference object provider
    /// factory and the include entry for the entry point for accessing the factory object.
    /// </summary>
    public class MultiViewBlockReferenceProviderFactory : _GPropertyProviderFactory<MultiViewBlockReferencePropertyProvider,MultiViewBlockReference>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public MultiViewBlockReferenceProviderFactory() : base(BehaviorType) { } // .ctor
    } // MultiViewBlockReferenceProviderFactory
#endregion // MultiViewBlockReferenceProperties & MultiViewBlockReferenceProvider

#region ViewInstancesCollection Data

    public class ViewAttribute
    {
        public ViewAttribute()
        {
        } // .ctor

        /// <summary>
        /// Copies prompt and text right away, so later reads do not need the attribute reference.
        /// </summary>
        public ViewAttribute(MultiViewBlockAttributeReference attrib)
        {
            m_prompt = attrib.Prompt;
            m_value = attrib.Attribute.TextString;
        } // .ctor

        public string Prompt
        {
            get { return m_prompt; }
        } // Prompt

        public string Value
        {
            get { return m_value; }
        } // Value

        protected string m_prompt;
        protected string m_value;
    } // ViewAttribute

    public class ViewAttributeCollection : System.Collections.Generic.List<ViewAttribute>
    {
        public ViewAttributeCollection() : base() { }
    } // ViewAttributeCollection

    /// <summary>
    /// This class is used to initialize and manage ViewInstance property data.
    /// </summary>
    public class ViewInstance
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public ViewInstance()
        {
        } // .ctor

        /// <summary>
        /// Constructor for initialization.
        /// </summary>
        public ViewInstance(MultiViewBlockViewInstance viewInstance)
        {
            // The block name is read in its own transaction; when the lookup throws, m_name stays
            // null.
            initializeBlockInfo( viewInstance.BlockId );
            initializeAttributes( viewInstance );
            // The offset is stored as a plain value and read through OffsetX, OffsetY and OffsetZ.
            m_offset = viewInstance.Offset;

        } // .ctor

        /// <summary>
        /// Block name of the instance.
        /// </summary>
        public String BlockName
        {
            get { return m_name; }
        } // BlockName

        /// <summary>
        /// Offset (x-value).
        /// </summary>
        public double OffsetX
        {
            get { return m_offset.X; }
        } // OffsetX

        /// <summary>
        /// Offset (y-value).
        /// </summary>
        public double OffsetY
        {
            get { return m_offset.Y; }
        } // OffsetY

        /// <summary>
        /// Offset (z-value).
        /// </summary>
        public double OffsetZ
        {
            get { return m_offset.Z; }
        } // OffsetZ

        /// <summary>
        /// Attribute collection of the instance.
        /// </summary>
        public ViewAttributeCollection Attributes
        {
            // Null when the instance has no attributes, not an empty collection.
            get { return m_attributes; }
        } // Attributes

        /// <summary>
        /// Look-up the block's name of the instance. 
        /// </summary>
        private void initializeBlockInfo(ObjectId objId)
        {
            TransactionManager tm = PropertyUtilities.getTransactionManager(objId); ;
            // Each lookup opens and ends its own transaction, so one failed lookup does not touch
            // the others.
            Transaction t = PropertyUtilities.startTransaction(tm);

            try
            {
                // get block name.
                DBObject obj = PropertyUtilities.getObject(objId, tm);
                BlockTableRecord block = obj as BlockTableRecord;
                // When the id does not point to a block table record, block is null; the exception
                // is caught and the name stays null.
                m_name = block.Name;

                PropertyUtilities.commit(t);
            } // try
            catch
            {
                // Any failure aborts the transaction and is not passed on; the palette then shows
                // an empty name.
                PropertyUtilities.abort(t);
            } // catch
            finally
            {
                // The transaction is disposed on every path, after commit or abort.
                PropertyUtilities.dispose(t);
            } // finally

        } // initializeBlockInfo

        /// <summary>
        /// Initialize attribute collection of the instance. 
        /// </summary>
        private void initializeAttributes(MultiViewBlockViewInstance viewInstance)
        {
            // any attributes?
            if (viewInstance.AttributeReferences.Count > 0)
            {
                // The collection is only created when there is at least one attribute.
                m_attributes = new ViewAttributeCollection();

                System.Collections.IEnumerator enumIter = viewInstance.AttributeReferences.GetEnumerator();
                while (enumIter.MoveNext())
                {
                    m_attributes.Add(
                        new ViewAttribute(enumIter.Current as MultiViewBlockAttributeReference)
                    );
                } // while
            } // if
        } // initializeAttributes

        protected string m_name;
        protected Vector3d m_offset;
        protected ViewAttributeCollection m_attributes;

    } // ViewInstance

    public class ViewInstanceCollection : System.Collections.Generic.List<ViewInstance>
    {
        public ViewInstanceCollection() : base() { }
    } // ViewInstanceCollection

#endregion // ViewInstancesCollection Data

} // namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.MvBlockRef
