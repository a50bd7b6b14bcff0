/*
 * Builds the Material properties shown for one or two AEC entities. Each resolved material
 * component of an entity becomes a descriptor, and that descriptor's value is a CustomMaterial
 * exposing the material's id, name, source and keynote. AecMaterialProviderFactory creates an
 * AecMaterialProvider for a pair of entities. The provider asks one AecMaterialObjectProperties
 * per object to add descriptors to, or merge them into, one shared list, and then numbers any
 * duplicate names. Each AecMaterialDescriptor keeps one MaterialDescriptorInfo slot per compared
 * object, filled by object index, and a lookup object is matched to a slot by its material or by
 * its target entity.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.PropertyManagement.UI;
using R = Autodesk.Aec.PropertyManagement;
using RDb = Autodesk.Aec.DatabaseServices;
using RArc = Autodesk.Aec.Architectural.DatabaseServices;
using Autodesk.Aec.ROI.PropertyManagement.UI;
using R1 = Autodesk.Aec.PropertyViewer;


namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.AecMaterials
{
    /// <summary>
    /// A property descriptor that is also its own value provider; it stands for one material
    /// component name across the compared objects, with m_info holding one slot per object.
    /// </summary>
    public class AecMaterialDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        /// <summary>
        /// Names the descriptor after the generic Material resource string and leaves the slot list
        /// empty, so add and getValue have no valid index on such a descriptor.
        /// </summary>
        protected AecMaterialDescriptor()
        {
            initialize(StringResourceManager.Material);
        }

        /// <summary>
        /// Names the descriptor after the material's component name and pre-fills count empty
        /// slots, one per compared object, so add can later assign a slot by index; a count of zero
        /// leaves no slots.
        /// </summary>
        public AecMaterialDescriptor(RDb.ResolvedMaterial material, int count)
        {
            if( null == material )
            {
                throw new ArgumentNullException("material");
            }

            if( count < 0 )
            {
                throw new ArgumentOutOfRangeException("count");
            }

            initialize(material.ComponentName);

            for (int i = 0; i < count; i++)
            {
                m_info.Add( new MaterialDescriptorInfo() );
            }
        }

        /// <summary>
        /// Name, display name and description all take the given name, the editor is the material
        /// drill-down, and values are reported as strings; the slot list is created here, which is
        /// why the constructor adds slots only after calling this.
        /// </summary>
        private void initialize(string propertyName)
        {
            Name = propertyName;
            DisplayName = Name;
            Description = Name;
            EditorType = Enum.GetName(typeof(UserInterfaceEditorType), UserInterfaceEditorType.MaterialDrilldown);
            ReturnType = typeof(string).FullName;
            ValueProvider = this;
            m_info = new ArrayList();
        }

        #region IPropertyValueProvider
        /// <summary>
        /// Finds the slot that handles obj and wraps it in a CustomMaterial, so the displayed value
        /// is an object rather than the bare material id that getValue returns.
        /// </summary>
        public object getPropertyValue(object obj)
        {
            int index = indexOf(obj);
            if (index < 0)
            {
                // the object is not being tracked, probably being deleted
                return null;
            }

            MaterialDescriptorInfo info = m_info[index] as MaterialDescriptorInfo;
            return new CustomMaterial(info);
        }
        #endregion

        #region public IPropertyDescriptorFilter
        /// <summary>
        /// True when any filled slot has the same component name and the slot at index is still
        /// empty. Example: the first object added Frame; the second object's first Frame merges
        /// here, but a second Frame on that object finds its slot already filled and gets a
        /// descriptor of its own.
        /// </summary>
        public bool handlesMaterial(RDb.ResolvedMaterial material, int index)
        {
            foreach (MaterialDescriptorInfo info in m_info)
            {
                if (null != info.Material && info.Material.ComponentName == material.ComponentName)
                {
                    object obj = null;
                    // The emptiness check is on the slot at index, not on the slot whose name
                    // matched, so a name match lets a descriptor take one material per object.
                    getValue(index, ref obj);
                    if (null == obj)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        #endregion

        #region public 

        /// <summary>
        /// Overwrites the slot at index with the material and its target object; index must be
        /// below the slot count given at construction, because ArrayList indexing throws otherwise.
        /// </summary>
        public void add( int index, RDb.ResolvedMaterial material, object targetObject )
        {
            m_info[index] = new MaterialDescriptorInfo(material, targetObject);
        }

        /// <summary>
        /// Returns through value the material id held in the slot, or null when the slot is empty;
        /// an index outside the slot list throws.
        /// </summary>
        public void getValue( int index, ref object value )
        {
            if( index < 0 || index >= m_info.Count )
            {
                throw new ArgumentOutOfRangeException();
            }

            MaterialDescriptorInfo info = m_info[index] as MaterialDescriptorInfo;
            value = getValueAt(info);
        }
        #endregion

        #region protected implementation
        /// <summary>
        /// Slots are checked in order and the first match wins; when no slot matches, obj is
        /// converted to a number and that number is returned as the index, while null, or a
        /// conversion that raises InvalidCastException, gives -1.
        /// </summary>
        protected int indexOf( object obj )
        {
            int idx = -1;
            if( null != obj )
            {
                for (int i = 0; i < m_info.Count; i++)
                {
                    MaterialDescriptorInfo info = m_info[i] as MaterialDescriptorInfo;
                    if (info.handlesObject(obj))
                    {
                        return i;
                    }
                }

                // this is a hack to get around when the object is a row header
                // when the column that is being handled by the item is collapsed beyond the scope of the HeaderScope
                try
                {
                    // The converted number is returned as it stands, so the caller receives
                    // whatever index the row header carried.
                    idx = Convert.ToInt32(obj);
                }
                catch (InvalidCastException)
                {
                    // Swallow it.  This happens if obj is not an int.
                }
            }

            return idx;
        }

        /// <summary>
        /// A slot counts as empty when it has no material or when the material's ComponentId is -1;
        /// otherwise its value is the material definition's ObjectId.
        /// </summary>
        protected object getValueAt( MaterialDescriptorInfo info )
        {
            if (null == info.Material || info.Material.ComponentId == -1)
            {
                return null;
            }
            return info.Material.MaterialId;
        }
        #endregion

        /// <summary>
        /// One MaterialDescriptorInfo per compared object, held at that object's index.
        /// </summary>
        private ArrayList m_info;
    }

    /// <summary>
    /// One slot of a material descriptor: the resolved material found on an object, together with
    /// that object, used to decide whether a lookup object belongs to the slot.
    /// </summary>
    public class MaterialDescriptorInfo
    {
        /// <summary>
        /// Makes a slot with no material and no target; it matches no object, and getValueAt treats
        /// it as empty.
        /// </summary>
        public MaterialDescriptorInfo()
        {
        }

        public MaterialDescriptorInfo(RDb.ResolvedMaterial material, object targetObject)
        {
            m_targetObject = targetObject;
            m_material = material;
        }

        public RDb.ResolvedMaterial Material
        {
            get { return m_material; }
        }

        public object TargetObject
        {
            get { return m_targetObject; }
        }

        /// <summary>
        /// A lookup object matches when it is the material definition or its id, or when it is the
        /// target entity or its id.
        /// </summary>
        public bool handlesObject( object obj )
        {
            return isMaterial(obj) || isTargetObject(obj);
        }

        /// <summary>
        /// These overloads accept a DBObject, an AutoCAD ObjectId or an AEC ObjectId; each
        /// comparison ends on AutoCAD ids unless both sides are AEC ids.
        /// </summary>
        public bool isTargetObject(object obj)
        {
            return sameObject(TargetObject, obj);
        }

        public bool isTargetObject(ObjectId objId)
        {
            return sameObject(TargetObject, objId);
        }

        public bool isTargetObject(RDb.ObjectId objId)
        {
            return sameObject(TargetObject, objId);
        }

        public bool isMaterial(object obj)
        {
            // m_material is null on slots made with the empty constructor; such a slot matches
            // nothing.
            if (null == m_material)
            {
                return false;
            }

            // A material definition matches by its own ObjectId, and a bare ObjectId is compared
            // directly with the slot's MaterialId; any other type never matches.
            if (obj is RDb.MaterialDefinition)
            {
                RDb.MaterialDefinition material = obj as RDb.MaterialDefinition;
                if (material.ObjectId == m_material.MaterialId)
                {
                    return true;
                }
            }
            else if (obj is ObjectId)
            {
                ObjectId objId = (ObjectId)obj;
                if (m_material.MaterialId == objId)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Reduces obj2 to an id: a DBObject becomes its ObjectId, and either kind of id is passed
        /// on as it is; any other type, including null, gives false.
        /// </summary>
        private bool sameObject(object obj1, object obj2)
        {
            if (obj2 is DBObject)
            {
                DBObject dbObj2 = obj2 as DBObject;
                return sameObject(obj1, dbObj2.ObjectId);
            }
            else if (obj2 is ObjectId)
            {
                return sameObject(obj1, (ObjectId)obj2);
            }
            else if (obj2 is RDb.ObjectId)
            {
                RDb.ObjectId id = obj2 as RDb.ObjectId;
                return sameObject(obj1, id);
            }
            return false;
        }

        /// <summary>
        /// Compares obj1 against an AutoCAD id whether obj1 is a DBObject, an AutoCAD ObjectId or
        /// an AEC ObjectId; for an AEC id, its Id property is the value compared.
        /// </summary>
        private bool sameObject(object obj1, ObjectId objId2)
        {
            if (obj1 is DBObject)
            {
                DBObject dbObj1 = obj1 as DBObject;
                return (dbObj1.ObjectId == objId2);
            }
            else if (obj1 is ObjectId)
            {
                ObjectId id1 = (ObjectId)obj1;
                return (id1 == objId2);
            }
            else if (obj1 is RDb.ObjectId)
            {
                RDb.ObjectId id1 = obj1 as RDb.ObjectId;
                return (id1.Id == objId2);
            }
            return false;
        }

        /// <summary>
        /// Two AEC ids are compared with their own == operator; otherwise the AEC id is unwrapped
        /// to its AutoCAD Id and compared as above.
        /// </summary>
        private bool sameObject(object obj1, RDb.ObjectId objId2)
        {
            if (obj1 is RDb.ObjectId)
            {
                RDb.ObjectId id1 = obj1 as RDb.ObjectId;
                return (id1 == objId2);
            }
            return sameObject(obj1, objId2.Id);
        }

        private RDb.ResolvedMaterial m_material;
        private object m_targetObject;
    }

    /// <summary>
    /// Object properties for one AEC entity that produce its material descriptors; it is used alone
    /// for a single object, or by AecMaterialProvider once per object with m_index set to that
    /// object's slot.
    /// </summary>
    public class AecMaterialObjectProperties : _GSimpleObjectProperties< Autodesk.Aec.DatabaseServices.Entity >
    {
        private AecMaterialObjectProperties()
            : base()
        {
        }

        public AecMaterialObjectProperties(object obj)
            : base(obj)
        {
        }

        public AecMaterialObjectProperties(object obj, Autodesk.Aec.PropertyManagement.IObjectProperties parent)
            : base(obj, parent)
        {
        }

        #region protected implementation
        protected override string getLocalString()
        {
            return StringResourceManager.Material;
        }

        /// <summary>
        /// Single-object path: one slot per descriptor, with m_index left at its default of zero,
        /// and then duplicate names are numbered.
        /// </summary>
        protected override void addPropertyDescriptors()
        {
            createMaterialDescriptors(1, ref m_properties);
            adjustDisplayNames(ref m_properties);
        }
        #endregion

        #region public implementation
        public int Index
        {
            get { return m_index; }
        }

        /// <summary>
        /// Records which slot this object fills, as the int value of index, before building, so add
        /// and handlesMaterial work on that slot of every descriptor.
        /// </summary>
        public void createMaterialDescriptors(SimplePropertyProvider.ObjectIndex index, int objCount, ref ArrayList descriptors)
        {
            m_index = (int)index;
            createMaterialDescriptors(objCount, ref descriptors);
        }

        /// <summary>
        /// Stores a value keyed by its descriptor in m_propValues; removeProperty drops the entry
        /// for that descriptor.
        /// </summary>
        public void setValue(PropertySetsDescriptor propDesc, object objValue)
        {
            m_propValues.Add(propDesc, objValue);
        }

        public void removeProperty(Autodesk.Aec.PropertyManagement.IPropertyDescriptor propDesc)
        {
            m_propValues.Remove(propDesc);
        }
        #endregion

        #region private implementation
        /// <summary>
        /// objCount is the slot count for each new descriptor and must be at least 1; when there is
        /// no TargetObject, nothing is added.
        /// </summary>
        private void createMaterialDescriptors(int objCount, ref ArrayList descriptors)
        {
            if( null == descriptors )
            {
                throw new ArgumentNullException("descriptors");
            }

            if (objCount < 1)
            {
                throw new ArgumentOutOfRangeException("objCount must be >= 1");
            }

            if (null != TargetObject)
            {
                RDb.Entity entity = TargetObject as RDb.Entity;
                createMaterialDescriptors(entity, objCount, ref descriptors);
            }
        }

        private void createMaterialDescriptors(RDb.Entity entity, int objCount, ref ArrayList descriptors)
        {
            RDb.ResolvedMaterialCollection materials = RDb.MaterialUtility.GetResolvedMaterials(entity);
            IEnumerator iter = materials.GetEnumerator();

            // The first object to build sees an empty list and adds a descriptor for each
            // material; later objects merge into that list.
            if (0 == descriptors.Count)
            {
                addAllMaterials(iter, objCount, ref descriptors);
            }
            else
            {
                adjustMaterials(iter, objCount, ref descriptors);
            }
        }

        /// <summary>
        /// Adds one descriptor per resolved material, each with objCount empty slots and this
        /// object's slot filled; repeated component names give separate descriptors with equal
        /// names.
        /// </summary>
        private void addAllMaterials(IEnumerator iter, int objCount, ref ArrayList descriptors)
        {
            while (iter.MoveNext())
            {
                RDb.ResolvedMaterial mat = iter.Current as RDb.ResolvedMaterial;
                AecMaterialDescriptor propDesc = new AecMaterialDescriptor(mat, objCount);
                propDesc.add(m_index, mat, TargetObject);

                descriptors.Add(propDesc);
            }
        }

        /// <summary>
        /// Each material goes to the first existing descriptor that accepts it for m_index;
        /// otherwise a new descriptor is appended, and its slots for earlier objects stay empty.
        /// </summary>
        private void adjustMaterials(IEnumerator iter, int objCount, ref ArrayList descriptors)
        {
            bool found = false;
            while (iter.MoveNext())
            {
                // Reset for each material so that a match for one material does not stop the next
                // material from being added.
                found = false;
                RDb.ResolvedMaterial mat = iter.Current as RDb.ResolvedMaterial;
                foreach (AecMaterialDescriptor propDesc in descriptors)
                {
                    if (propDesc.handlesMaterial(mat, m_index))
                    {
                        propDesc.add(m_index, mat, TargetObject);
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    AecMaterialDescriptor propDesc = new AecMaterialDescriptor(mat, objCount);
                    propDesc.add(m_index, mat, TargetObject);
                    descriptors.Add(propDesc);
                }
            }
        }

        #endregion

        #region internal implementation
        /// <summary>
        /// Makes names unique by appending a running number to every name that occurs more than
        /// once. Example: the names Frame, Glass, Frame become Frame 1, Glass, Frame 2, numbered in
        /// list order.
        /// </summary>
        internal static void adjustDisplayNames( ref ArrayList properties )
        {
            // count how many times the name appears
            Dictionary<string, int> propNameCountDict = new Dictionary<string, int>();
            foreach( IPropertyDescriptor desc in properties )
            {
                if( propNameCountDict.ContainsKey( desc.Name ) )
                {
                    propNameCountDict[desc.Name] = propNameCountDict[desc.Name] + 1;
                }
                else
                {
                    // The first sighting stores 0, so each value is the number of occurrences
                    // minus one, and 0 means the name is unique.
                    propNameCountDict.Add( desc.Name, 0 );
                }
            }

            foreach( KeyValuePair<string, int> namePair in propNameCountDict )
            {
                // if it exists more than once, change its display name to
                // be equal to its name with a number
                if( 0 != namePair.Value )
                {
                    int count = 1;
                    foreach( IPropertyDescriptor desc in properties )
                    {
                        if( desc.Name == namePair.Key )
                        {
                            // Name and display name both change, so a later lookup by the old name
                            // no longer matches this descriptor.
                            desc.Name = string.Format( "{0} {1}", desc.Name, count );
                            desc.DisplayName = desc.Name;
                            ++count;
                        }
                    }
                }
            }
        }
        #endregion

        private int m_index;
    }

    /// <summary>
    /// Provider for one or two AEC entities that exposes a single list of material descriptors
    /// shared by both.
    /// </summary>
    public class AecMaterialProvider : SimplePropertyProvider
    {
        #region protected implementation
        /// <summary>
        /// Sets only the class type and the names; no object properties are created here.
        /// </summary>
        protected AecMaterialProvider()
        {
            initialize();
        }
        #endregion

        #region public implementation
        public AecMaterialProvider(object obj1, object obj2, IPropertyProvider parentProvider)
            : base(parentProvider)
        {
            initialize(obj1, obj2);
        }
        #endregion

        #region private implementation
        private void initialize()
        {
            ClassType = typeof(Autodesk.Aec.DatabaseServices.Entity);
            Name = StringResourceManager.Material;
            DisplayName = Name;
        }

        private void initialize(object obj1, object obj2)
        {
            initialize();
            initializeObjects(obj1, obj2);
        }

        /// <summary>
        /// With a parent provider, each object properties instance is linked to the parent's object
        /// properties at the same position; otherwise transferCommonProperties is called. The
        /// results also go into m_objProps1 and m_objProps2, which collectPropertyDescriptors
        /// checks.
        /// </summary>
        private void initializeObjects(object obj1, object obj2)
        {
            if (null != ParentProvider)
            {
                m_matObjProps1 =  new AecMaterialObjectProperties(obj1, ParentProvider.objectPropertiesAt(0));
                m_matObjProps2 = new AecMaterialObjectProperties(obj2, ParentProvider.objectPropertiesAt(1));
            }
            else
            {
                m_matObjProps1 = new AecMaterialObjectProperties(obj1);
                m_matObjProps2 = new AecMaterialObjectProperties(obj2);
                transferCommonProperties();
            }

            m_objProps1 = m_matObjProps1;
            m_objProps2 = m_matObjProps2;
        }
        #endregion

        /// <summary>
        /// A non-null list on the first object means the list was already built. Both objects add
        /// into one list, each into its own slot, duplicate names are numbered after both have
        /// added, and both objects then hold the same list instance.
        /// </summary>
        public override bool collectPropertyDescriptors()
        {
            if (null != m_objProps1.PropertyDescriptors)
            {
                // this has already been done
                return true;
            }

            ArrayList descriptors = new ArrayList();
            m_matObjProps1.createMaterialDescriptors(ObjectIndex.First, ObjectCount, ref descriptors);
            m_matObjProps2.createMaterialDescriptors(ObjectIndex.Second, ObjectCount, ref descriptors);
            AecMaterialObjectProperties.adjustDisplayNames(ref descriptors);

            m_matObjProps1.PropertyDescriptors = descriptors;
            m_matObjProps2.PropertyDescriptors = descriptors;

            return true;
        }

        private AecMaterialObjectProperties m_matObjProps1;
        private AecMaterialObjectProperties m_matObjProps2;
    }

    public class AecMaterialProviderFactory : IPropertyProviderFactory
    {
        public IPropertyProvider createProvider(object object1, object object2, IPropertyProvider parent)
        {
            // At least one object is required, and a null object still passes isValid, so a single
            // entity with a null partner gets a provider.
            if (null != object1 || null != object2)
            {
                if (isValid(object1) && isValid(object2))
                {
                    return new AecMaterialProvider(object1, object2, parent);
                }
            }

            return null;
        }

        public PropertyCollectionBehaviorType Behavior
        {
            get { return PropertyCollectionBehaviorType.CommonValues; }
        }

        public ArrayList SupportedTypes
        {
            get
            {
                // A new list is built on each call, naming only the AEC Entity type.
                ArrayList types = new ArrayList();
                types.Add(typeof(Autodesk.Aec.DatabaseServices.Entity));
                return types;
            }
        }

        /// <summary>
        /// Null is accepted; otherwise the type must derive from AEC Entity, and because
        /// IsSubclassOf is strict, an object whose type is exactly Entity is refused.
        /// </summary>
        protected static bool isValid(object obj)
        {
            return (null == obj || obj.GetType().IsSubclassOf(typeof(Autodesk.Aec.DatabaseServices.Entity)));
        }
    }

    /// <summary>
    /// Value object shown for a material slot; each member reads from the wrapped
    /// MaterialDescriptorInfo.
    /// </summary>
    public class CustomMaterial
    {
        /// <summary>
        /// Without info, MaterialId gives ObjectId.Null, and MaterialName, MaterialSource and
        /// Keynote give null.
        /// </summary>
        public CustomMaterial()
        {
        }

        public CustomMaterial(MaterialDescriptorInfo info)
        {
            m_info = info;
        }

        #region Public members

        public string Key
        {
            get
            {
                return Autodesk.Aec.Utility.KeynoteUtility.GetKey(m_info.Material.MaterialId);
            }
        }

        /// <summary>
        /// Passes true, so this returns the material's KeynoteValue rather than its Keynote.
        /// </summary>
        public string Keynote
        {
            get { return getKeynote(true); }
        }

        public ObjectId MaterialId
        {
            get
            {
                if (null != m_info)
                {
                    return m_info.Material.MaterialId;
                }

                return ObjectId.Null;
            }
  
        }

        public string MaterialName
        {
            get
            {
                // Material definition
                if (null != m_info)
                {
                    return ( PropertyManagement.PropertyUtilities.getStyleName(m_info.Material.MaterialId) );
                }
                return null;
            }
        }

        public string MaterialSource
        {
            get
            {
                // Name (of the Style or Object type)
                if (null != m_info)
                {
                    RDb.ResolvedMaterial material = m_info.Material;
                    // For a style material, an override is described with the entity class name
                    // and a plain style material with the style class and style name, each through
                    // a localized format string; a material with no style class reports only the
                    // entity class name.
                    if (material.StyleClassName.Length > 0)
                    {
                        string format = null;
                        if( material.IsOverride )
                        {
                            format = StringResourceManager.GetString("AecMaterials.MaterialSource.EntityOverride");
                            return string.Format(format, material.EntityClassName);
                        }
                        else
                        {
                            format = StringResourceManager.GetString("AecMaterials.MaterialSource.Style");
                            return string.Format(format, material.StyleClassName, material.StyleName);
                        }
                    }
                    else
                    {
                        return material.EntityClassName;
                    }
                }

                return null;
            }
        }
        #endregion

        #region protected implemenation

        /// <summary>
        /// Opens the material definition in its own transaction to read the keynote; a null
        /// material id or an object that is not a material definition gives null. Any exception
        /// aborts the transaction, and finally disposes it on every path.
        /// </summary>
        private string getKeynote( bool getValue )
        {
            string keynote = null;
            if (null != m_info)
            {
                if (!m_info.Material.MaterialId.IsNull)
                {
                    TransactionManager tm = PropertyManagement.PropertyUtilities.getTransactionManager(m_info.Material.MaterialId);
                    Transaction trans = PropertyManagement.PropertyUtilities.startTransaction(tm);

                    try
                    {
                        DBObject dbObj = PropertyManagement.PropertyUtilities.getObject(m_info.Material.MaterialId, tm);
                        if (dbObj is RDb.MaterialDefinition)
                        {
                            RDb.MaterialDefinition material = dbObj as RDb.MaterialDefinition;
                            keynote = getKeynote(material, getValue);
                        }

                        // Commit comes after the read, so a failure before this point leaves
                        // keynote unchanged and reaches the abort.
                        PropertyManagement.PropertyUtilities.commit(trans);
                    }
                    catch
                    {
                        PropertyManagement.PropertyUtilities.abort(trans);
                    }
                    finally
                    {
                        PropertyManagement.PropertyUtilities.dispose(trans);
                    }
                }
            }

            return keynote;
        }

        /// <summary>
        /// getValue false reads Keynote and true reads KeynoteValue; any exception from either is
        /// swallowed and null is returned.
        /// </summary>
        private string getKeynote(RDb.MaterialDefinition material, bool getValue)
        {
            try
            {
                if (!getValue)
                {
                    return material.Keynote;
                }
                else
                {
                    return material.KeynoteValue;
                }
            }
            catch
            {
            }

            return null;
        }
        #endregion

        protected MaterialDescriptorInfo m_info;
    }
}
