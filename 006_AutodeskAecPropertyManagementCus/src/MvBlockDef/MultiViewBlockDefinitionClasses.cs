using System;
using System.Collections.Generic;
using System.Text;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.DatabaseServices;
using ObjectId = Autodesk.AutoCAD.DatabaseServices.ObjectId;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.PropertyManagement.CustomPropertyProviders;
using Autodesk.Aec.Utility;


namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.MvBlockDef
{
#region MultiViewBlockDefinitionProperties & MultiViewBlockDefinitionProvider

    /// <summary>
    /// Custom Property Descriptor for the DisplayRepresentationDefinitions property of the
    /// Autodesk.AEC.DatabaseServices.MultiViewBlockDefinition class.
    /// </summary>
    public class DispRepDefsDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        /// <summary>
        /// Contructor.
        /// </summary>
        public DispRepDefsDescriptor()
            : base()
        {
            // Name is the key the palette matches on; the label is a separate localised string.
            Name = "DisplayRepresentationDefinitions";
            DisplayName = StringResourceManager.GetString("MvBlockDef.DisplayRepresentationDefinitions");
            ValueProvider = this;

        } // .ctor

        /// <summary>
        /// Get the property value using a callback method.
        /// </summary>
        /// <param name="obj">The particular instance of the property.</param>
        /// <returns>Value for the current property as an object instance or null if not initialized.</returns>
        public virtual object getPropertyValue(object obj)
        {
            // Anything that is not a multi-view block definition, including null, gives null
            // before the cast below.
            if (!ClassValidator.isDerivedFrom(obj, supportedClassType()))
                return null;

            MultiViewBlockDefinition mvDef =
                obj as Autodesk.Aec.DatabaseServices.MultiViewBlockDefinition;

            MultiViewBlockDisplayRepresentationDefinitionCollection defs = 
                mvDef.DisplayRepresentationDefinitions;

            int count = defs.Count;
            // An empty collection gives null, and the disposal calls below are skipped.
            if (count <= 0)
                return null;

            // initialize collection
            DispRepDefinitionCollection dispRepDefs = new DispRepDefinitionCollection();

            System.Collections.IEnumerator enumIter = defs.GetEnumerator();
            while (enumIter.MoveNext())
            {
                // Each entry is copied into a DispRepDefinition before the native collection is
                // disposed below.
                dispRepDefs.Add(new DispRepDefinition(enumIter.Current as MultiViewBlockDisplayRepresentationDefinition));
            }

            // The enumerator is disposed before the collection it walks.
            PropertyUtilities.disposeOfObject(enumIter);
            PropertyUtilities.disposeOfObject(defs);

            return dispRepDefs;

        } // getPropertyValue

        /// <summary>
        /// Get the type that is supported by this descriptor (MultiViewBlockDefinition).
        /// </summary>
        /// <returns>The class of the supported type.</returns>
        public Type supportedClassType()
        {
            return typeof(MultiViewBlockDefinition);
        } // supportedClassType
    } // DispRepDefsDescriptor


    /// <summary>
    /// Custom Property Provider for the Autodesk.AEC.DatabaseServices.MultiViewBlockDefinition class.
    /// </summary>
    public class MultiViewBlockDefinitionProperties : _GSimpleObjectProperties<MultiViewBlockDefinition>
    {
        internal enum Constants
        {
            /// <summary>
            /// Resource id for the multi-view block definition label, shared with the provider
            /// below.
            /// </summary>
            AECB_STR_DISPLAYNAME_AECDBMVBLOCKDEF_MULTIVIEW_BLOCK_DEFINITION = 0x3585,
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public MultiViewBlockDefinitionProperties() : base() { } // .ctor

        /// <summary>
        /// Constructor with required arguments.
        /// </summary>
        /// <param name="obj">An instance of a multi-view block definition.</param>
        public MultiViewBlockDefinitionProperties(object obj) : base (obj) { } // .ctor

        /// <summary>
        /// Constructor with required arguments.
        /// </summary>
        /// <param name="obj">An instance of a multi-view block definition.</param>
        /// <param name="parent">The parent of this property group.</param>
        public MultiViewBlockDefinitionProperties(object obj, IObjectProperties parent) : base(obj, parent) { } // .ctor

        /// <summary>
        /// Return the local name to use as the tree node.
        /// </summary>
        protected override string getLocalString()
        {
            LocalizableString displayName =
               new LocalizableString(LocalizableString.CommonResourceDll.DefaultResourceModule,(uint)Constants.AECB_STR_DISPLAYNAME_AECDBMVBLOCKDEF_MULTIVIEW_BLOCK_DEFINITION);
            return displayName.LocalText;
        } // getLocalString

        /// <summary>
        /// Add the supported Custom Property Descriptors for this class into the
        /// protected FieldInfoCollection found in the base class.
        /// </summary>
        protected override void addPropertyDescriptors()
        {
            m_properties.Add(new DispRepDefsDescriptor());

        } // addPropertyDescriptorInfo
    } // MultiViewBlockDefinitionProperties


    /// <summary>
    /// Implementation of the base class to derive a provider for the Autodesk.AEC.DatabaseServices.MultiViewBlockDefinition
    /// class.
    /// </summary>
    public class MultiViewBlockDefinitionPropertyProvider : _GSimplePropertyProvider<MultiViewBlockDefinitionProperties,MultiViewBlockDefinition>
    {
        /// <summary>
        /// Constructor with required arguments.
        /// </summary>
        /// <param name="obj1">An object supplied by the first selection event.</param>
        /// <param name="obj2">An object supplied by the second selection event.</param>
        /// <param name="parentProvider">The parent Property Provider implementation responsible for
        /// deligating subsequent store, clear and value changed events.</param>
        public MultiViewBlockDefinitionPropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
            : base(obj1, obj2, parentProvider) { } // .ctor

        /// <summary>
        /// Constructor for derived providers.
        /// </summary>
        public MultiViewBlockDefinitionPropertyProvider() { } // .ctor

        /// <summary>
        /// Get the string string name for display.
        /// </summary>
        protected override string getLocalString()
        {
            LocalizableString displayName =
               new LocalizableString(LocalizableString.CommonResourceDll.DefaultResourceModule,(uint)MultiViewBlockDefinitionProperties.Constants.AECB_STR_DISPLAYNAME_AECDBMVBLOCKDEF_MULTIVIEW_BLOCK_DEFINITION);
            return displayName.LocalText;
        } // getLocalString
    } // MultiViewBlockDefinitionPropertyProvider

    /// <summary>
    /// Implementation of the base class for deriving an MultiViewBlockDefinition object provider
    /// factory and the include entry for the entry point for accessing the factory object.
    /// </summary>
    public class MultiViewBlockDefinitionProviderFactory : _GPropertyProviderFactory<MultiViewBlockDefinitionPropertyProvider, MultiViewBlockDefinition>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public MultiViewBlockDefinitionProviderFactory() : base(BehaviorType) { } // .ctor
    } // MultiViewBlockDefinitionProviderFactory
