using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.Aec.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// this is factory for the MLeaderPropertyProvider
    /// </summary>
    public class MLeaderPropertyProviderFactory : _GPropertyProviderFactory<MLeaderPropertyProvider, MLeader>
    {
        /// <summary>
        /// The factory creates an MLeaderPropertyProvider for each MLeader whose properties are
        /// requested.
        /// </summary>
        public MLeaderPropertyProviderFactory()
            : base(PropertyCollectionBehaviorType.PropertyProvider)
        {
        }
    }

    /// <summary>
    /// This is a custom property provider for a AutoCAD MLeader class.
    /// It provides the custom property descriptors implementated by 
    /// the descriptors defined in MLeaderProperties.
    /// The base implementation provides all detailed property providers
    /// defined in the Aec OPM Framework itself.
    /// </summary>
    public class MLeaderPropertyProvider : _GSimplePropertyProvider<MLeaderProperties, MLeader>
    {
        /// <summary>
        ///  custom property provider Constructor
        /// </summary>
        /// <param name="obj1">The first object.</param>
        /// <param name="obj2">The second object.</param>
        /// <param name="parentProvider">The parent provider.</param>
        public MLeaderPropertyProvider(Object obj1, Object obj2, IPropertyProvider parentProvider)
            : base(obj1, obj2, parentProvider)
        {
            ;
        }

        /// <summary>
        /// Default MLeaderPropertyProvider constructor
        /// Implementing the getLocalString() is only needed for those properties that are to be displayed 
        /// in the property window when no object is selected and the PEP is active.
        /// </summary>
        public MLeaderPropertyProvider() { }

        /// <summary>
        /// Gets the localized name of the object.
        /// </summary>
        /// <returns>It returns the localized name of an object.</returns>
        internal static string getLocalizedName()
        {
            LocalizableString localizedname = new LocalizableString(LocalizableString.CommonResourceDll.STANDARDS, (int)Constants.IDS_OPM_MLEADER_CLASS_NAME);
            return localizedname.LocalText;
        }

        /// <summary>
        /// Gets the localized name of the object.
        /// </summary>
        /// <returns>It returns the localized name of an object.</returns>
        protected override string getLocalString()
        {
            return getLocalizedName();
        }

        internal enum Constants : int
        {
            IDS_OPM_MLEADER_CLASS_NAME = 731,   //"MLeader"
        }
    }

    /// <summary>
    /// A custom properties class for MLeader.
    /// </summary>
    public class MLeaderProperties : _GSimpleObjectProperties<MLeader>
    {
        public MLeaderProperties() { }
        public MLeaderProperties(Object obj) : base(obj) { }
        public MLeaderProperties(Object obj, IObjectProperties parent) : base(obj, parent) { }

        protected override string getLocalString()
        {
            return MLeaderPropertyProvider.getLocalizedName();
        }

        protected override void addPropertyDescriptors()
        {
            m_properties.Add(new MLeaderVerticesDescriptor());
            // TextLocation and TextHeight use per-scale descriptors so annotative leaders can show
            // a value for each annotation scale.
            m_properties.Add(new AnnoPerScaleRepPoint3dDescriptor(typeof(MLeader), "TextLocation"));
            m_properties.Add(new MLeaderTextContentDescriptor());
            m_properties.Add(new MLeaderTextWidthDescriptor());
            m_properties.Add(new MLeaderTextRotationDescriptor());
            m_properties.Add(new MLeaderTextJustifyDescriptor());
            m_properties.Add(new MLeaderBlockAttributesDescriptor());
            m_properties.Add(new AnnoPerScaleRepBaseDescriptor(typeof(MLeader), "TextHeight"));
        }
    }

    /// <summary>
    /// This is factory for the property provider of the MLeader block attribute collection.
    /// </summary>
    public class MLeaderAttributeCollectionProviderFactory : _GPropertyProviderFactory<DisposableCollectionPropertyProvider, MLeaderBlockAttributeCollection>
    {
        /// <summary>
        /// The Collection behaviour lets the palette expand the attribute list returned by
        /// MLeaderBlockAttributesDescriptor into its items.
        /// </summary>
        public MLeaderAttributeCollectionProviderFactory()
            : base(PropertyCollectionBehaviorType.Collection)
        {
        }
    }

    /// <summary>
    /// A custom descriptor base implementation for properties of the AutoCAD MLeader class.
    /// </summary>
    public abstract class MLeaderDescriptorBase : SimplePropertyDescriptor, IPropertyValueProvider
    {
        /// <summary>
        /// Encapsulated specific property value retrieval for MLeader
        /// </summary>
        protected abstract Object getValue(MLeader mleader);

        /// <summary>
        /// Default constructor
        /// </summary>
        public MLeaderDescriptorBase()
        {
            ValueProvider = this;
        }

        /// <summary>
        /// Returns the value for the encapsulated property for the object.
        /// </summary>
        /// <param name="obj">An MLeader object.</param>
        /// <returns>Returns the value for a given object.</returns>
        public virtual Object getPropertyValue(Object obj)
        {
            if (!ClassValidator.isDerivedFrom(obj, supportedClassType())) return null;
            MLeader mleader = obj as MLeader;
            return getValue(mleader);
        }

        /// <summary>
        /// Returns the supported type for the IPropertyValueProvider interface.
        /// </summary>
        /// <returns></returns>
        public Type supportedClassType()
        {
            return typeof(MLeader);
        }

        /// <summary>
        /// Returns true if the object is an MLeader with MText content.
        /// </summary>
        internal static bool hasMText(Object obj)
        {
            // The type is checked before the cast, so a non-MLeader or null gives false instead of
            // an exception.
            if (!ClassValidator.isDerivedFrom(obj, typeof(MLeader))) return false;
            MLeader mleader = obj as MLeader;
            return mleader.ContentType == ContentType.MTextContent;
        }

        /// <summary>
        /// Returns true if the object is an MLeader with block content.
        /// </summary>
        internal static bool hasBlock(Object obj)
        {
            if (!ClassValidator.isDerivedFrom(obj, typeof(MLeader))) return false;
            MLeader mleader = obj as MLeader;
            return mleader.ContentType == ContentType.BlockContent;
        }
    }

    /// <summary>
    /// A descriptor implementation that defines the vertices of all leader lines of an MLeader.
    /// </summary>
    public class MLeaderVerticesDescriptor : MLeaderDescriptorBase
    {
        public MLeaderVerticesDescriptor()
        {
            Name = "Vertices";
            DisplayName = StringResourceManager.Vertices;
        }

        protected override Object getValue(MLeader mleader)
        {
            // When the entity does not support cannoscale, one empty point is added per vertex, so
            // the vertex count still matches the geometry.
            bool supportsCannoscale = AnnoPerScaleRep.Utilities.doesEntitySupportCannoscale(mleader);
            AnnoPerScaleRep.Point3dCollection vertices = new AnnoPerScaleRep.Point3dCollection();
            int leaderLineCount = mleader.LeaderLineCount;
            int vertexCount = 0;
            AnnoPerScaleRep.Point3d emptyPoint = new AnnoPerScaleRep.Point3d();
            for (int lineIndex = 0; lineIndex < leaderLineCount; lineIndex++)
            {
                // Vertices from all leader lines are flattened into one list in line order, for
                // example 2 lines with 3 and 2 vertices give 5 entries.
                vertexCount = mleader.VerticesCount(lineIndex);
                for (int vertexIndex = 0; vertexIndex < vertexCount; vertexIndex++)
                {
                    if (supportsCannoscale)
                    {
                        vertices.Add(new AnnoPerScaleRep.Point3d(mleader.GetVertex(lineIndex, vertexIndex)));
                    }
                    else
                    {
                        vertices.Add(emptyPoint);
                    }
                }
            }
            return vertices;
        }
    }

    /// <summary>
    /// A descriptor implementation that defines the text contents of an MLeader.
    /// </summary>
    public class MLeaderTextContentDescriptor : MLeaderDescriptorBase
    {
        public MLeaderTextContentDescriptor()
        {
            Name = "TextContents";
            LocalizableString locString = new LocalizableString(LocalizableString.CommonResourceDll.STANDARDS, (int)Constants.IDS_OPM_MTEXTCONTENTS);
            DisplayName = locString.LocalText;
            Description = DisplayName;
        }

        protected override Object getValue(MLeader mleader)
        {
            // Only MText content has text contents; block or empty content gives null.
            if (hasMText(mleader))
            {
                // mleader.MText yields a separate MText object, so it is disposed once the
                // contents string has been read.
                MText mtext = mleader.MText;
                if (mtext != null)
                {
                    string contents = mtext.Contents;
                    mtext.Dispose();
                    return contents;
                }
            }
            return null;
        }

        private enum Constants : int
        {
            IDS_OPM_MTEXTCONTENTS = 57,
        }
    }

    /// <summary>
    /// A descriptor implementation that defines the text justification of an MLeader.
    /// </summary>
    public class MLeaderTextJustifyDescriptor : _GCOMPropertyDescriptor<MLeader, AcadMLeader>
    {
        public MLeaderTextJustifyDescriptor()
            : base("TextJustify", new LocalizableString(StringResourceManager.GetString("MLeader.TextJustify")), BuiltinType.none, UserInterfaceEditorType.ComboBox)
        {
        }

        public override Object getPropertyValue(Object obj)
        {
            // Text justification, rotation and width are only meaningful for MText content, so
            // they are null for other content types.
            if (!MLeaderDescriptorBase.hasMText(obj)) return null;
            Object value = base.getPropertyValue(obj);
            if (value != null)
            {
                // The raw COM value is cast to AttachmentPoint so the combo box shows the
                // enumeration name.
                return (AttachmentPoint)value;
            }
            return value;
        }
    }

    /// <summary>
    /// A descriptor implementation that defines the text rotation of an MLeader.
    /// </summary>
    public class MLeaderTextRotationDescriptor : _GCOMPropertyDescriptor<MLeader, AcadMLeader>
    {
        public MLeaderTextRotationDescriptor()
            : base("TextRotation", new LocalizableString(StringResourceManager.GetString("MLeader.TextRotation")), BuiltinType.Angle, UserInterfaceEditorType.AngleE)
        {
        }

        public override Object getPropertyValue(Object obj)
        {
            if (!MLeaderDescriptorBase.hasMText(obj)) return null;
            return base.getPropertyValue(obj);
        }
    }

    /// <summary>
    /// A descriptor implementation that defines the text width of an MLeader.
    /// </summary>
    public class MLeaderTextWidthDescriptor : _GCOMPropertyDescriptor<MLeader, AcadMLeader>
    {
        public MLeaderTextWidthDescriptor()
            : base("TextWidth", new LocalizableString(StringResourceManager.GetString("MLeader.TextWidth")), BuiltinType.Length, UserInterfaceEditorType.LengthE)
        {
        }

        public override Object getPropertyValue(Object obj)
        {
            if (!MLeaderDescriptorBase.hasMText(obj)) return null;
            return base.getPropertyValue(obj);
        }
    }

    /// <summary>
    /// A descriptor implementation that defines the block attributes of an MLeader.
    /// </summary>
    public class MLeaderBlockAttributesDescriptor : MLeaderDescriptorBase
    {
        public MLeaderBlockAttributesDescriptor()
        {
            Name = "Attributes";
            DisplayName = StringResourceManager.GetString("MLeader.BlockReference.Attributes");
        }

        protected override Object getValue(MLeader mleader)
        {
            MLeaderBlockAttributeCollection attributes = new MLeaderBlockAttributeCollection();
            ObjectId blockId = mleader.BlockContentId;
            // A leader without block content has a null BlockContentId, and then no attributes are
            // collected.
            if (!blockId.IsNull)
            {
                TransactionManager transactionManager = PropertyUtilities.getTransactionManager(blockId);
                // The block definition is opened in a transaction that is committed on success,
                // aborted on any exception and always disposed.
                Transaction transaction = PropertyUtilities.startTransaction(transactionManager);
                try
                {
                    DBObject dbObject = PropertyUtilities.getObject(blockId, transactionManager);
                    if (dbObject is BlockTableRecord)
                    {
                        collectAttributes(mleader, dbObject as BlockTableRecord, ref attributes);
                    }
                    PropertyUtilities.commit(transaction);
                }
                catch
                {
                    PropertyUtilities.abort(transaction);
                }
                finally
                {
                    PropertyUtilities.dispose(transaction);
                }
            }
            // An empty collection gives null, so the palette shows no Attributes entry rather than
            // an empty list.
            if (attributes.Count > 0)
            {
                return attributes;
            }
            return null;
        }

        private void collectAttributes(MLeader mleader, BlockTableRecord btr, ref MLeaderBlockAttributeCollection attributes)
        {
            // The collection is cleared first, so it holds only the attributes of this block.
            attributes.Clear();
            if (btr.HasAttributeDefinitions)
            {
                IEnumerator enumerator = btr.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ObjectId id = PropertyUtilities.getObjectId(enumerator.Current);
                    AttributeReference attributeReference = null;
                    try
                    {
                        // Each entity id in the block definition is tried; ids without a matching
                        // attribute raise KeyNotFound, which is skipped, while any other error is
                        // rethrown.
                        attributeReference = mleader.GetBlockAttribute(id);
                    }
                    catch (Autodesk.AutoCAD.Runtime.Exception ex)
                    {
                        if (ex.ErrorStatus != ErrorStatus.KeyNotFound)
                        {
                            throw;
                        }
                    }
                    if (attributeReference != null)
                    {
                        attributes.Add(attributeReference);
                    }
                }
                // The enumerator is released only when enumeration finishes; an exception rethrown
                // above leaves it to the outer abort.
                PropertyUtilities.disposeOfObject(enumerator);
            }
        }
    }

    /// <summary>
    /// A disposable collection of the attribute references of an MLeader block.
    /// </summary>
    public class MLeaderBlockAttributeCollection : List<AttributeReference>, IDisposable
    {
        /// <summary>
        /// The finalizer disposes the attribute references as well, for when the palette never
        /// calls Dispose.
        /// </summary>
        ~MLeaderBlockAttributeCollection()
        {
            Dispose();
            Clear();
        }

        public void Dispose()
        {
            foreach (AttributeReference attributeReference in this)
            {
                PropertyUtilities.disposeOfObject(attributeReference);
            }
        }

        public MLeaderBlockAttributeCollection() { }
    }
}
