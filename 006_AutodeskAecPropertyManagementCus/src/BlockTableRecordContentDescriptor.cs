/*
 * Treats the whole content of a block definition as one comparable property. The descriptor wraps
 * each block table record in a value object and marks its comparison as custom equality. The
 * value's Equals steps through the entities of two records together. For each pair it asks the
 * property provider manager for a provider and fails at the first pair whose properties differ. It
 * also fails when one record has more entities than the other.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec;
using System;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public partial class BlockTableRecordContentDescriptorValue
    {
        /// <summary>
        /// Holds the record passed to the constructor, or null when the constructor was given null.
        /// </summary>
        protected BlockTableRecord m_blockTableRecord;

        public BlockTableRecordContentDescriptorValue(object obj)
        {
            if(obj is BlockTableRecord)
            {
                m_blockTableRecord = obj as BlockTableRecord;
            }
            
            // A null argument is allowed and leaves the field null. A non-null object that is not
            // a BlockTableRecord throws InvalidCastException.
            if(null != obj && null == m_blockTableRecord)
            {
                throw new InvalidCastException();
            }
        }

        public BlockTableRecord BlockTableRecord
        {
            get { return m_blockTableRecord; }
        }

        public static bool operator == (BlockTableRecordContentDescriptorValue btr, BlockTableRecordContentDescriptorValue other)
        {
            // Casting to object keeps the null tests from calling this operator again. Two null
            // operands compare equal, and otherwise the left operand's Equals decides.
            return ((object)btr != null)? btr.Equals(other) : (object)other == null;
        }

        public static bool operator != (BlockTableRecordContentDescriptorValue btr, BlockTableRecordContentDescriptorValue other)
        {
            return ((object)btr != null) ? !btr.Equals(other) : (object)other != null;
        }
        
        // Necessary to ensure the compiler doesn't give us
        // a warning for implementing the == and != operators up above
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object obj) 
        {
            if ( obj == null )
                return false;
            
            if ( !(obj is BlockTableRecordContentDescriptorValue) )
                return false;

            BlockTableRecordContentDescriptorValue other = obj as BlockTableRecordContentDescriptorValue;
            
            // Two values that both wrap null are equal. A null record compared with a non-null
            // record is unequal in either order.
            if ( null == other.BlockTableRecord )
            {
                return (null == BlockTableRecord);
            }

            if ( null == BlockTableRecord )
            {
                return false;
            }

            BlockTableRecordEnumerator Iter1 = null;
            BlockTableRecordEnumerator Iter2 = null;
            
            // If the iterators cannot be obtained, the values count as unequal.
            if(!getIterators(BlockTableRecord, other.BlockTableRecord, out Iter1, out Iter2))
            {
                return false;
            }

            bool result = true;
            ObjectId id1 = ObjectId.Null, id2 = ObjectId.Null;
            PropertyProviderManager PropMgr = PropertyProviderManager.getInstance();

            // Advances both records together and stops at the first mismatch. For example, if A
            // has 3 entities and B has 2, Iter2 fails on A's third entity and the result is false.
            while (result && Iter1.MoveNext()) 
            {
                id1 = Iter1.Current;

                if (Iter2.MoveNext()) 
                {
                    id2 = Iter2.Current;
                    
                    // Without a manager instance, pairs are not compared, so only the entity
                    // counts can make the result false.
                    if (null != PropMgr)
                    {
                        IPropertyProvider provider = PropMgr.createProvider(id1, id2, BlockTableRecord.Name, string.Empty, null);
                        // A null provider means this pair is skipped and treated as matching.
                        if (null != provider && !PropertyUtilities.exceptionlessArePropertiesEquivalent(provider))
                        {
                            result = false;
                        }
                    }
                } 
                else 
                {
                    result = false;
                }
            }

            // Catches the case where B is longer. If A has 2 entities and B has 3, the loop ends
            // cleanly but B still has a third entity, so the result becomes false.
            if (result && Iter2.MoveNext())
                result = false;

            // Both iterators are released before the comparison result is returned.
            disposeOfIterators(Iter1, Iter2);

            return result;
        }

        void disposeOfIterators(BlockTableRecordEnumerator iter1, BlockTableRecordEnumerator iter2)
        {
            PropertyUtilities.disposeOfObject(iter1);
            PropertyUtilities.disposeOfObject(iter2);
        }
    }

    public class BlockTableRecordContentDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        private enum Constants
        {
            IDS_OPM_MTEXTCONTENTS                   = 57,
        }

        public BlockTableRecordContentDescriptor()
        {
            Name                = "BlockTableRecordContent";
            LocalizableString locStr = new LocalizableString(LocalizableString.CommonResourceDll.aecpropertymgd, (uint)Constants.IDS_OPM_MTEXTCONTENTS);
            DisplayName         = locStr.LocalText;
            Description         = DisplayName;
            // Custom equality compare type, with this descriptor serving as its own value
            // provider.
            CompareType         = CompareType.CustomEqualityResult;
            ValueProvider       = this;
        }

        public virtual object getPropertyValue(Object obj)
        {
            // Each call returns a new wrapper for a block table record and null for any other
            // object. Comparisons therefore rely on the wrapper's Equals, not on reference
            // identity.
            if (ClassValidator.isDerivedFrom(obj, typeof(BlockTableRecord)))
            {
                return new BlockTableRecordContentDescriptorValue(obj);
            }
            return null;
        }
    }
}