#endregion // MultiViewBlockDefinitionProperties & MultiViewBlockDefinitionProvider

#region DispRepDefinitionCollection Data

    /// <summary>
    /// This class is used to initialize and manage DispRepDefinition property data.
    /// </summary>
    public class DispRepDefinition
    {
        protected string m_name;
        protected ViewDefinitionCollection m_viewDefs;
        
        /// <summary>
        /// Default constructor.
        /// </summary>
        public DispRepDefinition()
        {
        } // .ctor

        /// <summary>
        /// Constructor for initialization.
        /// </summary>
        public DispRepDefinition(MultiViewBlockDisplayRepresentationDefinition def)
        {
            // The name lookup runs first in its own transaction; when it fails, the view
            // definitions are still read.
            initializeDispRepInfo(def.DisplayRepresentationId);
            initializeViewDefinitions(def);
        } // .ctor

        /// <summary>
        /// Look-up the disp rep name and initialize. 
        /// </summary>
        private void initializeDispRepInfo(ObjectId objId)
        {
            TransactionManager tm = PropertyUtilities.getTransactionManager(objId); ;
            Transaction t = PropertyUtilities.startTransaction(tm);

            try
            {
                // get display rep name.
                DBObject obj = PropertyUtilities.getObject(objId, tm);
                // The name comes from the display representation object that the id points to.
                m_name = DisplayRepresentationUtility.FindDisplayRepresentationName(obj);

                PropertyUtilities.commit(t);
            } // try
            catch
            {
                // Any failure aborts the transaction and is not passed on; m_name then stays null.
                PropertyUtilities.abort(t);
            } // catch
            finally
            {
                PropertyUtilities.dispose(t);
            } // finally

        } // initializeDispRepInfo

        /// <summary>
        /// Initialized view definition list.
        /// </summary>
        /// <param name="def">The display representation definition.</param>
        private void initializeViewDefinitions(MultiViewBlockDisplayRepresentationDefinition def)
        {
            // any view definitions?
            if (def.ViewDefinitions.Count > 0)
            {
                // The collection is only created when there is at least one view definition, so
                // ViewDefinitions returns null otherwise.
                m_viewDefs = new ViewDefinitionCollection();

                System.Collections.IEnumerator enumIter = def.ViewDefinitions.GetEnumerator();
                while (enumIter.MoveNext())
                {
                    m_viewDefs.Add(
                        new ViewDefinition(enumIter.Current as MultiViewBlockViewDefinition));
                } // while
            } // if
        } // initializeViewDefinitions


        /// <summary>
        /// Get the name of the display rep.
        /// </summary>
        public string Name
        {
            get { return m_name; }
        }// Name

        /// <summary>
        /// Get collection of view definitions for the display rep.
        /// </summary>
        public ViewDefinitionCollection ViewDefinitions
        {
            get { return m_viewDefs; }
        }// ViewDefinitions
    } // DispRepDefinition

    public class DispRepDefinitionCollection : System.Collections.Generic.List<DispRepDefinition>
    {
        public DispRepDefinitionCollection() : base() { }
    } // DispRepDefinitionCollection

#endregion // DispRepDefinitionCollection Data

} // namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.MvBlockDef
